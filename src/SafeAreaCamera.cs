/*
 * Fits the main orthographic camera to the safe area. Awake saves the starting size and position
 * as a baseline. UpdateLayout scales that size so a targetAspectRatio-wide view fits, then shifts
 * the camera vertically by the difference between the top and bottom insets.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class SafeAreaCamera : AbstractSafeArea {
    public float targetAspectRatio = 0.5625f;

    float _orthoSize;
    Vector3 _position;

    protected override void Awake() {
        _orthoSize = Camera.main.orthographicSize;
        _position = transform.position;

        base.Awake();
    }

    protected override void UpdateLayout(Rect safeArea) {
        var safeAspectRatio = safeArea.width / safeArea.height;
        // For example, a 1080x2400 safe area has aspect 0.45, which is below 0.5625, so the limit
        // is 1080 / 0.5625 = 1920. On a 2400-pixel screen the size becomes 1.25 times the
        // baseline.
        var targetMaxSize = safeAspectRatio > targetAspectRatio
                                ? safeArea.height
                                : safeArea.width / targetAspectRatio;

        var nextOrthoSize = Screen.height / targetMaxSize * _orthoSize;
        Camera.main.orthographicSize = nextOrthoSize;

        var deltaSize = Screen.height - safeArea.yMax - safeArea.yMin;
        var orthoDensity = Camera.main.orthographicSize / Screen.height;

        var outerDelta = new Vector3(0, deltaSize * orthoDensity, 0);

        transform.position = _position + outerDelta;
    }
}

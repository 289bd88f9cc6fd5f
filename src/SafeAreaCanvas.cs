/*
 * Pads a canvas around the safe area. UpdateLayout enlarges the CanvasScaler's reference
 * resolution by the share of the screen the safe area removes. Each optional spacer LayoutElement
 * then gets part of that border, in reference units, in proportion to its own inset.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Canvas))]
[RequireComponent(typeof(CanvasScaler))]
public class SafeAreaCanvas : AbstractSafeArea {
    [SerializeField] LayoutElement _top;
    [SerializeField] LayoutElement _bottom;
    [SerializeField] LayoutElement _left;
    [SerializeField] LayoutElement _right;
    [SerializeField] Vector2 _referenceResolution;

    CanvasScaler _canvasScaler;

    protected override void Awake() {
        _canvasScaler = GetComponent<CanvasScaler>();

        base.Awake();
    }

	protected override void UpdateLayout(Rect safeArea) {
        Vector2 safeAreaSize = safeArea.size;
        // For example, a 2400-pixel-high screen with a 2280-pixel safe area gives border y 120,
        // maxDensity y 2520 / 2400 = 1.05 and borderDensity y 0.05.
        Vector2 borderSize = new Vector2(Screen.width - safeAreaSize.x, Screen.height - safeAreaSize.y);
        Vector2 maxScreenSize = new Vector2(Screen.width + borderSize.x, Screen.height + borderSize.y);

        Vector2 maxDensity = new Vector2(maxScreenSize.x / Screen.width, maxScreenSize.y / Screen.height);
        Vector2 borderDensity = new Vector2(borderSize.x / Screen.width, borderSize.y / Screen.height);
        Vector2 maxResolution = Vector2.Scale(_referenceResolution, maxDensity);
        // The border expressed in the enlarged reference resolution's units.
        Vector2 borderResolution = Vector2.Scale(maxResolution, borderDensity);

        _canvasScaler.referenceResolution = maxResolution;

        Vector2 deltaSize = new Vector2(
            safeArea.xMax - safeArea.xMin, 
            safeArea.yMax - safeArea.yMin
        );

        Vector2 deltaSizeIndent = new Vector2(
            Screen.width - deltaSize.x,
            Screen.height - deltaSize.y
		);

        if(_top != null) {
            // Each side gets its inset's fraction of the border on its axis. For example, top and
            // bottom insets of 80 and 40 get two thirds and one third of borderResolution.y. A
            // zero border yields 0 and avoids dividing by zero.
            _top.preferredHeight = deltaSizeIndent.y > 0 ? borderResolution.y * (Screen.height - safeArea.yMax) / deltaSizeIndent.y : 0;
        }

        if (_bottom != null) {
            _bottom.preferredHeight = deltaSizeIndent.y > 0 ? borderResolution.y * safeArea.yMin / deltaSizeIndent.y : 0;
        }

        if (_left != null) {
            _left.preferredWidth = deltaSizeIndent.x > 0 ? borderResolution.x * safeArea.xMin / deltaSizeIndent.x : 0;
        }

        if (_right != null) {
            _right.preferredWidth = deltaSizeIndent.x > 0 ? (borderResolution.x) * (Screen.width - safeArea.xMax) / deltaSizeIndent.x : 0;
        }
    }
}

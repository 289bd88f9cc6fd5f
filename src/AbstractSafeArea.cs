/*
 * Base for UI that fits itself to the screen's safe area. On Awake it registers as a listener for
 * the unique safe-area component and applies any value already present. Each value becomes a
 * rectangle that is passed to the subclass's UpdateLayout.
 */
using UnityEngine;

public abstract class AbstractSafeArea : MonoBehaviour, ISafeAreaListener
{
    protected Contexts _contexts;
    GameStateEntity _listener;

    protected virtual void Awake()
    {
        _contexts = Contexts.sharedInstance;

        _listener = _contexts.gameState.CreateEntity();
        _listener.AddSafeAreaListener(this);

        // The listener only hears later changes, so a value set before this object woke is applied
        // here.
        if (_contexts.gameState.hasSafeArea)
        {
            var component = _contexts.gameState.safeArea;
            OnSafeArea(_contexts.gameState.safeAreaEntity, component.top, component.bottom, component.left, component.right);
        }
    }

    void OnDestroy()
    {
        _listener.Destroy();
    }

    protected abstract void UpdateLayout(Rect area);

    public void OnSafeArea(GameStateEntity entity, int top, int bottom, int left, int right)
    {
        var area = new Rect();

        area.yMax = Screen.height - top;
        area.yMin = bottom;
        // Left and right insets are overwritten with zero, so the rectangle always spans the full
        // width. Example: height 2000, top 80 and bottom 40 give yMin 40 and yMax 1920.
        left = right = 0;
        area.xMin = left;
        area.xMax = Screen.width - right;

        UpdateLayout(area);
    }
}

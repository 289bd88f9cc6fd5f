// Stand-in for Unity's Input on a touch device: the host sets one pointer (position, pressed); each
// frame turns it into mouse button state and a touch (Began, Moved/Stationary, then Ended for one frame).
namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static Vector3 _pointerPosition;
        static bool _pointerPressed;
        static bool _held;
        static bool _down;
        static bool _up;
        static Touch[] _touches = new Touch[0];

        public static Vector3 mousePosition { get; private set; }
        public static Touch[] touches => (Touch[])_touches.Clone();
        public static int touchCount => _touches.Length;

        public static bool GetMouseButton(int button) => button == 0 && _held;
        public static bool GetMouseButtonUp(int button) => button == 0 && _up;

        // Host: where the pointer is (screen pixels) and whether it is pressed, from the next frame on.
        public static void SetPointer(Vector3 screenPosition, bool pressed)
        {
            _pointerPosition = screenPosition;
            _pointerPressed = pressed;
        }

        internal static void beginFrame()
        {
            var wasHeld = _held;
            var previous = mousePosition;
            mousePosition = _pointerPosition;
            _held = _pointerPressed;
            _down = _held && !wasHeld;
            _up = !_held && wasHeld;
            if (!_held && !_up)
            {
                _touches = new Touch[0];
                return;
            }
            var delta = _down ? Vector2.zero : (Vector2)(mousePosition - previous);
            var phase = _down ? TouchPhase.Began : _up ? TouchPhase.Ended : delta == Vector2.zero ? TouchPhase.Stationary : TouchPhase.Moved;
            _touches = new[] { new Touch { fingerId = 0, position = mousePosition, phase = phase } };
        }

        internal static void reset()
        {
            _pointerPosition = mousePosition = Vector3.zero;
            _pointerPressed = _held = _down = _up = false;
            _touches = new Touch[0];
        }
    }
}

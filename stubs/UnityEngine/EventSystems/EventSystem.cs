// Stand-in for Unity's EventSystem and its pointer input modules. Nothing is raycast here: the host
// says what object lies under a screen position (EventSystem.raycast), and the touch pointer data
// carries that object as its raycast result (and as pointerPress when the touch begins).
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
    }

    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }

        // Host: the object under a screen position (the top raycast hit), or null.
        public static Func<Vector2, GameObject> raycast { get; set; }

        public BaseInputModule currentInputModule => GetComponent<BaseInputModule>();

        void OnEnable()
        {
            current = this;
        }

        void OnDisable()
        {
            if (current == this) current = null;
        }
    }

    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
    }

    public class PointerEventData
    {
        public PointerEventData(EventSystem eventSystem)
        {
        }

        public GameObject pointerPress { get; set; }
        public RaycastResult pointerCurrentRaycast { get; set; }
    }

    public class BaseInputModule : UIBehaviour
    {
    }

    public class PointerInputModule : BaseInputModule
    {
        readonly Dictionary<int, PointerEventData> _pointerData = new Dictionary<int, PointerEventData>();

        protected bool GetPointerData(int id, out PointerEventData data, bool create)
        {
            if (_pointerData.TryGetValue(id, out data) || !create) return false;
            data = new PointerEventData(EventSystem.current);
            _pointerData.Add(id, data);
            return true;
        }

        protected PointerEventData GetTouchPointerEventData(Touch input, out bool pressed, out bool released)
        {
            var created = GetPointerData(input.fingerId, out var data, true);
            pressed = created || input.phase == TouchPhase.Began;
            released = input.phase == TouchPhase.Canceled || input.phase == TouchPhase.Ended;
            var hit = EventSystem.raycast?.Invoke(input.position);
            data.pointerCurrentRaycast = new RaycastResult { gameObject = hit };
            if (pressed) data.pointerPress = hit;
            return data;
        }
    }

    public class StandaloneInputModule : PointerInputModule
    {
    }
}

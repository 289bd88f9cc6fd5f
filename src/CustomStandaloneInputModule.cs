/*
 * Extends the standalone input module to report whether the first touch is pressing, or hovering
 * over, an object whose layer is in a given mask. It uses the module's own touch raycast data.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CustomStandaloneInputModule : StandaloneInputModule {

    /// <summary>
    /// With create set to false, no entry is added, so data is null when this pointer id has no
    /// record.
    /// </summary>
    public PointerEventData GetPointerData(int? id = -1) {
        PointerEventData data;
        GetPointerData(id.Value, out data, false);

        return data;
    }

    /// <summary>
    /// The explicit cast throws when the active input module is of another type.
    /// </summary>
    public static CustomStandaloneInputModule Current {
        get {
            return (CustomStandaloneInputModule)EventSystem.current.currentInputModule;
        }
    }

    public bool WasPointerPressedOverLayer(int layer, int? id = -1) {

        if (Input.touchCount == 0) {
            return false;
        }

        return WasTouchPointerPressedOverLayer(layer, Input.touches[0]);
    }

    public bool IsPointerOverLayer(int layer, int? id = -1) {

        if (Input.touchCount == 0) {
            return false;
        }

        return IsTouchPointerOverLayer(layer, Input.touches[0]);
    }

    public bool WasTouchPointerPressedOverLayer(int layer, Touch touch) {

        bool clickedOnUI, clickedOnView;
        // pointerPress is the object that took the press, whereas IsTouchPointerOverLayer below
        // uses the current raycast hit.
        var eventData = GetTouchPointerEventData(touch, out clickedOnUI, out clickedOnView);

        if (eventData == null) {
            return false;
        }

        return IsGameObjectOnLayer(eventData.pointerPress, layer);
    }

    public bool IsTouchPointerOverLayer(int layer, Touch touch) {

        bool clickedOnUI, clickedOnView;
        var eventData = GetTouchPointerEventData(touch, out clickedOnUI, out clickedOnView);

        if (eventData == null) {
            return false;
        }

        return IsGameObjectOnLayer(eventData.pointerCurrentRaycast.gameObject, layer);
    }

    /// <summary>
    /// layer is a mask, not an index, and shift binds tighter than &amp;. A mask of 8 matches only
    /// objects on layer 3, since 1 &lt;&lt; 3 is 8.
    /// </summary>
    bool IsGameObjectOnLayer(GameObject go, int layer) {

        if (go == null) {
            return false;
        }

        // Nonzero when the layer of go is included in the layer mask
        return (layer & 1 << go.layer) != 0;
    }
}

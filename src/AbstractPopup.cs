/*
 * Base for popups that register with the shared popup service on Awake and, unless startsHidden is
 * overridden to return false, deactivate their GameObject until shown. Show stores a completion
 * callback and activates the object, but the callback fires only when a subclass calls onShown.
 * Hide stores its callback, and onHidden deactivates the object, runs that callback once, then
 * raises OnHidden.
 */
using System;
using UnityEngine;

public abstract class AbstractPopup : MonoBehaviour, IPopup {

    protected Action _onShowComplete;
    protected Action _onHideComplete;

    public abstract string id { get; }
    public event Action<IPopup> OnHidden;

    protected static PopupService popupService { get { return AppServices.popupService; } }

    protected virtual bool startsHidden { get { return true; } }

    public virtual void Awake() {
        popupService.Register(this);

        if (startsHidden) {
            gameObject.SetActive(false);
        }
    }

    public virtual void Start() {

    }

    public virtual void Show(Action onShowComplete) {
        
        _onShowComplete = onShowComplete;
        
        gameObject.SetActive(true);
    }

    protected virtual void onShown() {
        _onShowComplete?.Invoke();
        _onShowComplete = null;
    }

    public virtual void Hide(Action onHideComplete) {
        _onHideComplete = onHideComplete;
    }

    protected virtual void onHidden() {
        
        gameObject.SetActive(false);
        
        _onHideComplete?.Invoke();
        _onHideComplete = null;
        
        OnHidden?.Invoke(this);
    }
}

/*
 * Registers popups by id and keeps a stack so that only the top one is shown. Push hides the
 * current top before showing the new one; Pop hides the top and shows the one beneath again.
 */
using System;
using System.Collections.Generic;

public class PopupService
{
    readonly Stack<IPopup>                _popupStack;
    readonly Dictionary<string, IPopup> _popups;
    public PopupService()
    {
        _popupStack = new Stack<IPopup>();
        _popups = new Dictionary<string, IPopup>();
    }
    
    public void Register(IPopup popup)
    {
        // Dictionary.Add throws on a duplicate id, so each id can be registered once.
        _popups.Add(popup.id, popup);
    }

    public IPopup Push(string id, Action onComplete = null)
    {
        if (_popupStack.Count == 0)
        {
            pushAndShow(id, onComplete);
        }
        else
        {
            // The new popup is stacked only inside the hide callback, so the stack still shows the
            // old top until that hide finishes.
            _popupStack.Peek().Hide(() => { pushAndShow(id, onComplete); });
        }
        
        // The popup is returned at once, possibly before it is shown; an unregistered id throws
        // KeyNotFoundException.
        return _popups[id];
    }
    
    public void Pop(Action onComplete = null)
    {
        if (_popupStack.Count == 0)
        {
            onComplete?.Invoke();
        }
        else if (_popupStack.Count == 1)
        {
            _popupStack.Pop().Hide(onComplete);
        }
        else
        {
            _popupStack.Pop().Hide(() => { _popupStack.Peek().Show(onComplete); });
        }
    }
    
    private void pushAndShow(string id, Action onComplete)
    {
        var popup = _popups[id];
        _popupStack.Push(popup);
        popup.Show(onComplete);
    }
}

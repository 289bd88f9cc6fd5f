/*
 * Popup with id "AdUnavailable" that completes show and hide immediately. The close listener is
 * added on show and removed on hide, so repeated shows don't stack handlers, and a click pops the
 * top popup.
 */
using UnityEngine;

public class AdUnavailablePopup : AbstractPopup {

    public FlexibleUIButton closeButton;

    public override string id { get { return "AdUnavailable"; } }

    public override void Show(System.Action onShowComplete) {

        base.Show(onShowComplete);

        onShown();
    }

    protected override void onShown() {
        
        closeButton.onClick.AddListener(onCloseClicked);

        base.onShown();
    }

    public override void Hide(System.Action onHideComplete) {
        
        base.Hide(onHideComplete);
        
        closeButton.onClick.RemoveListener(onCloseClicked);

        onHidden();
    }

    static void onCloseClicked() {
        popupService.Pop();
    }
}

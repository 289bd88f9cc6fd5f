/*
 * Popup with id "AdError" that finishes showing and hiding at once. Its close button listener is
 * attached only while shown, and a click pops the top popup from the popup service.
 */
using UnityEngine;

public class AdErrorPopup : AbstractPopup {

    public FlexibleUIButton closeButton;

    public override string id { get { return "AdError"; } }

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

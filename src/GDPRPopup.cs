/*
 * Asks for data consent. Start puts the app name into the title's format placeholder, and
 * RequestConsent wires both buttons and keeps the callback. Either button stores granted or denied
 * consent, unwires itself, reports the stored value and hides the popup.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class GDPRPopup : MonoBehaviour
{
    public Button okButton;
    public Button closeButton;
    public TextMeshProUGUI title;

    Action<int> _onConsent;

    static UserDataService userDataService { get { return AppServices.userDataService; } }

    void Start()
    {    
        title.text = string.Format(title.text, Application.productName);
    }

    public void RequestConsent(Action<int> onConsent)
    {
        okButton.onClick.AddListener(onOkClicked);
        closeButton.onClick.AddListener(onCloseClicked);

        _onConsent = onConsent;
    }

    void onOkClicked()
    {   
        userDataService.gdprConsent = (int)GdprConsent.Granted; 
        hide();
    }

    void onCloseClicked()
    {
        userDataService.gdprConsent = (int)GdprConsent.Denied; 
        hide();
    }

    void hide()
    {
        okButton.onClick.RemoveListener(onOkClicked);
        closeButton.onClick.RemoveListener(onCloseClicked);

        // RequestConsent must run before any click, since this callback is set only there.
        _onConsent(userDataService.gdprConsent);

        gameObject.SetActive(false);
    }
}

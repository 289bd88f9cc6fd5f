/*
 * Tutorial popup that completes show and hide immediately and wires its close button only while
 * shown. Closing pops the popup and, once the pop completes, requests cleanup of the previous
 * round through an input action.
 */
using System;
using DG.Tweening;
using Entitas;
using UnityEngine;

public class TutorialPopup : AbstractPopup {

    public FlexibleUIButton closeButton;

    Contexts _contexts;

    static UserDataService userDataService { get { return AppServices.userDataService; } }

    public override string id { get { return "Tutorial"; } }

    /// <summary>
    /// base.Awake runs first, so the popup registers and hides before contexts are cached.
    /// </summary>
    public override void Awake() {
        base.Awake();
        _contexts = Contexts.sharedInstance;
    }

    public override void Show(Action onShowComplete) {
        base.Show(onShowComplete);
        onShown();
    }

    protected override void onShown() {
        closeButton.onClick.AddListener(onCloseClicked);
        base.onShown();
    }

    public override void Hide(Action onHideComplete) {
        base.Hide(onHideComplete);
        closeButton.onClick.RemoveListener(onCloseClicked);
        onHidden();
    }

    /// <summary>
    /// Not static, because the pop callback reads the instance field _contexts.
    /// </summary>
    void onCloseClicked() {
        popupService.Pop(() => {
            _contexts.inputAction.CreateCleanupPreviousRound();
        });
    }
}

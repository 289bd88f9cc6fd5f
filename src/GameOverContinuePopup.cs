/*
 * Offers the player a continue after a game over, as long as the number of losses is below the
 * configured number of continues. A game-state listener entity pushes the popup. The continue
 * button shows an interstitial and then emits a continue input action, while give-up emits its
 * action at once. Command listener entities pop the popup when either resulting command arrives.
 * All listener entities are created in Awake and destroyed in OnDestroy, so events stop reaching
 * this popup once it is gone.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Entitas;

public class GameOverContinuePopup : AbstractPopup, IGameOverListener, ICommandGameOverContinueListener, ICommandGameOverGiveUpListener {

	public Button continueButton;
	public Button giveUpButton;

	Contexts _contexts;
	GameStateEntity _gameStateListener;
	CommandEntity _commandListener;

	static AdService adService { get { return AppServices.adService; } }
	static ConfigService configService { get { return AppServices.configService; } }

	#region implemented abstract members of AbstractPopup

	public override string id { get { return "Continue"; } }

	#endregion

	#region implemented abstract members of MonoBehaviour

	public override void Awake() 
	{
		base.Awake();

		_contexts = Contexts.sharedInstance;

		_gameStateListener = _contexts.gameState.CreateEntity();
		_gameStateListener.AddGameOverListener(this);

		_commandListener = _contexts.command.CreateEntity();
		_commandListener.AddCommandGameOverContinueListener(this);
		_commandListener.AddCommandGameOverGiveUpListener(this);
	}

	void OnDestroy()
	{
		_gameStateListener.Destroy();
		_commandListener.Destroy();
	}

	#endregion

	#region implemented abstract members of AbstractPopup

	public override void Show(Action onShowComplete)
	{
		base.Show(onShowComplete);

		// The continue button is disabled by onContinueClicked, so each Show turns it back on;
		// while disabled, extra taps cannot start another interstitial.
		continueButton.interactable = true;
		// Click handlers are added here and removed in Hide, so repeated show/hide cycles never
		// stack duplicate handlers.
		continueButton.onClick.AddListener(onContinueClicked);
		giveUpButton.onClick.AddListener(onGiveUpClicked);
		
		onShown();
	}

	public override void Hide(Action onHideComplete)
	{
		base.Hide(onHideComplete);

		continueButton.onClick.RemoveListener(onContinueClicked);
		giveUpButton.onClick.RemoveListener(onGiveUpClicked);

		onHidden();
	}

	#endregion

	#region Callbacks

	void onContinueClicked()
	{
		continueButton.interactable = false;

		// The continue action is created only in the interstitial's callback, so play does not
		// resume until the ad flow reports back.
		adService.ShowInterstitial(() => {
			_contexts.inputAction.CreateGameOverContinue();
		});
	}

	void onGiveUpClicked()
	{
		_contexts.inputAction.CreateGameOverGiveUp();
	}

	#endregion

	#region IGameOverListener

	public void OnGameOver(GameStateEntity entity) 
	{
		var gameState = _contexts.gameState;

		// With continues set to 2, a lostCount of 0 or 1 pushes the popup, and 2 or more skips it.
		if (gameState.lostCount.value < configService.gameConfig.continues) {
			popupService.Push(id);
		}
	}

	#endregion

	#region ICommandGameOverContinueListener

	public void OnGameOverContinue(CommandEntity entity) 
	{
		// Both commands close the popup when the command arrives, not on the click itself.
		popupService.Pop();
	}

	#endregion

	#region ICommandGameOverGiveUpListener

	public void OnGameOverGiveUp(CommandEntity entity) 
	{
		popupService.Pop();
	}

	#endregion

}

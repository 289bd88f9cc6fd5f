/*
 * Runs the countdown shown before a game resumes. When the countdown event fires, a coroutine
 * shows each entry of timerMessages for interval seconds, with a fade and a grow animation for
 * each. After the last entry it clears the countdown and game-over flags and sets the
 * check-game-over flag.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class ResumeGameCountownPopup : MonoBehaviour, IResumeGameCountdownListener {

	public FlexibleText timerIndicator;

	public float interval = 1f;
	public string[] timerMessages;

	Contexts _contexts;
	GameStateEntity _listener;

	static ThemeService themeService { get { return AppServices.themeService; } }

	void Awake()
	{
		_contexts = Contexts.sharedInstance;
	
		_listener = _contexts.gameState.CreateEntity();
		_listener.AddResumeGameCountdownListener(this);

		timerIndicator.gameObject.SetActive(false);
	}

	void OnDestroy()
	{
		_listener.Destroy();
	}

	#region IResumeGameCountdownListener

	public void OnResumeGameCountdown(GameStateEntity entity) 
	{
		timerIndicator.gameObject.SetActive(true);
	
		// The coroutine is started by its method name.
		StartCoroutine("startCountdown");
	}

	#endregion

	IEnumerator startCountdown()
	{
		var currentMessageIndex = 0;
		

		// With an empty timerMessages array the loop is skipped and the flags below are set at
		// once.
		while (currentMessageIndex < timerMessages.Length) {
			var timerMessage = timerMessages[currentMessageIndex++];

			animateTimerIndicator(timerMessage);

			// WaitForSeconds runs on scaled time, so the countdown only advances while
			// Time.timeScale is above zero.
			yield return new WaitForSeconds(interval);
		}

		// Clearing game over and setting check game over makes the game state evaluate again once
		// play resumes.
		_contexts.gameState.isResumeGameCountdown = false;
		_contexts.gameState.isGameOver = false;
		_contexts.gameState.isCheckGameOver = true;
	}

	void animateTimerIndicator(string message)
	{
		timerIndicator.gameObject.SetActive(true);

		timerIndicator.text = message;

		var normalColour = themeService.currentTheme.uiTextColor;
		var transparentColour = normalColour;
		transparentColour.a = 0f;

		timerIndicator.color = transparentColour;

		// The fade-in, hold and fade-out add up to one interval: with interval 1 that is 0.2 s in,
		// 0.6 s held and 0.2 s out.
		DOTween.Sequence()
			.Append(
				DOTween.To(() => timerIndicator.color, c => timerIndicator.color = c, normalColour, interval * 0.2f)
			)
			.AppendInterval(interval * 0.6f)
			.Append(
				DOTween.To(() => timerIndicator.color, c => timerIndicator.color = c, transparentColour, interval * 0.2f)
			)
			.Play();

		timerIndicator.transform.localScale = Vector3.zero;
		// The scale also lasts one interval, and the indicator is hidden when it ends; the next
		// message turns it back on.
		timerIndicator.transform
			.DOScale(Vector3.one, interval)
			.OnComplete(() => {
				timerIndicator.gameObject.SetActive(false);
			})
			.Play();
	}

}

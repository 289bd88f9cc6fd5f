/*
 * Popup contract with an id, show and hide taking completion callbacks, and an OnHidden event.
 */
using System;

public interface IPopup {

	event Action<IPopup> OnHidden;

	string id { get; }

	void Show(Action onShowComplete);
	void Hide(Action onHideComplete);
}

using UnityEngine;

/// <summary>
/// None is the zero default; the others map to success, warning and error outcomes.
/// </summary>
public enum NotificationFeedback {
	None,
	Success,
	Warning,
	Error
}

using UnityEngine;

/// <summary>
/// Only None and Medium exist, unlike ImpactFeedback's full range of strengths.
/// </summary>
public enum SelectionFeedback {
	None,
	Medium
}

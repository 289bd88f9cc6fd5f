/*
 * View effect that queues an impact feedback and returns zero, so it adds no wait to its phase.
 */
using UnityEngine;

public class TapticImpactFeedbackEffect : MonoBehaviour, IViewEffect {
	public ImpactFeedback feedback;

	static TapticFeedbackService tapticFeedbackService { get { return AppServices.tapticFeedbackService; } }

	public float Run(GameObject view) {
		tapticFeedbackService.QueueImpact(feedback);
		return 0f;
	}
}

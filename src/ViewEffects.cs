/*
 * Lists the effect GameObjects that UnityView runs for one phase.
 */
using UnityEngine;

public class ViewEffects : MonoBehaviour {
	public EffectPhase phase;
	public GameObject[] viewEffects;
}

using UnityEngine;

/// <summary>
/// None is the zero default; Light through Heavy rise in strength.
/// </summary>
public enum ImpactFeedback {
	None,
	Light,
	Medium,
	Heavy
}

/*
 * Contract exposing a Vector3 position and a method that refreshes the synced position.
 */
using UnityEngine;

public interface ISyncPosition {
	Vector3 position { get; }
	void UpdateSyncedPosition();
}

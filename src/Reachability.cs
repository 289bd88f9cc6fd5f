/*
 * Network reachability states None, Online and Offline, with a listener receiving an AppEntity and
 * the state.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public interface IReachabilityListener { void OnReachability(AppEntity entity, Reachability value); }

public enum Reachability {
	None,
	Online,
	Offline
}

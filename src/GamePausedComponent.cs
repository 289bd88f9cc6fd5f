/*
 * Unique pause marker; events fire when it is added and when it is removed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique][Event(EventTarget.Any)][Event(EventTarget.Any, EventType.Removed)]
public sealed class GamePausedComponent  : IComponent 
{
	public bool silent;
}

/*
 * Reacts when the WildcardBoostNoAdAvailable flag is added to a game-state entity. It passes that
 * entity to every listener held by each entity in the WildcardBoostNoAdAvailableListener group.
 * One entity buffer and one listener buffer are reused across calls.
 */
using System.Collections.Generic;
using Entitas;

public sealed class WildcardBoostNoAdAvailableEventSystem : ReactiveSystem<GameStateEntity>
{
	private readonly IGroup<GameStateEntity> _listeners;
	private readonly List<GameStateEntity> _entityBuffer;
	private readonly List<IWildcardBoostNoAdAvailableListener> _listenerBuffer;

	public WildcardBoostNoAdAvailableEventSystem(Contexts contexts) : base(contexts.gameState)
	{
		_listeners = contexts.gameState.GetGroup(GameStateMatcher.WildcardBoostNoAdAvailableListener);
		_entityBuffer = new List<GameStateEntity>();
		_listenerBuffer = new List<IWildcardBoostNoAdAvailableListener>();
	}

	protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
	{
		return context.CreateCollector(GameStateMatcher.WildcardBoostNoAdAvailable.Added());
	}

	protected override bool Filter(GameStateEntity entity)
	{
		// Checks the flag again, because it may have been removed after being added and before
		// this system ran; such entities get no callback.
		return entity.isWildcardBoostNoAdAvailable;
	}

	protected override void Execute(List<GameStateEntity> entities)
	{
		foreach (var e in entities)
		{
			// The group's current members are written into the reused entity buffer, so no new
			// list is allocated per event.
			foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
			{
				_listenerBuffer.Clear();
				// Listeners are called from a copy, so changes a callback makes to the registered
				// list do not affect this loop.
				_listenerBuffer.AddRange(listenerEntity.wildcardBoostNoAdAvailableListener.value);
				foreach (var listener in _listenerBuffer)
				{
					listener.OnWildcardBoostNoAdAvailable(e);
				}
			}
		}
	}
}

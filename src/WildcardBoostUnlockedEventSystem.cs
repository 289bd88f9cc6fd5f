/*
 * Reacts when the WildcardBoostUnlocked flag is added to a game-state entity. It passes that
 * entity to every listener registered on each entity in the WildcardBoostUnlockedListener group.
 * The reused buffers avoid allocating new lists on each run.
 */
using System.Collections.Generic;
using Entitas;

public sealed class WildcardBoostUnlockedEventSystem : ReactiveSystem<GameStateEntity>
{
	private readonly IGroup<GameStateEntity> _listeners;
	private readonly List<GameStateEntity> _entityBuffer;
	private readonly List<IWildcardBoostUnlockedListener> _listenerBuffer;

	public WildcardBoostUnlockedEventSystem(Contexts contexts) : base(contexts.gameState)
	{
		_listeners = contexts.gameState.GetGroup(GameStateMatcher.WildcardBoostUnlockedListener);
		_entityBuffer = new List<GameStateEntity>();
		_listenerBuffer = new List<IWildcardBoostUnlockedListener>();
	}

	protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
	{
		return context.CreateCollector(GameStateMatcher.WildcardBoostUnlocked.Added());
	}

	protected override bool Filter(GameStateEntity entity)
	{
		// Entities whose flag was cleared again before this system ran are dropped here.
		return entity.isWildcardBoostUnlocked;
	}

	protected override void Execute(List<GameStateEntity> entities)
	{
		foreach (var e in entities)
		{
			// If no entity holds a listener component, the group is empty and nothing is called.
			foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
			{
				_listenerBuffer.Clear();
				// Listeners are called from a copy, so a callback can add or remove listeners
				// without changing the list this loop walks.
				_listenerBuffer.AddRange(listenerEntity.wildcardBoostUnlockedListener.value);
				foreach (var listener in _listenerBuffer)
				{
					listener.OnWildcardBoostUnlocked(e);
				}
			}
		}
	}
}

/*
 * Reacts when the WildcardBoosts component is added to a game-state entity. It sends the entity
 * and that component's value to every listener held by each entity in the WildcardBoostsListener
 * group. Each entity in the batch is handled in turn.
 */
using System.Collections.Generic;
using Entitas;

public sealed class WildcardBoostsEventSystem : ReactiveSystem<GameStateEntity>
{
	private readonly IGroup<GameStateEntity> _listeners;
	private readonly List<GameStateEntity> _entityBuffer;
	private readonly List<IWildcardBoostsListener> _listenerBuffer;

	public WildcardBoostsEventSystem(Contexts contexts) : base(contexts.gameState)
	{
		_listeners = contexts.gameState.GetGroup(GameStateMatcher.WildcardBoostsListener);
		_entityBuffer = new List<GameStateEntity>();
		_listenerBuffer = new List<IWildcardBoostsListener>();
	}

	protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
	{
		return context.CreateCollector(GameStateMatcher.WildcardBoosts.Added());
	}

	protected override bool Filter(GameStateEntity entity)
	{
		// Skips entities that have lost the component since it was collected, so reading
		// wildcardBoosts below cannot fail.
		return entity.hasWildcardBoosts;
	}

	protected override void Execute(List<GameStateEntity> entities)
	{
		foreach (var e in entities)
		{
			// The component is read once per changed entity and its value is given to every
			// listener.
			var comp = e.wildcardBoosts;
			foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
			{
				_listenerBuffer.Clear();
				// Callbacks run from a copy of the listener list, so changes they make to it do
				// not disturb this loop.
				_listenerBuffer.AddRange(listenerEntity.wildcardBoostsListener.value);
				foreach (var listener in _listenerBuffer)
				{
					listener.OnWildcardBoosts(e, comp.value);
				}
			}
		}
	}
}

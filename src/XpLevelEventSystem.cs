/*
 * Reacts when the XpLevel component is added to a game-state entity. It passes the entity and its
 * level value to every listener on each entity in the XpLevelListener group. Every listener sees
 * each changed entity in batch order.
 */
using System.Collections.Generic;
using Entitas;

public sealed class XpLevelEventSystem : ReactiveSystem<GameStateEntity>
{
	private readonly IGroup<GameStateEntity> _listeners;
	private readonly List<GameStateEntity> _entityBuffer;
	private readonly List<IXpLevelListener> _listenerBuffer;

	public XpLevelEventSystem(Contexts contexts) : base(contexts.gameState)
	{
		_listeners = contexts.gameState.GetGroup(GameStateMatcher.XpLevelListener);
		_entityBuffer = new List<GameStateEntity>();
		_listenerBuffer = new List<IXpLevelListener>();
	}

	protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
	{
		return context.CreateCollector(GameStateMatcher.XpLevel.Added());
	}

	protected override bool Filter(GameStateEntity entity)
	{
		// Drops entities that lost XpLevel after being collected, so the read of xpLevel below
		// always has a component.
		return entity.hasXpLevel;
	}

	protected override void Execute(List<GameStateEntity> entities)
	{
		foreach (var e in entities)
		{
			var comp = e.xpLevel;
			// The group's members are copied into the reused entity buffer on each pass.
			foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
			{
				_listenerBuffer.Clear();
				// The copy lets a listener register or unregister during its callback without
				// affecting this loop.
				_listenerBuffer.AddRange(listenerEntity.xpLevelListener.value);
				foreach (var listener in _listenerBuffer)
				{
					listener.OnXpLevel(e, comp.value);
				}
			}
		}
	}
}

/*
 * Reacts when the WildcardPiece flag is added to a game entity. Only listeners attached to that
 * same entity are notified; there is no separate listener group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class WildcardPieceEventSystem : ReactiveSystem<GameEntity>
{
	private readonly List<IWildcardPieceListener> _listenerBuffer;

	public WildcardPieceEventSystem(Contexts contexts) : base(contexts.game)
	{
		_listenerBuffer = new List<IWildcardPieceListener>();
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
	{
		return context.CreateCollector(GameMatcher.WildcardPiece.Added());
	}

	protected override bool Filter(GameEntity entity)
	{
		// Entities without their own listener component are skipped, as are entities whose flag
		// was cleared before this ran.
		return entity.isWildcardPiece && entity.hasWildcardPieceListener;
	}

	protected override void Execute(List<GameEntity> entities)
	{
		foreach (var e in entities)
		{
			_listenerBuffer.Clear();
			// Callbacks run from a copy of the listener list, so they may change the list safely.
			_listenerBuffer.AddRange(e.wildcardPieceListener.value);
			foreach (var listener in _listenerBuffer)
			{
				listener.OnWildcardPiece(e);
			}
		}
	}
}

/*
 * Loads the saved piece-score boost flags and level into game state at startup. After that, each
 * change is written back to user data through event listeners.
 */
using Entitas;

public sealed class SyncPieceScoreBoostsSystem : IInitializeSystem, IPieceScoreBoostUnlockedListener,
	IPieceScoreBoostsListener, IPieceScoreBoostInfoSeenListener
{
	private readonly Contexts _contexts;

	public SyncPieceScoreBoostsSystem(Contexts contexts)
	{
		_contexts = contexts;
	}

	private static UserDataService userDataService
	{
		get { return AppServices.userDataService; }
	}

	public void Initialize()
	{
		// State is loaded before the listener entity exists, so loading does not echo back into
		// storage.
		_contexts.gameState.isPieceScoreBoostUnlocked = userDataService.pieceScoreBoostUnlocked;
		_contexts.gameState.SetPieceScoreBoosts(userDataService.pieceScoreBoosts);
		_contexts.gameState.isPieceScoreBoostInfoSeen = userDataService.pieceScoreBoostInfoSeen;

		var entity = _contexts.gameState.CreateEntity();
		entity.AddPieceScoreBoostUnlockedListener(this);
		entity.AddPieceScoreBoostsListener(this);
		entity.AddPieceScoreBoostInfoSeenListener(this);
	}

	/// <summary>
	/// The handler writes true because it runs when the flag is set.
	/// </summary>
	public void OnPieceScoreBoostUnlocked(GameStateEntity entity)
	{
		userDataService.pieceScoreBoostUnlocked = true;
	}

	public void OnPieceScoreBoosts(GameStateEntity entity, int value)
	{
		userDataService.pieceScoreBoosts = value;
	}

	public void OnPieceScoreBoostInfoSeen(GameStateEntity entity)
	{
		userDataService.pieceScoreBoostInfoSeen = true;
	}
}

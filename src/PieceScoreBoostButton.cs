/// <summary>
/// Button for the piece-score boost. It unlocks when the unlock flag is set, creates an input
/// action when used, and watches the cooldown on the block entity. It shows its info once and shows
/// the no-ads message whenever the no-ad flag is raised.
/// </summary>
public class PieceScoreBoostButton : AbstractBoostButton, IPieceScoreBoostUnlockedListener,
	IBlockPieceScoreBoostListener, IPieceScoreBoostNoAdAvailableListener
{
	private static ConfigService configService
	{
		get { return AppServices.configService; }
	}

	protected override void Awake()
	{
		base.Awake();

		_listener.AddPieceScoreBoostUnlockedListener(this);
		_listener.AddBlockPieceScoreBoostListener(this);
		_listener.AddPieceScoreBoostNoAdAvailableListener(this);

		// Listeners hear only later changes, so an unlock loaded before Awake is applied here.
		if (_contexts.gameState.isPieceScoreBoostUnlocked)
		{
			unlock();
		}
	}

	public void OnPieceScoreBoostUnlocked(GameStateEntity entity)
	{
		unlock();
	}

	/// <summary>
	/// The cooldown lives on the block entity, so the button subscribes each time the block flag is
	/// set.
	/// </summary>
	public void OnBlockPieceScoreBoost(GameStateEntity entity)
	{
		entity.AddCooldownListener(this);
	}

	protected override int unlocksAt()
	{
		return configService.gameConfig.unlockPieceScoreBoostAt;
	}

	protected override void activateBoost()
	{
		_contexts.inputAction.CreateBoostPieceScore();
	}

	protected override bool filterCooldown(GameStateEntity entity)
	{
		return entity.isBlockPieceScoreBoost;
	}

	protected override bool shouldShowInfo()
	{
		return !_contexts.gameState.isPieceScoreBoostInfoSeen;
	}

	protected override void onInfoShown()
	{
		_contexts.gameState.isPieceScoreBoostInfoSeen = true;
	}

	public void OnPieceScoreBoostNoAdAvailable(GameStateEntity entity)
	{
		showNoAdsAvailable();
	}
}

/*
 * Wildcard variant of the boost button. It unlocks along with the boost and requests boosts
 * through an input action. It also follows the block flag's cooldown and shows a no-ad message
 * when a rewarded video fails.
 */
using UnityEngine;

public class WildcardBoostButton : AbstractBoostButton, IWildcardBoostUnlockedListener, IBlockWildcardBoostListener, IWildcardBoostNoAdAvailableListener
{
    static ConfigService configService { get { return AppServices.configService; } }

    protected override void Awake()
    {
        base.Awake();

        _listener.AddWildcardBoostUnlockedListener(this);
        _listener.AddBlockWildcardBoostListener(this);
        _listener.AddWildcardBoostNoAdAvailableListener(this);

        // The unlock event does not replay for a boost that is already unlocked, so it is applied
        // here.
        if (_contexts.gameState.isWildcardBoostUnlocked)
        {
            unlock();
        }
    }

    public void OnWildcardBoostUnlocked(GameStateEntity entity)
    {
        unlock();
    }

    public void OnBlockWildcardBoost (GameStateEntity entity)
    {
        // The block entity carries the cooldown, so listening on it lets the button follow the
        // countdown.
        entity.AddCooldownListener(this);
    }

	protected override int unlocksAt()
	{
		return configService.gameConfig.unlockWildcardBoostAt;
	}

    protected override void activateBoost()
    {
        _contexts.inputAction.CreateBoostWildcard();
    }

    protected override bool filterCooldown(GameStateEntity entity)
    {
        return entity.isBlockWildcardBoost;
    }

    protected override bool shouldShowInfo()
    {
        return !_contexts.gameState.isWildcardBoostInfoSeen;
    }

    protected override void onInfoShown()
    {
        _contexts.gameState.isWildcardBoostInfoSeen = true;
    }

    public void OnWildcardBoostNoAdAvailable(GameStateEntity entity)
    {
        showNoAdsAvailable();
    }
}

/*
 * Keeps three wildcard boost values in step with saved user data. Initialize copies the saved
 * unlock flag, boost count and info-seen flag into game state. It then registers one entity that
 * listens for each value, and every event writes the new value back.
 */
using Entitas;

public sealed class SyncWildcardBoostsSystem : IInitializeSystem, IWildcardBoostUnlockedListener, IWildcardBoostsListener, IWildcardBoostInfoSeenListener
{
    readonly Contexts _contexts;

    static UserDataService userDataService { get { return AppServices.userDataService; } }

    public SyncWildcardBoostsSystem (Contexts contexts)
    {
        _contexts = contexts;
    }

    public void Initialize()
    {
        _contexts.gameState.isWildcardBoostUnlocked = userDataService.wildcardBoostUnlocked;
        _contexts.gameState.SetWildcardBoosts(userDataService.wildcardBoosts);
        _contexts.gameState.isWildcardBoostInfoSeen = userDataService.wildcardBoostInfoSeen;

        var entity = _contexts.gameState.CreateEntity();

        entity.AddWildcardBoostUnlockedListener(this);
        entity.AddWildcardBoostsListener(this);
        entity.AddWildcardBoostInfoSeenListener(this);
    }

    public void OnWildcardBoostUnlocked(GameStateEntity entity)
    {
        // Only additions are listened for, so the saved unlock and info-seen flags can only ever
        // be set to true.
        userDataService.wildcardBoostUnlocked = true;
    }

    public void OnWildcardBoosts(GameStateEntity entity, int value)
    {
        userDataService.wildcardBoosts = value;
    }

    public void OnWildcardBoostInfoSeen(GameStateEntity entity)
    {
        userDataService.wildcardBoostInfoSeen = true;
    }
}

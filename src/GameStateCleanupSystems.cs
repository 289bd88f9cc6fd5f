/// <summary>
/// Feature grouping the gameState cleanup systems; they run in the order they are added.
/// </summary>
public sealed class GameStateCleanupSystems : Feature {

    public GameStateCleanupSystems(Contexts contexts) {
        Add(new DestroyDestroyedGameStateSystem(contexts));
        Add(new DestroyMatchProxyGameStateSystem(contexts));
        Add(new DestroyPieceScoreBoostNoAdAvailableGameStateSystem(contexts));
        Add(new DestroyRemovePieceBoostNoAdAvailableGameStateSystem(contexts));
        Add(new DestroyScoreMultiplierBoostNoAdAvailableGameStateSystem(contexts));
        Add(new DestroyWildcardBoostNoAdAvailableGameStateSystem(contexts));
    }
}

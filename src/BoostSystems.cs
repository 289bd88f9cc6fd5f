using Entitas;

public sealed class BoostSystems : Feature {
    public BoostSystems(Contexts contexts) {
        // The sync systems must be added first, so the persisted boost state is loaded before any
        // unlock or level-up reaction reads it.
        Add(new SyncPurchasedBoostsSystem(contexts));
        Add(new SyncPieceScoreBoostsSystem(contexts));
        Add(new SyncRemovePieceBoostSystem(contexts));
        Add(new SyncScoreMultiplierBoostSystem(contexts));
        Add(new SyncWildcardBoostsSystem(contexts));

        Add(new UnlockPieceScoreBoostSystem(contexts));
        Add(new UnlockRemovePieceBoostSystem(contexts));
        Add(new UnlockScoreMultiplierBoostSystem(contexts));
        Add(new UnlockWildcardBoostSystem(contexts));
        Add(new PieceScoreOnLevelUpSystem(contexts));
    }
}

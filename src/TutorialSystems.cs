/*
 * Sync is added first, so the stored tracked flag is restored before tracking runs and completion
 * is not reported twice.
 */
using Entitas;

public sealed class TutorialSystems : Feature {
    public TutorialSystems(Contexts contexts) {
        Add(new SyncTutorialCompleteSystem(contexts));

        Add(new TutorialTrackingSystem(contexts));
    }
}

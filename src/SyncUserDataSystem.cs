/*
 * Copies saved user data into the game-state components once at initialization, then mirrors later
 * changes back to the user data service through Any-event listeners. The total XP event count goes
 * through GetTotalEventsWithLostProgress when it is loaded, so the in-game value may differ from
 * the stored one.
 */
using System.Numerics;
using Entitas;

public sealed class SyncUserDataSystem
    : IInitializeSystem, IScoreListener, ILifetimeMultiplierListener,
        IXpLevelListener, ITotalXpEventsListener
{
    private readonly Contexts _contexts;

    public SyncUserDataSystem(Contexts contexts)
    {
        _contexts = contexts;
    }

    private static UserDataService userDataService => AppServices.userDataService;

    public void Initialize()
    {
        _contexts.gameState.SetScore(userDataService.score);
        _contexts.gameState.SetLifetimeMultiplier(userDataService.lifetimeMultiplier);
        _contexts.gameState.SetXpLevel(userDataService.xpLevel);
        _contexts.gameState.SetTotalXpEvents(
            XpLevelHelper.instance.GetTotalEventsWithLostProgress(userDataService.totalXpEvents));
        
        // A separate game-state entity carries all four listeners, and this system acts as each
        // one.
        var entity = _contexts.gameState.CreateEntity();
        entity.AddScoreListener(this);
        entity.AddLifetimeMultiplierListener(this);
        entity.AddXpLevelListener(this);
        entity.AddTotalXpEventsListener(this);
    }

    /// <summary>
    /// Each callback writes the new value straight to user data; the system keeps no state of its
    /// own besides the contexts.
    /// </summary>
    public void OnScore(GameStateEntity entity, BigInteger value)
    {
        userDataService.score = value;
    }

    public void OnLifetimeMultiplier(GameStateEntity entity, int value)
    {
        userDataService.lifetimeMultiplier = value;
    }

    public void OnXpLevel(GameStateEntity entity, int value)
    {
        userDataService.xpLevel = value;
    }

    public void OnTotalXpEvents(GameStateEntity entity, int value)
    {
        userDataService.totalXpEvents = value;
    }
}

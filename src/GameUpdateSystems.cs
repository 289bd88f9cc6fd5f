/*
 * Runs the per-frame game steps, from spawning and moving pieces through landing, scoring and
 * level timing to the game-over check and its handling. Execute stops them all once the game state
 * is flagged game over.
 */
using Entitas;

public sealed class GameUpdateSystems : Feature
{
    readonly Contexts _contexts;

    public GameUpdateSystems(Contexts contexts)
    {
        _contexts = contexts;

        Add(new SpawnNextPieceSystem(contexts));
        Add(new MovePieceSystem(contexts));
        Add(new MoveMergedPiecesSystem(contexts));
        Add(new PieceLandedSystem(contexts));
        Add(new ScoreSystem(contexts));
        Add(new IncreaseLifetimeMultiplierSystem(contexts));
        Add(new DecreaseLevelUpTimeIntervalSystem(contexts));
        // Placed before GameOverSystem, so a game over found in this pass is handled later in the
        // same pass.
        Add(new CheckGameOverSystem(contexts));
        Add(new GameOverSystem(contexts));
    }

    public override void Execute()
    {
        bool hasGameOver = _contexts.gameState.isGameOver;
        if (!hasGameOver)
        {
            base.Execute();
        }
    }
}

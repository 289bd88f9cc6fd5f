/*
 * Groups the command-handling systems into one Entitas feature, each built from the shared
 * contexts. A feature runs its systems in the order they are added, so within one pass a cleanup
 * of the previous round is handled before a round start, and the game-over choices are handled
 * last.
 */
using Entitas;
using UnityEngine;

public sealed class CommandSystems : Feature
{
    public CommandSystems(Contexts contexts)
    {
        Add(new CleanupPreviousRoundCommandSystem(contexts));
        Add(new StartRoundCommandSystem(contexts));
        Add(new ResolveBoardCommandSystem(contexts));
        Add(new MovePieceXCommandSystem(contexts));
        Add(new DropPieceCommandSystem(contexts));
        Add(new PauseGameCommandSystem(contexts));
        Add(new ResumeGameCommandSystem(contexts));
        Add(new RestartRoundCommandSystem(contexts));
        Add(new BoostRemovePieceCommandSystem(contexts));
        Add(new BoostRemoveSelectedPieceCommandSystem(contexts));
        Add(new BoostScoreMultiplierCommandSystem(contexts));
        Add(new BoostPieceScoreCommandSystem(contexts));
        Add(new BoostWildcardCommandSystem(contexts));
        Add(new GameOverContinueCommandSystem(contexts));
        Add(new GameOverGiveUpCommandSystem(contexts));
    }
}

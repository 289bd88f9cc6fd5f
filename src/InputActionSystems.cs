/// <summary>
/// Registers the systems that turn each kind of input action into commands. They cover round flow,
/// moving and dropping pieces, pause and resume, restart, boosts and game-over choices. Systems run
/// in the order they are added, so cleanup of the previous round is handled before a start-round
/// action in the same frame.
/// </summary>
public sealed class InputActionSystems : Feature {

    public InputActionSystems(Contexts contexts) : base() {
        Add(new CleanupPreviousRoundInputActionSystem(contexts));
        Add(new StartRoundInputActionSystem(contexts));
        Add(new ResolveBoardInputActionSystem(contexts));
        Add(new MovePieceXInputActionSystem(contexts));
        Add(new DropPieceInputActionSystem(contexts));
        Add(new PauseGameInputActionSystem(contexts));
        Add(new ResumeGameInputActionSystem(contexts));
        Add(new RestartRoundInputActionSystem(contexts));
        Add(new BoostRemovePieceInputActionSystem(contexts));
        Add(new BoostRemoveSelectedPieceInputActionSystem(contexts));
        Add(new BoostScoreMultiplierInputActionSystem(contexts));
        Add(new BoostPieceScoreInputActionSystem(contexts));
        Add(new BoostWildcardInputActionSystem(contexts));
        Add(new GameOverContinueInputActionSystem(contexts));
        Add(new GameOverGiveUpInputActionSystem(contexts));
    }
}

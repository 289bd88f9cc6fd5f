/*
 * Listener for the resume-game countdown signal; it receives only the GameStateEntity.
 */
using Entitas;

public interface IResumeGameCountdownListener { void OnResumeGameCountdown(GameStateEntity entity); }

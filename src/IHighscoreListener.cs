using System.Numerics;
using Entitas;

/// <summary>
/// Called with the gameState entity and the new Highscore value.
/// </summary>
public interface IHighscoreListener { void OnHighscore(GameStateEntity entity, BigInteger value); }

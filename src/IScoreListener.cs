/*
 * Listener receiving the score as a BigInteger, so values are not capped at 64 bits.
 */
using System.Numerics;
using Entitas;

public interface IScoreListener { void OnScore(GameStateEntity entity, BigInteger value); }

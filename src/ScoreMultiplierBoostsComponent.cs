/*
 * Unique running count, increased by each granted boost and saved to user data.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Event(EventTarget.Any), Unique]
public class ScoreMultiplierBoostsComponent : IComponent {
  public int value;
}

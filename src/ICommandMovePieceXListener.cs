using Entitas;

/// <summary>
/// Called with the command entity and the new positionX value.
/// </summary>
public interface ICommandMovePieceXListener { void OnMovePieceX(CommandEntity entity, int positionX); }

using Entitas;

/// <summary>
/// Called with the command entity and the new DropPiece fields (positionX, currentPieceId).
/// </summary>
public interface ICommandDropPieceListener { void OnDropPiece(CommandEntity entity, int positionX, int currentPieceId); }

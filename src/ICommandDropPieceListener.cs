using Entitas;

/// <summary>
/// Called with the command entity and the new DropPiece fields (currentPieceId, positionX).
/// </summary>
public interface ICommandDropPieceListener { void OnDropPiece(CommandEntity entity, int currentPieceId, int positionX); }

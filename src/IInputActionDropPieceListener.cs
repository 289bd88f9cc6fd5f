using Entitas;

/// <summary>
/// Called with the inputAction entity and the new DropPiece fields (positionX, currentPieceId).
/// </summary>
public interface IInputActionDropPieceListener { void OnDropPiece(InputActionEntity entity, int positionX, int currentPieceId); }

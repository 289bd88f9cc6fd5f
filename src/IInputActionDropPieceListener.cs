using Entitas;

/// <summary>
/// Called with the inputAction entity and the new DropPiece fields (currentPieceId, positionX).
/// </summary>
public interface IInputActionDropPieceListener { void OnDropPiece(InputActionEntity entity, int currentPieceId, int positionX); }

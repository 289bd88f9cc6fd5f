using Entitas;

/// <summary>
/// Called with the inputAction entity and the new positionX value.
/// </summary>
public interface IInputActionMovePieceXListener { void OnMovePieceX(InputActionEntity entity, int positionX); }

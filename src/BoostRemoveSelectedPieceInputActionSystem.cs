using System.Collections.Generic;
using Entitas;

public sealed class BoostRemoveSelectedPieceInputActionSystem : AbstractInputActionSystem {
  public BoostRemoveSelectedPieceInputActionSystem(Contexts contexts) : base(contexts) {
  }

  protected override bool validate(List<InputActionEntity> entities) {
    // All five conditions must hold: one action, a board piece at the position, a started round,
    // the boost unlocked and a pending select-piece request.
    return entities.Count == 1 && pieceExists(entities.SingleEntity().boostRemoveSelectedPiece) &&
           _contexts.gameState.isRoundStarted && _contexts.gameState.isRemovePieceBoostUnlocked && _contexts.gameState.isRequestSelectPiece;
  }

  /// <summary>
  /// True when a game entity other than the falling current piece sits at the given board position;
  /// removing the current piece would leave no piece to play.
  /// </summary>
  bool pieceExists(BoostRemoveSelectedPieceComponent boostRemoveSelectedPiece) {
    var e = _contexts.game.GetEntityWithPosition(boostRemoveSelectedPiece.x, boostRemoveSelectedPiece.y);
    return e != null && !e.isCurrentPiece;
  }

  protected override void createCommands(List<InputActionEntity> entities) {
    var boostRemoveSelectedPiece = entities.SingleEntity().boostRemoveSelectedPiece;
    // Only the coordinates are copied; the command system looks the piece up again.
    _contexts.command.CreateBoostRemoveSelectedPiece(boostRemoveSelectedPiece.x, boostRemoveSelectedPiece.y);
  }

  protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
    return context.CreateCollector(InputActionMatcher.BoostRemoveSelectedPiece);
  }

  protected override bool Filter(InputActionEntity entity) {
    return entity.hasBoostRemoveSelectedPiece;
  }
}

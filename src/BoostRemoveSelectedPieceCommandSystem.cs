/*
 * Carries out a remove-selected-piece command. It marks the game entity at the command's position
 * as destroyed, queues a board resolve and clears the select-piece request. It then replaces
 * pendingMerge with its own value to raise its change event again.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BoostRemoveSelectedPieceCommandSystem : ReactiveSystem<CommandEntity> {
  readonly Contexts _contexts;

  public BoostRemoveSelectedPieceCommandSystem(Contexts contexts) :
    base(contexts.command) {
    _contexts = contexts;
  }

  protected override void Execute(List<CommandEntity> entities) {
    var boostRemoveSelectedPiece = entities.SingleEntity().boostRemoveSelectedPiece;
    var e = _contexts.game.GetEntityWithPosition(boostRemoveSelectedPiece.x, boostRemoveSelectedPiece.y);
    // Relies on BoostRemoveSelectedPieceInputActionSystem having checked that a non-current piece
    // sits at this position; e is not null-checked here.
    e.isDestroyed = true;
    
    _contexts.inputAction.CreateResolveBoard();
    _contexts.gameState.isRequestSelectPiece = false;
    _contexts.gameState.ReplacePendingMerge(_contexts.gameState.pendingMerge.value);
    entities.SingleEntity().isProcessed = true;
  }

  protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
    return context.CreateCollector(CommandMatcher.BoostRemoveSelectedPiece);
  }

  protected override bool Filter(CommandEntity entity) {
    return entity.hasBoostRemoveSelectedPiece;
  }
}

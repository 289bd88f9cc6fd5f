/*
 * Handles the continue choice after a game over. It destroys pieces sitting above row 2, halves
 * the cooldown's increase count, starts the resume countdown and adds one to the lost count. The
 * command is then marked processed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameOverContinueCommandSystem : ReactiveSystem<CommandEntity>
{
    readonly Contexts _contexts;
    readonly IGroup<GameEntity> _pieces;
    readonly List<GameEntity> _buffer;
    
    public GameOverContinueCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
        _pieces = _contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Piece, GameMatcher.PositionY));

        _buffer = new List<GameEntity>();
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
        return context.CreateCollector(CommandMatcher.GameOverContinue);
    }

    protected override bool Filter(CommandEntity entity) {
        return entity.isGameOverContinue;
    }

    protected override void Execute(List<CommandEntity> entities) {
        removeRowsOver(2);
        reduceCooldown();
        
        _contexts.gameState.isResumeGameCountdown = true;
        _contexts.gameState.ReplaceLostCount(_contexts.gameState.lostCount.value + 1);
        
        var entity = entities.SingleEntity();
        entity.isProcessed = true;
    }

    private void removeRowsOver(int rows) {
        foreach (var entity in _pieces.GetEntities(_buffer))
        {
            // The comparison is strictly greater, so a piece at Y 3 is flagged destroyed while one
            // at Y 2 or below stays on the board.
            if (entity.positionY.value > rows)
                entity.isDestroyed = true;
        }
    }
    
    private void reduceCooldown() {
        var previousCooldown = _contexts.gameState.moveCooldown;
        // The cast truncates, so 5 increases become 2 and 1 becomes 0, while tick and
        // increaseEvery stay unchanged.
        _contexts.gameState.ReplaceMoveCooldown(
            previousCooldown.tick,
            previousCooldown.increaseEvery,
            (int) (previousCooldown.increases * 0.5f));
    }
}

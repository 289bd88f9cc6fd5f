/*
 * When game entities become Merged, sums two to the power of each entity's pieceScore and adds the
 * total to the game-state score through AddScore.
 */
using System.Collections.Generic;
using System.Numerics;
using Entitas;

public sealed class ScoreSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;

    public ScoreSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.Merged);
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.isMerged;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        BigInteger score = 0;
        foreach (var entity in entities)
        {
            // BigInteger keeps large powers exact; e.g. piece scores 3 and 5 add 8 + 32 = 40.
            score += BigInteger.Pow(2, entity.pieceScore.value);
        }

        _contexts.gameState.AddScore(score);
    }
}

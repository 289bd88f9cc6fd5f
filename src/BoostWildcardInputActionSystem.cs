/*
 * Turns a boost-wildcard input action into a boost command. The action is accepted only during a
 * round, once the boost is unlocked, and while no block is active.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BoostWildcardInputActionSystem : AbstractInputActionSystem 
{
    public BoostWildcardInputActionSystem (Contexts contexts) : base(contexts)
    {
    }

    protected override bool validate (List<InputActionEntity> entities) 
    {
		return _contexts.gameState.isRoundStarted && _contexts.gameState.isWildcardBoostUnlocked && !_contexts.gameState.isBlockWildcardBoost;
    }

    protected override void createCommands (List<InputActionEntity> entities) 
    {
        // One command is created however many input actions were collected.
        _contexts.command.CreateBoostWildcard();
    }

    protected override ICollector<InputActionEntity> GetTrigger (IContext<InputActionEntity> context) 
    {
        return context.CreateCollector(InputActionMatcher.BoostWildcard);
    }

    protected override bool Filter (InputActionEntity entity) 
    {
        return entity.isBoostWildcard;
    }
}

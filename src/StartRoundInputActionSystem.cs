/*
 * Turns StartRound input actions into a StartRound command, with a validation step that always
 * passes.
 */
using System.Collections.Generic;
using Entitas;

public sealed class StartRoundInputActionSystem : AbstractInputActionSystem
{
    public StartRoundInputActionSystem(Contexts contexts) : base(contexts) {}
    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context)
    {
        return context.CreateCollector(InputActionMatcher.StartRound);
    }

    /// <summary>
    /// The StartRound flag must still be set when the collected batch is processed.
    /// </summary>
    protected override bool Filter(InputActionEntity entity)
    {
        return entity.isStartRound;
    }

    protected override bool validate(List<InputActionEntity> entities)
    {
        return true;
    }

    /// <summary>
    /// Makes one command per batch, however many StartRound actions were collected together.
    /// </summary>
    protected override void createCommands(List<InputActionEntity> entities)
    {
        _contexts.command.CreateStartRound();
    }
}

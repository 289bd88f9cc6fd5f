/*
 * Base for reactive input-action systems: Execute calls the subclass's validate on the batch and
 * runs createCommands only if it passes.
 */
using System.Collections.Generic;
using Entitas;

public abstract class AbstractInputActionSystem : ReactiveSystem<InputActionEntity> {
    protected readonly Contexts _contexts;

    protected AbstractInputActionSystem(Contexts contexts) : base(contexts.inputAction) {
        _contexts = contexts;
    }

    protected override void Execute(List<InputActionEntity> entities) {
        if (validate(entities)) {
            createCommands(entities);
        }

        // Every collected entity is marked processed whether or not validate passed, so rejected
        // entities are flagged too.
        foreach (var entity in entities) {
            entity.isProcessed = true;
        }
    }

    protected abstract bool validate(List<InputActionEntity> entities);

    protected abstract void createCommands(List<InputActionEntity> entities);
}

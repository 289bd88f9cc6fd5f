/*
 * Destroys every input-action entity marked as processed, during the cleanup phase.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyProcessedInputActionSystem : ICleanupSystem {

    readonly IGroup<InputActionEntity> _group;
    /// <summary>
    /// GetEntities fills this buffer, which is reused on every run. Looping over the copy lets
    /// entities be destroyed while they leave the group.
    /// </summary>
    readonly List<InputActionEntity> _buffer = new List<InputActionEntity>();

    public DestroyProcessedInputActionSystem(Contexts contexts) {
        _group = contexts.inputAction.GetGroup(InputActionMatcher.Processed);
    }

    public void Cleanup() {
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}

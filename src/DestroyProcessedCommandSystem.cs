/*
 * Destroys every command entity flagged Processed during the Entitas cleanup phase, so each
 * handler only marks its command done.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyProcessedCommandSystem : ICleanupSystem
{
    readonly IGroup<CommandEntity> _group;
    readonly List<CommandEntity> _buffer = new List<CommandEntity>();

    public DestroyProcessedCommandSystem(Contexts contexts)
    {
        _group = contexts.command.GetGroup(CommandMatcher.Processed);
    }

    public void Cleanup() {
        // GetEntities copies the group into the reusable buffer, so destroying entities does not
        // disturb the loop.
        foreach (var entity in _group.GetEntities(_buffer))
        {
            // Destroy the command after it's been processed
            entity.Destroy();
        }
    }
}

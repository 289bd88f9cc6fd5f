/*
 * Builds the input-action entity context from the lookup's 21 component slots, names and types.
 * Each entity gets a SafeAERC reference counter.
 */
using System;
using Entitas;

public sealed class InputActionContext : Entitas.Context<InputActionEntity> {
    
    static Func<IEntity, IAERC> aercFactory;

    public InputActionContext()
        : base(InputActionComponentsLookup.TotalComponents, 0, new ContextInfo("InputAction",InputActionComponentsLookup.componentNames,InputActionComponentsLookup.componentTypes), (entity) => new SafeAERC(entity))
    {
    }
}

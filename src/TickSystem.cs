using Entitas;

public sealed class TickSystem : IInitializeSystem, IExecuteSystem {
    readonly Contexts _contexts;

    public TickSystem(Contexts contexts) {
        _contexts = contexts;
    }

    public void Initialize() {
        // Reset on every initialize, so ticks do not carry across sessions.
        _contexts.gameState.SetTick(0);
    }

    public void Execute() {
        // Increments once per Execute, which is once per systems update.
        var nextValue = _contexts.gameState.tick.value + 1;
        _contexts.gameState.ReplaceTick(nextValue);
    }
}

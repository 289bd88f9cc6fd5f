using Entitas;
using UnityEngine;

public sealed class TickSystem : IInitializeSystem, IExecuteSystem {
    readonly Contexts _contexts;
    float _seconds;

    public TickSystem(Contexts contexts) {
        _contexts = contexts;
    }

    public void Initialize() {
        // Reset on every initialize, so ticks do not carry across sessions.
        _contexts.gameState.SetTick(0);
    }

    public void Execute() {
        // Increments once per whole second of game time, so cooldowns count seconds.
        _seconds += Time.deltaTime;
        if (_seconds >= 1f) {
            _seconds -= 1f;
            var nextValue = _contexts.gameState.tick.value + 1;
            _contexts.gameState.ReplaceTick(nextValue);
        }
    }
}

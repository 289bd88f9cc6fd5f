/*
 * At startup, reads Screen.safeArea once and stores its top, bottom, left and right insets in game
 * state, in pixels. The int casts truncate fractional edges.
 */
using Entitas;
using UnityEngine;

public sealed class SafeAreaSystem : IInitializeSystem {
    readonly Contexts _contexts;

    public SafeAreaSystem(Contexts contexts) {
        _contexts = contexts;
    }

    static ConfigService configService { get { return AppServices.configService; } }

    public void Initialize() {
        var safeArea = Screen.safeArea;

        _contexts.gameState.SetSafeArea(
            Screen.height - (int)safeArea.yMax,
            (int)safeArea.yMin,
            (int)safeArea.xMin,
            Screen.width - (int)safeArea.xMax
        );
    }
}

/*
 * Unique safe-area insets in pixels from each screen edge, broadcast on change.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique][Event(EventTarget.Any)]
public sealed class SafeAreaComponent : IComponent  
{
    public int top;
    public int bottom;
    public int left;
    public int right;
}

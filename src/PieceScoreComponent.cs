/*
 * Integer exponent of a piece's score; ScoreSystem adds two to this power on each merge.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game]
[Event(EventTarget.Self)]
public class PieceScoreComponent : IComponent
{
    public int value;
}

/// <summary>
/// Resource name constants; each value matches its constant's name.
/// </summary>
public class Res
{
    public const string ColumnIndicator = "ColumnIndicator";
    public const string Piece = "Piece";
}

using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test launches the game through the example's host, with its own PlayerPrefs file.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly GameHost host = new GameHost();
    protected readonly string prefsPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid() + ".json");

    protected readonly StringWriter output = new StringWriter();
    readonly TextWriter _console = Console.Out;

    protected Contexts contexts => Contexts.sharedInstance;

    protected GameTest()
    {
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(_console);
        UnityEngine.PlayerPrefs.filePath = null;
        File.Delete(prefsPath);
    }

    protected void launch(string country = "US")
    {
        host.Start(prefsPath, country);
    }

    /// <summary>
    /// A first launch with the tutorial played through, its level-up popup closed.
    /// </summary>
    protected void launchAfterTutorial()
    {
        launch();
        foreach (var column in new[] { 2, 2, 1, 2, 1 }) host.Tap(column);
        host.Press("LevelUp.closeButton");
    }

    /// <summary>
    /// Puts a landed piece on the board through the game's own entity service.
    /// </summary>
    protected void place(int column, int row, int score)
    {
        GameServices.entityService.CreatePiece(column, row, score);
    }

    /// <summary>
    /// Lets the board resolve once, as after a landing, so placed pieces stop trying to merge.
    /// </summary>
    protected void settle()
    {
        host.Wait(0.1f);
        contexts.inputAction.CreateResolveBoard();
        host.Wait(0.5f);
    }

    /// <summary>
    /// Stacks the spawn column below the current piece, which then lands on the spawn cell.
    /// </summary>
    protected void fillSpawnColumn()
    {
        var piece = contexts.game.currentPieceEntity;
        piece.ReplacePositionY(6);
        piece.ReplacePieceScore(5);
        for (var row = 0; row < 6; row++) place(2, row, 1 + row % 2);
        host.Wait(1f);
    }

    protected string pieceAt(int column, int row)
    {
        return host.Board().Where(p => p.column == column && p.row == row).Select(p => p.text).FirstOrDefault();
    }
}

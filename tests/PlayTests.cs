using System.Linq;
using Xunit;

/// <summary>
/// The gameplay jobs, played through the host as a player plays them.
/// </summary>
public class PlayTests : GameTest
{
    [Fact]
    public void FirstLaunchStartsTheTutorialRound()
    {
        launch();

        Assert.Equal(new[] { (2, 6, "2") }, host.Board());
        Assert.DoesNotContain("MainMenu", host.Showing());
        Assert.False(contexts.gameState.isTutorialComplete);

        foreach (var column in new[] { 2, 2, 1, 2, 1 }) host.Tap(column);

        Assert.True(contexts.gameState.isTutorialComplete);
        Assert.True(AppServices.userDataService.tutorialComplete);
    }

    [Fact]
    public void DroppedPieceMergesWithItsEqualNeighbourAndScores()
    {
        launch();

        host.Tap(2);
        host.Tap(2);

        Assert.Equal("4", pieceAt(2, 0));
        Assert.Equal(2, host.Board().Count);
        Assert.Equal("8", host.find<UIOverlayController>().scoreLabel.text);
    }

    [Fact]
    public void TappedColumnTakesTheCurrentPieceAndItFallsOnItsOwn()
    {
        launchAfterTutorial();
        var current = host.Board().Single(p => p.row == 6);

        host.Tap(0);

        Assert.Equal(current.text, pieceAt(0, 0));
        host.Wait(2f);
        Assert.DoesNotContain(host.Board(), p => p.row == 6);
    }

    [Fact]
    public void MergesRaiseXpUntilALevelUpOpensThePopupAndRaisesTheMultiplier()
    {
        launch();

        foreach (var column in new[] { 2, 2, 1, 2, 1 }) host.Tap(column);

        Assert.Contains("LevelUp", host.Showing());
        Assert.Equal(2, contexts.gameState.xpLevel.value);
        Assert.Equal("2", host.find<LiveXPController>().levelLeftLabel.text);
        host.Press("LevelUp.closeButton");
        Assert.DoesNotContain("LevelUp", host.Showing());
        Assert.Equal(2, contexts.gameState.lifetimeMultiplier.value);
        Assert.Equal("x2", host.find<UIOverlayController>().lifetimeMultiplierLabel.text);
    }
}

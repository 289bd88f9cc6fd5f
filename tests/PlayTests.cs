/*
 * Play the game end to end through the GameHost inherited from GameTest: each test launches with
 * its own prefs file, taps columns, presses buttons by name and waits simulated seconds. It then
 * checks the board as (column, row, text) tuples, the screens showing, the shared Contexts state,
 * HUD label texts and the console log. PlayTests covers the tutorial, drops, merges, a notched
 * safe area and the first level-up. RoundTests covers losing, continuing, giving up, pausing,
 * restarting and reopening a saved game.
 */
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
        // Row 6 is the spawn cell: a first launch goes straight into the tutorial with one "2"
        // there and no menu.
        launch();

        Assert.Equal(new[] { (2, 6, "2") }, host.Board());
        Assert.DoesNotContain("MainMenu", host.Showing());
        Assert.False(contexts.gameState.isTutorialComplete);

        // These five columns play the tutorial through, the same taps launchAfterTutorial uses.
        foreach (var column in new[] { 2, 2, 1, 2, 1 }) host.Tap(column);

        Assert.True(contexts.gameState.isTutorialComplete);
        Assert.True(AppServices.userDataService.tutorialComplete);
    }

    [Fact]
    public void DroppedPieceMergesWithItsEqualNeighbourAndScores()
    {
        launch();

        // The tutorial's first two pieces are both "2", so the second lands on the first and they
        // merge into a "4".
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

        // This is checked right after the tap, with no wait, while the next piece clears the spawn
        // row only through its own timed fall.
        Assert.Equal(current.text, pieceAt(0, 0));
        host.Wait(2f);
        Assert.DoesNotContain(host.Board(), p => p.row == 6);
    }

    [Fact]
    public void NotchedSafeAreaFitsTheCameraAndTapsStillLandInTheirColumn()
    {
        // The screen is 1080x1920 and the safe area leaves 60 pixels at the bottom and 120 at the top.
        host.Start(prefsPath, safeArea: new UnityEngine.Rect(0, 60, 1080, 1740));

        var camera = UnityEngine.Camera.main;
        // The orthographic size is scaled by screen height over safe-area height: 1920 / 1740 ×
        // 4.5 ≈ 4.966.
        Assert.Equal(1920f / 1740 * 4.5f, camera.orthographicSize, 3);
        // The camera's y is 3 raised by the bottom inset scaled by that size: 3 + 60 × 4.966 /
        // 1920 ≈ 3.155, compared to three decimals.
        Assert.Equal(3f + 60 * camera.orthographicSize / 1920, camera.transform.position.y, 3);
        // The first three tutorial drops leave an "8" in column 1 only if each tap still maps to
        // its column under the fitted camera.
        foreach (var column in new[] { 2, 2, 1 }) host.Tap(column);
        Assert.Equal("8", pieceAt(1, 0));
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
        // Level 2 comes with a lifetime multiplier of 2, shown on the HUD as "x2".
        Assert.Equal(2, contexts.gameState.lifetimeMultiplier.value);
        Assert.Equal("x2", host.find<UIOverlayController>().lifetimeMultiplierLabel.text);
    }
}

public class RoundTests : GameTest
{
    [Fact]
    public void GameOverOffersAContinueThatClearsTheTopRowsAndCountsDown()
    {
        launchAfterTutorial();
        // fillSpawnColumn leaves the current piece, a score of 5, on the spawn cell above a stack
        // that cannot merge, which ends the round.
        fillSpawnColumn();

        Assert.True(contexts.gameState.isGameOver);
        Assert.Contains("Continue", host.Showing());
        host.Wait(2f);
        Assert.True(contexts.gameState.isGameOver);

        Assert.True(host.Press("Continue.continueButton"));
        Assert.True(contexts.gameState.isResumeGameCountdown);
        Assert.Contains(host.find<ResumeGameCountownPopup>().timerIndicator.text, new[] { "3", "2", "1" });
        Assert.DoesNotContain(host.Board(), p => p.row > 2 && p.row < 6);
        // The restart button does nothing while the round is over: no round end or restart is
        // tracked.
        host.Press("restartButton");
        Assert.DoesNotContain("restart", output.ToString());
        // Four seconds covers the 3-2-1 countdown, after which the round resumes, the loss is
        // counted and a new current piece exists.
        host.Wait(4f);

        Assert.False(contexts.gameState.isGameOver);
        Assert.Equal(1, contexts.gameState.lostCount.value);
        Assert.True(contexts.game.isCurrentPiece);
    }

    [Fact]
    public void GivingUpClosesTheContinueAndStartsTheNextRound()
    {
        launchAfterTutorial();
        // The round is lost while a level-up's popup still opens: it gives way to the continue and
        // comes back after it.
        AppServices.userDataService.rate = true;
        var levelUp = host.find<LevelUpPopup>();
        (levelUp.fadeInDuration, levelUp.scaleDuration) = (0.3f, 0.3f);
        contexts.gameState.ReplaceTotalXpEvents(12);
        host.Wait(0.1f);
        fillSpawnColumn();

        Assert.True(host.Press("Continue.giveUpButton"));
        Assert.DoesNotContain("Continue", host.Showing());
        // After giving up, the next round waits on the level-up popup that gave way to the
        // continue.
        Assert.False(contexts.gameState.isRoundStarted);
        host.Wait(2f);
        Assert.True(host.Press("LevelUp.closeButton"));
        host.Wait(1f);

        Assert.False(contexts.gameState.isGameOver);
        Assert.True(contexts.gameState.isRoundStarted);
        Assert.Single(host.Board());
    }

    [Fact]
    public void GameOverWithNoContinueLeftEndsTheRoundAndStartsTheNext()
    {
        launchAfterTutorial();
        // A loss count of 1 leaves no continue, so the lost round ends without the offer.
        contexts.gameState.ReplaceLostCount(1);
        fillSpawnColumn();

        Assert.DoesNotContain("Continue", host.Showing());
        host.Wait(2f);

        Assert.False(contexts.gameState.isGameOver);
        Assert.True(contexts.gameState.isRoundStarted);
        Assert.Equal(new[] { (2, 6, "32") }, host.Board().Where(p => p.row == 6));
        Assert.Single(host.Board());
    }

    [Fact]
    public void PauseButtonFreezesTheRoundUntilTheMenuResumesIt()
    {
        launchAfterTutorial();

        Assert.True(host.Press("pauseButton"));
        Assert.Contains("MainMenu", host.Showing());
        // Board snapshots are compared element by element: unchanged through 3 s of pause, changed
        // 3 s after play as pieces fall.
        var board = host.Board();
        host.Wait(3f);
        Assert.Equal(board, host.Board());

        Assert.True(host.Press("MainMenu.playButton"));
        Assert.DoesNotContain("MainMenu", host.Showing());
        host.Wait(3f);
        Assert.NotEqual(board, host.Board());
    }

    [Fact]
    public void GoingToTheBackgroundPausesTheRound()
    {
        launchAfterTutorial();

        // Going to the background and back is enough: the round comes back paused behind the menu
        // and the session end is logged.
        host.Background();
        host.Foreground();

        Assert.True(contexts.gameState.hasGamePaused);
        Assert.Contains("MainMenu", host.Showing());
        Assert.Contains("session_end", output.ToString());
    }

    [Fact]
    public void RestartButtonStartsAFreshRound()
    {
        launchAfterTutorial();
        host.Tap(0);

        Assert.True(host.Press("restartButton"));

        Assert.Single(host.Board());
        Assert.True(contexts.game.isCurrentPiece);
        Assert.Contains("restart", output.ToString());
    }

    [Fact]
    public void RestartDuringTheTutorialStartsItFromItsFirstPieceAndColumn()
    {
        launch();
        host.Tap(2);
        host.Tap(2);
        host.Press("restartButton");
        host.Wait(2f);

        Assert.Equal(new[] { (2, 6, "2") }, host.Board());
        Assert.Equal(2f, host.find<InputController>().tutorialColumnIndicator.position.x);
        // The xp of the first merge is kept, so the level-up comes one drop earlier.
        foreach (var column in new[] { 2, 2, 1, 2 }) host.Tap(column);
        host.Press("LevelUp.closeButton");
        host.Tap(1);

        Assert.True(contexts.gameState.isTutorialComplete);
        Assert.DoesNotContain("[Exception]", output.ToString());
    }

    [Fact]
    public void ReopenedAppShowsTheMenuAndPlayRestoresTheSavedBoard()
    {
        launchAfterTutorial();
        GameServices.entityService.CreateWildcardPiece(4, 0);
        // The current piece lands above the spawn range and the next one, a 5, takes its place; the
        // boost raised after the save keeps a next piece spawned anew from matching the saved one.
        contexts.game.currentPieceEntity.ReplacePieceScore(4);
        contexts.game.nextPieceEntity.ReplacePieceScore(5);
        host.Tap(0);
        host.Wait(2f);
        Assert.Equal("*", pieceAt(4, 0));
        // Column 2 is left out because its current piece falls on its own, so its row there
        // depends on timing.
        var board = host.Board().Where(p => p.column != 2).ToList();
        var next = contexts.game.nextPieceEntity.pieceScore.value;
        contexts.gameState.ReplacePieceScoreBoosts(3);

        // Launching again with the same prefs file reads back what the first session saved.
        launch();
        Assert.Contains("MainMenu", host.Showing());
        Assert.True(host.Press("MainMenu.playButton"));

        Assert.Equal(board, host.Board().Where(p => p.column != 2));
        Assert.Equal(next, contexts.game.nextPieceEntity.pieceScore.value);
    }
}

/*
 * Check the rules play rests on: XpLevelHelper's level arithmetic directly, then merging, scoring,
 * wildcards, refused moves and boost unlocks through the host after the tutorial. place takes a
 * piece score shown as a power of two, so a score of 3 reads "8".
 */
using System.Linq;
using System.Numerics;
using Xunit;

/// <summary>
/// The rules the jobs rest on: merging, scoring, validation of moves and drops, xp levels.
/// </summary>
public class RuleTests : GameTest
{
    [Fact]
    public void XpLevelHelperCountsLevelsProgressAndTimeBasedSteps()
    {
        var helper = new XpLevelHelper(new[] { 10, 20, 30 }, 5);

        // With thresholds 10, 20 and 30, 35 events pass 10 + 20 to reach level 3 with 5 of the
        // next 30 done: progress 5/30, 25 to go, and losing progress falls back to 30.
        helper.SetTotalEvents(35);
        Assert.Equal(3, helper.xp);
        Assert.Equal(5f / 30f, helper.progress, 3);
        Assert.Equal(25, helper.remainingXpToNextLevel);
        Assert.Equal(0, helper.xpGains);
        Assert.Equal(30, helper.GetTotalEventsWithLostProgress(35));

        // Past the table the last step repeats: 60 events reach level 4 and 90 level 5, and
        // xpGains counts the 2 levels gained since the previous set.
        helper.SetTotalEvents(95);
        Assert.Equal(5, helper.xp);
        Assert.Equal(2, helper.xpGains);

        Assert.Equal(1, helper.GetTimeBasedXpStep(100, 95));
        Assert.Equal(5, helper.GetTimeBasedXpStep(0, 95));
        Assert.Equal(3, helper.GetTimeBasedXpStep(22, 95));
    }

    [Fact]
    public void ThreeEqualPiecesMergeIntoOneAndTheCascadeAndMultipliersMultiplyTheScore()
    {
        launchAfterTutorial();
        place(3, 0, 2);
        place(4, 0, 1);
        place(4, 1, 2);
        place(2, 0, 4);
        settle();
        contexts.game.currentPieceEntity.ReplacePieceScore(2);
        contexts.gameState.ReplaceScoreMultiplierBoosts(1);
        var lifetime = contexts.gameState.lifetimeMultiplier.value + 1;
        var score = contexts.gameState.score.value;

        // The dropped "4" lands on the "4" at (3,0) beside the "4" at (4,1); the three make a
        // "16", which then merges with the "16" at (2,0) into a "32".
        host.Tap(3);
        host.Wait(1f);

        Assert.Equal("32", pieceAt(3, 0));
        Assert.Null(pieceAt(2, 0));
        Assert.Null(pieceAt(4, 1));
        Assert.Equal("2", pieceAt(4, 0));
        // Each cascade step scores its result times the step number plus the multiplier, which
        // adds the boost to the lifetime one: 16 × (1 + L) + 32 × (2 + L).
        Assert.Equal(score + 16 * (1 + lifetime) + 32 * (2 + lifetime), contexts.gameState.score.value);
        Assert.Equal(0, contexts.gameState.cascade.value);

        // The HUD's cascade label, faded out after this cascade, shows at the next one.
        contexts.gameState.ReplaceCascade(2);
        host.Wait(0.25f);
        Assert.True(host.find<UIOverlayController>().moveMultiplierLabel.color.a > 0.5f);
    }

    [Fact]
    public void ThreeEqualPiecesInARowMergeTheMiddleOneOnce()
    {
        launchAfterTutorial();
        place(2, 0, 3);
        place(3, 0, 3);
        place(4, 0, 3);

        settle();

        // The left pair merges into a "16", and the right "8" is left alone instead of merging a
        // second time.
        Assert.Equal("16", pieceAt(2, 0));
        Assert.Null(pieceAt(3, 0));
        Assert.Equal("8", pieceAt(4, 0));
    }

    [Fact]
    public void APieceMergedUpToTheMaxScoreIsRemovedAndTheCascadeGoesOn()
    {
        launchAfterTutorial();
        place(2, 0, 5);
        place(2, 1, 7);
        place(3, 0, 4);
        place(3, 1, 8);
        place(3, 2, 1);
        place(4, 0, 3);
        place(4, 1, 1);
        settle();
        contexts.game.currentPieceEntity.ReplacePieceScore(7);
        var multiplier = contexts.gameState.lifetimeMultiplier.value + contexts.gameState.scoreMultiplierBoosts.value;
        var score = contexts.gameState.score.value;

        host.Tap(2);
        host.Wait(1f);

        // 128 + 128, then 256 + 256 make 512, the max score, which is removed; the 2 above falls
        // onto the other 2 in the same cascade.
        Assert.Null(pieceAt(2, 1));
        Assert.Equal("4", pieceAt(3, 1));
        // With m the lifetime multiplier plus boosts, the 256 scores at step 1, the 512 at step 2
        // before its removal, and the falling 2 + 2 = 4 at step 3.
        Assert.Equal(score + 256 * (1 + multiplier) + 512 * (2 + multiplier) + 4 * (3 + multiplier), contexts.gameState.score.value);
    }

    [Fact]
    public void WildcardMergesWithItsHighestNeighbourOnly()
    {
        launchAfterTutorial();
        place(2, 0, 1);
        place(2, 1, 4);
        place(3, 0, 2);
        place(4, 0, 1);
        place(4, 1, 3);
        settle();
        var piece = contexts.game.currentPieceEntity;
        piece.RemovePieceScore();
        piece.isWildcardPiece = true;

        host.Tap(3);
        host.Wait(1f);

        // The wildcard landing at (3,1) merges only with the "16" to its left, making a "32"; the
        // "8" and the "4" beside it stay.
        Assert.Equal("32", pieceAt(3, 1));
        Assert.Null(pieceAt(2, 1));
        Assert.Equal("8", pieceAt(4, 1));
        Assert.Equal("4", pieceAt(3, 0));
    }

    [Fact]
    public void MovesAndDropsAreRefusedPastAStackAsHighAsThePieceWhileABoostIsPendingOrPaused()
    {
        launchAfterTutorial();
        for (var row = 0; row < 7; row++) place(3, row, 1 + row % 2);

        host.Tap(4);
        // Column 3 is stacked up to the spawn row, so the move to column 4 is refused without
        // ending the round.
        Assert.DoesNotContain(host.Board(), p => p.column == 4);
        Assert.False(contexts.gameState.isGameOver);

        contexts.gameState.ReplacePendingBoostActivate(1);
        host.Tap(2);
        Assert.True(contexts.game.isCurrentPiece);
        Assert.Null(pieceAt(2, 0));
        contexts.gameState.ReplacePendingBoostActivate(0);

        Assert.True(host.Press("pauseButton"));
        var board = host.Board();
        host.Tap(0);
        Assert.Equal(board, host.Board());
        Assert.Contains("MainMenu", host.Showing());
    }

    [Fact]
    public void BoostsUnlockWhenTheXpEventsReachTheirThresholds()
    {
        launchAfterTutorial();
        Assert.Equal(4, contexts.gameState.totalXpEvents.value);
        Assert.True(contexts.gameState.isScoreMultiplierBoostUnlocked);
        Assert.False(contexts.gameState.isPieceScoreBoostUnlocked);
        Assert.True(host.find<PieceScoreBoostButton>().lockImage.gameObject.activeInHierarchy);

        contexts.gameState.ReplaceTotalXpEvents(5);
        host.Wait(1f);

        Assert.True(contexts.gameState.isPieceScoreBoostUnlocked);
        Assert.False(host.find<PieceScoreBoostButton>().lockImage.gameObject.activeInHierarchy);
        Assert.False(contexts.gameState.isWildcardBoostUnlocked);
    }
}

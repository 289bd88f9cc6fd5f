using GoogleMobileAds.Api;
using Xunit;

/// <summary>
/// The four boosts, unlocked by xp, each paid with a rewarded ad and followed by its cooldown.
/// </summary>
public class BoostTests : GameTest
{
    void launchWithBoostsUnlocked()
    {
        launchAfterTutorial();
        contexts.gameState.ReplaceTotalXpEvents(6);
        host.Wait(0.5f);
    }

    [Fact]
    public void RemovePieceAsksForAPieceAndRemovesTheTappedOne()
    {
        launchWithBoostsUnlocked();
        place(4, 0, 3);
        settle();

        Assert.True(host.Press("RemovePieceBoostButton.boostButton"));
        Assert.Contains("[Ads] rewarded video shown and closed", output.ToString());
        Assert.True(contexts.gameState.isRequestSelectPiece);

        host.Tap(0);
        Assert.Null(pieceAt(0, 0));

        host.Tap(4, 0);
        Assert.Null(pieceAt(4, 0));
        Assert.False(contexts.gameState.isRequestSelectPiece);

        // A pick left open ends with a restart, so the new round's taps drop pieces again.
        host.Wait(5f);
        host.Press("RemovePieceBoostButton.boostButton");
        host.Press("restartButton");
        host.Tap(0);
        Assert.NotNull(pieceAt(0, 0));
    }

    [Fact]
    public void ScoreMultiplierRaisesTheMultiplierThenCoolsDownAndComesBack()
    {
        launchWithBoostsUnlocked();
        var multiplier = contexts.gameState.lifetimeMultiplier.value;

        host.Press("ScoreMultiplierBoostButton.boostButton");
        Assert.Equal("x" + (multiplier + 1), host.find<UIOverlayController>().lifetimeMultiplierLabel.text);
        Assert.True(contexts.gameState.isBlockScoreMultiplierBoost);

        host.Press("ScoreMultiplierBoostButton.boostButton");
        Assert.Equal("x" + (multiplier + 1), host.find<UIOverlayController>().lifetimeMultiplierLabel.text);

        host.Wait(5f);
        Assert.False(contexts.gameState.isBlockScoreMultiplierBoost);
        host.Press("ScoreMultiplierBoostButton.boostButton");
        Assert.Equal("x" + (multiplier + 2), host.find<UIOverlayController>().lifetimeMultiplierLabel.text);

        // A round restarted while the boost is on its way still takes drops.
        host.Wait(5f);
        contexts.command.CreateBoostScoreMultiplier();
        host.Press("restartButton");
        host.Tap(0);
        Assert.NotNull(pieceAt(0, 0));
    }

    [Fact]
    public void PieceScoreClearsTheLowestPiecesAndRaisesTheSpawnRange()
    {
        launchWithBoostsUnlocked();
        place(4, 0, 1);
        place(3, 0, 3);
        settle();
        contexts.game.nextPieceEntity.ReplacePieceScore(1);

        host.Press("PieceScoreBoostButton.boostButton");

        Assert.Null(pieceAt(4, 0));
        Assert.Equal("8", pieceAt(3, 0));
        Assert.Equal(1, contexts.gameState.pieceScoreBoosts.value);
        // The next piece is raised too, and the HUD shows it so.
        Assert.Equal("4", host.find<UIOverlayController>().nextPieceScoreLabel.text);

        // Two commands collected in the same frame, after the cooldown, are all handled without an
        // error, and a wildcard current piece is left as it is.
        host.Wait(5f);
        host.Press("WildcardBoostButton.boostButton");
        host.Wait(0.6f);
        contexts.command.CreateBoostPieceScore();
        contexts.command.CreateBoostPieceScore();
        host.Wait(1f);
        Assert.DoesNotContain("[Exception]", output.ToString());
        Assert.True(contexts.game.currentPieceEntity.isWildcardPiece);
    }

    [Fact]
    public void WildcardTurnsTheCurrentPieceIntoAWildcard()
    {
        launchWithBoostsUnlocked();

        host.Press("WildcardBoostButton.boostButton");

        Assert.True(contexts.game.currentPieceEntity.isWildcardPiece);
        Assert.Contains(host.Board(), p => p.text == "*");

        // The last paid charge is followed by the configured cooldown, as ad use is.
        host.Wait(5f);
        contexts.gameState.ReplacePurchasedBoosts(1);
        Assert.True(host.Press("WildcardBoostButton.boostButton"));
        Assert.Equal(0, contexts.gameState.purchasedBoosts.value);
        host.Wait(5f);
        Assert.False(contexts.gameState.isBlockWildcardBoost);
    }

    [Fact]
    public void WildcardPressedAsThePieceLandsGoesToTheNextPiece()
    {
        launchWithBoostsUnlocked();
        place(2, 0, contexts.game.currentPieceEntity.pieceScore.value);
        settle();
        contexts.game.currentPieceEntity.ReplacePositionY(1);

        host.Press("WildcardBoostButton.boostButton");
        host.Wait(1f);

        Assert.True(contexts.game.currentPieceEntity.isWildcardPiece);
        Assert.DoesNotContain("[Exception]", output.ToString());
    }

    [Fact]
    public void WithoutAnAdToShowTheBoostShowsTheNoAdNotice()
    {
        launchWithBoostsUnlocked();
        MobileAds.failLoads = true;

        host.Press("WildcardBoostButton.boostButton");
        host.Press("ScoreMultiplierBoostButton.boostButton");

        Assert.True(host.find<ScoreMultiplierBoostButton>().noAds.gameObject.activeInHierarchy);
        Assert.False(contexts.gameState.isBlockScoreMultiplierBoost);
    }
}

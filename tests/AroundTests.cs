/*
 * Each test drives the game from outside through the base class's helpers. It launches the game,
 * presses buttons named as popup.button with host.Press, and advances game time with host.Wait. It
 * then checks host.Showing(), service and entity state, and the text captured in output. Several
 * tests start from openMenu, which brings up the main menu once the tutorial has been passed.
 * Components that no scene object carries are added by hand to an inactive GameObject and filled
 * in before it is activated. waitFor is the one place that also spends real time, for the test
 * that answers the game from a real local HTTP listener.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using DesperateDevs.Logging;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>
/// The jobs around the play: menus, settings, themes, rating, consent, ads, purchases,
/// reachability, errors and tracking.
/// </summary>
public class AroundTests : GameTest
{
    /// <summary>
    /// Plays frames while a real request may still be on its way, for at most a few seconds.
    /// </summary>
    void waitFor(Func<bool> condition)
    {
        // The condition is checked before each frame, so nothing is waited when it already holds.
        // Otherwise at most 100 rounds follow, each a 30 ms real sleep and 0.1 s of game time: at
        // least 3 s of wall clock and up to 10 s of game time. It returns quietly if the condition
        // never comes true, which leaves the failure to the caller's assert.
        for (var i = 0; i < 100 && !condition(); i++) {
            Thread.Sleep(30);
            host.Wait(0.1f);
        }
    }

    void openMenu()
    {
        // The first launch gets through the tutorial, and the assertion expects the launch that
        // follows to open on the main menu.
        launchAfterTutorial();
        launch();
        Assert.Contains("MainMenu", host.Showing());
    }

    [Fact]
    public void MainMenuOpensTheXpromoLinkAndStartsPlay()
    {
        openMenu();

        // The xpromo press must open its store link, and the play press must then close every
        // popup and start a round.
        Assert.True(host.Press("MainMenu.xpromoButton"));
        Assert.Contains("OpenURL market://details?id=com.example.otherpuzzle", output.ToString());

        Assert.True(host.Press("MainMenu.playButton"));
        Assert.Empty(host.Showing());
        Assert.True(contexts.gameState.isRoundStarted);
    }

    [Fact]
    public void PopupsStackOverEachOtherAndCloseBackDown()
    {
        openMenu();

        // Every step expects exactly one name, the popup on top. Opening Themes from Settings
        // replaces Settings in the list, and each close brings back the one below, down to
        // MainMenu.
        host.Press("MainMenu.settingsButton");
        Assert.Equal(new[] { "Settings" }, host.Showing());
        host.Press("Settings.themeButton");
        Assert.Equal(new[] { "Themes" }, host.Showing());
        host.Press("Themes.closeButton");
        Assert.Equal(new[] { "Settings" }, host.Showing());
        host.Press("Settings.closeButton");
        Assert.Equal(new[] { "MainMenu" }, host.Showing());
    }

    [Fact]
    public void SettingsTurnSoundAndVibrationOffAndOnRateAndRestore()
    {
        openMenu();
        host.Press("MainMenu.settingsButton");

        // Sound is toggled twice: the first press must clear the saved setting and mute audio, and
        // the second must unmute it.
        host.Press("Settings.soundButton");
        Assert.False(AppServices.userDataService.sound);
        Assert.True(GameServices.audioService.mute);
        host.Press("Settings.soundButton");
        Assert.False(GameServices.audioService.mute);

        // No object of the scenes carries the vibration effect, so it gets one of its own.
        var vibration = new GameObject("Vibration").AddComponent<DeviceVibrationEffect>();
        // The vibration count is read with vibration switched off, so Run must add nothing. After
        // the second press turns it on, Run must add exactly one.
        host.Press("Settings.vibrationButton");
        var vibrations = Handheld.vibrations;
        vibration.Run(null);
        Assert.Equal(vibrations, Handheld.vibrations);
        host.Press("Settings.vibrationButton");
        vibration.Run(null);
        Assert.Equal(vibrations + 1, Handheld.vibrations);

        Assert.True(host.Press("Settings.rateButton"));
        Assert.Contains("OpenURL market://details?id=com.example.game", output.ToString());
        // Restoring purchases must not leave the loading flag set, and must not open any popup
        // over Settings.
        Assert.True(host.Press("Settings.restorePurchasesButton"));
        Assert.False(contexts.app.isAsyncLoading);
        Assert.Equal(new[] { "Settings" }, host.Showing());
    }

    [Fact]
    public void ChosenThemeRecoloursAndIsKeptAfterReopening()
    {
        openMenu();
        host.Press("MainMenu.settingsButton");
        host.Press("Settings.themeButton");

        // Selecting Paper must make it the current theme and give the main camera that theme's
        // colour at once. The second launch then checks that the choice outlasts a restart.
        Assert.True(host.Press("ThemePaper.selectButton"));

        Assert.Equal("Paper", AppServices.themeService.currentTheme.name);
        Assert.Equal(AppServices.themeService.currentTheme.camColor, Camera.main.backgroundColor);
        launch();
        Assert.Equal("Paper", AppServices.themeService.currentTheme.name);
        // The themes screen, hidden when it marks the kept theme, shows the first one unchecked.
        Assert.Equal(host.find<ThemePopup>().radioUnchecked, host.find<ThemePreview>().radio.sprite);
    }

    [Fact]
    public void ViewsDestroyedWithTheirSceneNoLongerFollowThemeOrCountdown()
    {
        openMenu();
        var uiTheme = host.find<UIThemeController>();
        // The camera colour and a label colour are taken before anything changes, to show later
        // that destroyed controllers no longer repaint them.
        var colors = (Camera.main.backgroundColor, uiTheme.lifetimeMultiplierLabel.color);
        // No object of the scenes carries a BoostInfo, so it gets one of its own.
        var infoObject = new GameObject("BoostInfo");
        infoObject.SetActive(false);
        var info = infoObject.AddComponent<BoostInfo>();
        (info.backgroundImage, info.closeImage, info.text) = (infoObject.AddComponent<UnityEngine.UI.Image>(), infoObject.AddComponent<UnityEngine.UI.Image>(), infoObject.AddComponent<FlexibleText>());
        info.text.textMesh = infoObject.AddComponent<TMPro.TextMeshProUGUI>();
        infoObject.SetActive(true);
        // This wait lets the new BoostInfo start up like the scene's views before all five are
        // destroyed. The later wait lets the destruction take effect, since Unity's Destroy
        // completes only at the end of a frame.
        host.Wait(0.1f);
        var views = new MonoBehaviour[] { host.find<ThemeController>(), uiTheme, host.find<ResumeGameCountownPopup>(), host.find<ThemePopup>(), info };
        foreach (var view in views)
            UnityEngine.Object.Destroy(view.gameObject);
        host.Wait(0.1f);

        // The theme is switched only after the destruction. The colours must stay as taken, since
        // nothing left alive should have repainted them.
        AppServices.themeService.SetTheme("Paper");

        Assert.Equal(colors, (Camera.main.backgroundColor, uiTheme.lifetimeMultiplierLabel.color));
        // OnThemeChanged is private, so reflection reads the delegate to check that no remaining
        // handler belongs to a destroyed view. The group count checks that the countdown listener
        // went with its popup.
        var themeHandlers = (Delegate)typeof(ThemeService).GetField("OnThemeChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(AppServices.themeService);
        Assert.DoesNotContain(themeHandlers.GetInvocationList(), handler => views.Contains(handler.Target));
        Assert.Equal(0, contexts.gameState.GetGroup(GameStateMatcher.ResumeGameCountdownListener).count);
    }

    [Fact]
    public void BlinkStopsWhenDisabledAfterAColourUpdate()
    {
        var gameObject = new GameObject("Blink");
        gameObject.SetActive(false);
        // The object is built inactive so that renderer, material, colour and duration are all set
        // before Blink is enabled.
        var blink = gameObject.AddComponent<Blink>();
        blink.renderer = gameObject.AddComponent<SpriteRenderer>();
        blink.initialMaterial = new Material();
        blink.color = new Color(0, 0, 0, 1);
        blink.duration = 0.25f;
        gameObject.SetActive(true);
        // The renderer's material is taken as it stands right after enabling, so the final check
        // looks at that same instance.
        var firstMaterial = blink.renderer.material;

        blink.UpdateColor();
        // The object is disabled right after a colour update and then 1 s passes, four times the
        // 0.25 s duration. The material's colour must still be what it was when the object was
        // disabled.
        gameObject.SetActive(false);
        var color = firstMaterial.color;
        host.Wait(1f);

        Assert.Equal(color, firstMaterial.color);
    }

    [Fact]
    public void RatePopupComesAtTheConfiguredLevel()
    {
        launchAfterTutorial();
        // The round is lost while the popup still opens: it gives way to the continue and comes
        // back after it.
        var rate = host.find<RatePopup>();
        (rate.fadeInDuration, rate.scaleDuration) = (0.3f, 0.3f);

        // Raising the XP events to 12 is what the test expects to bring the rate popup.
        contexts.gameState.ReplaceTotalXpEvents(12);
        // After 0.1 s of a 0.3 s fade and a 0.3 s scale, the popup is still opening when the
        // column is filled.
        host.Wait(0.1f);
        fillSpawnColumn();
        Assert.Equal(new[] { "Continue" }, host.Showing());
        host.Press("Continue.giveUpButton");
        // One second covers both 0.3 s animations, even if they run one after the other.
        host.Wait(1f);
        Assert.Contains("Rate", host.Showing());

        // Rating now must save the choice, open the store link and close the popup.
        Assert.True(host.Press("Rate.rateNowButton"));
        Assert.True(AppServices.userDataService.rate);
        Assert.Contains("OpenURL market://details?id=com.example.game", output.ToString());
        Assert.DoesNotContain("Rate", host.Showing());
    }

    [Fact]
    public void ConsentIsAskedWhereTheCountryNeedsItAndReachesAdsAndTracking()
    {
        // With the DE country code, the GDPR popup must be the only one shown, and the board must
        // stay empty until it is answered.
        launch("DE");
        Assert.Equal(new[] { "GDPR" }, host.Showing());
        Assert.Empty(host.Board());

        // Granting must reach the saved consent, the tracker and the banner request, and only then
        // may the board hold its single element.
        Assert.True(host.Press("GDPR.okButton"));

        Assert.Equal((int)GdprConsent.Granted, AppServices.userDataService.gdprConsent);
        Assert.Contains("[Tenjin] opted in", output.ToString());
        Assert.Contains("(local-banner, personalized)", output.ToString());
        Assert.Single(host.Board());
    }

    [Fact]
    public void DeclinedConsentKeepsAdsNonPersonalizedAndOptsOutOfTracking()
    {
        launch("DE");

        // Closing the popup without pressing OK must be saved as a denial and carried to both the
        // tracker and the ads.
        host.Press("GDPR.closeButton");

        Assert.Equal((int)GdprConsent.Denied, AppServices.userDataService.gdprConsent);
        Assert.Contains("[Tenjin] opted out", output.ToString());
        Assert.Contains("(local-banner, non-personalized)", output.ToString());
    }

    [Fact]
    public void BannerShowsAtStartAndAnInterstitialOnResume()
    {
        launchAfterTutorial();
        Assert.Contains("[Ads] banner at Bottom loaded", output.ToString());

        // Pausing brings up the main menu, and playing from there is the resume that must show and
        // close an interstitial.
        host.Press("pauseButton");
        host.Press("MainMenu.playButton");

        Assert.Contains("[Ads] interstitial shown and closed", output.ToString());
    }

    [Fact]
    public void PurchasesAreDeclinedAndUnverifiedReceiptsGrantNothing()
    {
        openMenu();

        // The purchase is declined, so no-ads must stay unset and its button must stay visible.
        Assert.True(host.Press("MainMenu.noAdsButton"));
        Assert.Contains("declined", output.ToString());
        Assert.False(AppServices.userDataService.noAds);
        Assert.True(host.find<MainMenuPopup>().noAdsButton.gameObject.activeInHierarchy);

        // A purchase completed with an empty JSON receipt must grant no boost, and must not leave
        // loading on half a second later.
        UnityPurchasing.CompletePurchaseForTest(Application.identifier + ".boost_1", "{}");
        host.Wait(0.5f);
        Assert.Equal(0, contexts.gameState.purchasedBoosts.value);
        Assert.False(contexts.app.isAsyncLoading);
    }

    [Fact]
    public void OnlineOnlyGameShowsTheReachabilityOverlayUntilThePingHostAnswers()
    {
        // Binding to port 0 picks a free port, which is released at once so that nothing answers
        // the game's first requests.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        host.Start(prefsPath, "US", true, "http://127.0.0.1:" + port + "/");
        waitFor(() => host.Showing().Contains("Reachability"));
        Assert.Contains("Reachability", host.Showing());

        using var server = new HttpListener();
        server.Prefixes.Add("http://127.0.0.1:" + port + "/");
        server.Start();
        // The listener answers up to three requests with status 200 on a background task, which
        // leaves the test thread free to play frames.
        Task.Run(() => {
            for (var i = 0; i < 3 && server.IsListening; i++) {
                var context = server.GetContext();
                context.Response.StatusCode = 200;
                context.Response.Close();
            }
        });
        // Five seconds of game time and then waitFor give the game time to try the address again
        // and get its answer.
        host.Wait(5f);
        waitFor(() => !host.Showing().Contains("Reachability"));

        Assert.DoesNotContain("Reachability", host.Showing());
        server.Stop();
    }

    [Fact]
    public void AnErrorShowsTheErrorOverlayAndLoadingShowsTheSpinner()
    {
        launchAfterTutorial();

        // A logged exception must bring up the Error overlay, and the loading flag the
        // AsyncWaiting spinner, within one 0.1 s wait. Clearing the flag must remove the spinner.
        UnityEngine.Debug.LogException(new InvalidOperationException("lost"));
        contexts.app.isAsyncLoading = true;
        host.Wait(0.1f);

        Assert.Contains("Error", host.Showing());
        Assert.Contains("AsyncWaiting", host.Showing());
        contexts.app.isAsyncLoading = false;
        host.Wait(0.1f);
        Assert.DoesNotContain("AsyncWaiting", host.Showing());
    }

    [Fact]
    public void TrackingEventsReachTheFourTrackers()
    {
        // The level is raised to Debug for the launch because the DebugTracker line is checked
        // below. It is put back to Info in finally, so a failing launch still restores it.
        fabl.level = LogLevel.Debug;
        try
        {
            launchAfterTutorial();
        }
        finally
        {
            fabl.level = LogLevel.Info;
        }

        var log = output.ToString();
        // The same round start must appear once in each tracker's form.
        Assert.Contains("DebugTracker: TrackRoundStart", log);
        Assert.Contains("[Tenjin] event round_start", log);
        Assert.Contains("[Facebook] event round_start", log);
        Assert.Contains("[Analytics] round_start", log);
    }
}

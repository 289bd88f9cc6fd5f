/*
 * Drives the in-game HUD from ECS events. Awake creates one listener entity each in the game,
 * game-state and command contexts and registers on them; OnDestroy destroys all three. Round
 * start, pause, resume, continue and give-up show or hide the next-piece preview and pause button.
 * Score and multiplier changes update labels with punch, fade and particle effects. Next-piece
 * events restyle the preview and subscribe to that piece's own score and wildcard changes. Game
 * over after the last continue, or giving up, schedules a restart command 1.55 seconds later.
 */
using DG.Tweening;
using System.Numerics;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;
using UnityEngine.UI;

public class UIOverlayController : MonoBehaviour, IRoundStartedListener, IGamePausedListener, IGamePausedRemovedListener, IGameOverListener,
    IScoreListener, ICommandGameOverGiveUpListener, ICommandGameOverContinueListener, INextPieceListener, ICascadeListener,
    ILifetimeMultiplierListener, IRequestSelectPieceListener, IPieceScoreListener, IWildcardPieceListener
{
    public Button pauseButton;
    public Button restartButton;

    public Sprite pieceSprite;
    public Sprite pieceWildcardSprite;
    public FlexibleText scoreLabel;
    public FlexibleText highscoreLabel;

    public FlexibleText lifetimeMultiplierLabel;
    public FlexibleText moveMultiplierLabel;

    public GameObject starParticleSystem;

    public Transform nextPiece;
    public Image nextPieceSprite;
    public FlexibleText nextPieceScoreLabel;

    /// <summary>
    /// Punch parameters go straight to DOPunchScale; the duration also sets each half of the
    /// label's fade out and back in.
    /// </summary>
    public Vector3 lifetimeMultiplierLabelPunchScale;
    public float lifetimeMultiplierLabelPunchDuration;
    public int lifetimeMultiplierLabelPunchVibrato;
    public float lifetimeMultiplierLabelPunchelasticity;

    public RemovePieceBoostButton removePieceBoostButton;
    public ScoreMultiplierBoostButton scoreMultiplierBoostButton;
    public PieceScoreBoostButton pieceScoreBoostButton;
    public WildcardBoostButton wildcardBoostButton;

    private Contexts _contexts;
    /// <summary>
    /// Kept so each multiplier event can kill the running punch and fade before starting new ones.
    /// </summary>
    private Tweener _lifetimeMultiplierLabelScaleTween;
    private Sequence _lifetimeMultiplierLabelColorTween;
    /// <summary>
    /// The three listener entities created in Awake, destroyed together in OnDestroy.
    /// </summary>
    private Entitas.IEntity[] _listeners;


    /// <summary>
    /// These shortcuts read AppServices on every access rather than caching.
    /// </summary>
    private static UserDataService userDataService { get { return AppServices.userDataService; } }
    private static ConfigService configService { get { return AppServices.configService; } }
    private static AdService adService { get { return AppServices.adService; } }
    private static TrackingService trackingService { get { return AppServices.trackingService; } }

    void Awake()
    {
        _contexts = Contexts.sharedInstance;

        var gameEntity = _contexts.game.CreateEntity();
        gameEntity.AddNextPieceListener(this);

        var gameStateEntity = _contexts.gameState.CreateEntity();
        gameStateEntity.AddRoundStartedListener(this);
        gameStateEntity.AddGamePausedListener(this);
        gameStateEntity.AddGamePausedRemovedListener(this);
        gameStateEntity.AddGameOverListener(this);
        gameStateEntity.AddScoreListener(this);
        gameStateEntity.AddLifetimeMultiplierListener(this);
        gameStateEntity.AddCascadeListener(this);
        gameStateEntity.AddRequestSelectPieceListener(this);

        var commandEntity = _contexts.command.CreateEntity();
        commandEntity.AddCommandGameOverContinueListener(this);
        commandEntity.AddCommandGameOverGiveUpListener(this);
        _listeners = new Entitas.IEntity[] { gameEntity, gameStateEntity, commandEntity };

        // The move multiplier label stays hidden until a cascade of 2 or more shows it.
        moveMultiplierLabel.gameObject.SetActive(false);
        setupButtons();

        // The overlay starts inactive with its HUD hidden; OnRoundStarted reactivates it.
        gameObject.SetActive(false);
        hideUI();

        nextPieceScoreLabel.DisableTheme();

        // Primes the multiplier label with the current value; null is passed because the handler
        // never reads its entity. isRoundStarted is checked inside, so particles spawn only if a
        // round is already running.
        OnLifetimeMultiplier(null, _contexts.gameState.lifetimeMultiplier.value);
    }

    void OnDestroy()
    {
        foreach (var listener in _listeners)
        {
            listener.Destroy();
        }
    }

    public void OnRoundStarted(GameStateEntity entity)
    {
        gameObject.SetActive(true);

        // Before any score component exists, the label shows 0 instead of reading a missing
        // component.
        var score = _contexts.gameState.hasScore ? _contexts.gameState.score.value : 0;
        OnScore(null, score);

        showUI();
    }

    public void OnGamePaused(GameStateEntity entity, bool silent)
    {
        // A silent pause keeps the HUD on screen.
        if (!silent)
        {
            hideUI();
        }
    }

    public void OnGamePausedRemoved(GameStateEntity entity)
    {
        showUI();
    }

    #region GameOver

    public void OnGameOver(GameStateEntity entity)
    {
        // Once no continue remains, or after giving up, gives the game-over presentation 1.55
        // seconds before a restart is commanded. Invoke looks the method up by name, so renaming
        // startNextRound breaks this call silently.
        if (_contexts.gameState.lostCount.value >= configService.gameConfig.continues)
        {
            Invoke("startNextRound", 1.55f);
        }
    }

    void startNextRound()
    {
        // Goes through the command context directly, not the input-action path the restart button
        // uses, so no tracking or interstitial happens here.
        _contexts.command.CreateRestartRound();
    }

    #endregion

    #region Buttons

    void setupButtons()
    {
        // Each boost's OnInfoShow calls HideInfo on all four boost buttons, so opening one info
        // first closes the others.
        pauseButton.onClick.AddListener(onPauseButtonClicked);
        restartButton.onClick.AddListener(onRestartButtonClicked);

        removePieceBoostButton.OnInfoShow += hideAllBoostInfos;
        scoreMultiplierBoostButton.OnInfoShow += hideAllBoostInfos;
        pieceScoreBoostButton.OnInfoShow += hideAllBoostInfos;
        wildcardBoostButton.OnInfoShow += hideAllBoostInfos;

        removePieceBoostButton.OnInfoHidden += showBoostUI;
        scoreMultiplierBoostButton.OnInfoHidden += showBoostUI;
        pieceScoreBoostButton.OnInfoHidden += showBoostUI;
        wildcardBoostButton.OnInfoHidden += showBoostUI;
    }

    void onPauseButtonClicked()
    {
        _contexts.inputAction.CreatePauseGame(false);
    }

    void onRestartButtonClicked()
    {
        // A round that is over is not restarted from here (RestartRoundInputActionSystem refuses
        // it), so nothing is tracked and no ad is shown, e.g. during the countdown after a continue.
        if (_contexts.gameState.isGameOver) return;

        // Tracking runs at once; the restart itself waits for the interstitial's callback.
        trackingService.TrackRoundEnd();
        trackingService.TrackRestart();

        adService.ShowInterstitial(() =>
        {
            _contexts.inputAction.CreateRestartRound();
        });
    }

    private void hideAllBoostInfos()
    {
        removePieceBoostButton.HideInfo();
        pieceScoreBoostButton.HideInfo();
        wildcardBoostButton.HideInfo();
        scoreMultiplierBoostButton.HideInfo();
    }

    private void showBoostUI()
    {
    }

    #endregion

    #region Show and Hide UI

    /// <summary>
    /// Also closes any boost info, so a pause or give-up leaves no info panel open.
    /// </summary>
    void hideUI()
    {
        nextPiece.gameObject.SetActive(false);
        pauseButton.gameObject.SetActive(false);

        hideAllBoostInfos();
    }

    /// <summary>
    /// Boost infos are not reopened; they stay closed after hideUI.
    /// </summary>
    void showUI()
    {
        nextPiece.gameObject.SetActive(true);
        pauseButton.gameObject.SetActive(true);
    }

    #endregion

    #region Score

    public void OnScore(GameStateEntity entity, BigInteger value)
    {
        // BigInteger keeps very large scores exact; the extension turns it into the label's text.
        scoreLabel.text = value.ToBigNumberStringBase10(true);
    }

    #endregion

    #region Lifetime Multiplier

    public void OnLifetimeMultiplier(GameStateEntity entity, int value)
    {
        // The label shows the lifetime multiplier plus active score-multiplier boosts: a
        // multiplier of 3 with 2 boosts reads "x5".
        value += _contexts.gameState.scoreMultiplierBoosts.value;

        lifetimeMultiplierLabel.text = "x" + value;

        // Killing the old punch and resetting scale to 1 stops a new punch from starting on a
        // half-punched label.
        _lifetimeMultiplierLabelScaleTween?.Kill();
        lifetimeMultiplierLabel.transform.localScale = Vector3.one;

        // At a combined value of 0 the label reads "x0" with no punch or fade.
        if (value != 0)
        {
            _lifetimeMultiplierLabelScaleTween = lifetimeMultiplierLabel.transform
                .DOPunchScale(
                    lifetimeMultiplierLabelPunchScale,
                    lifetimeMultiplierLabelPunchDuration,
                    lifetimeMultiplierLabelPunchVibrato,
                    lifetimeMultiplierLabelPunchelasticity)
                .Play();


            _lifetimeMultiplierLabelColorTween?.Kill();

            var color = lifetimeMultiplierLabel.color;

            var colorVisible = color;
            colorVisible.a = 1;

            var colorNotVisible = color;
            colorNotVisible.a = 0;

            lifetimeMultiplierLabel.color = colorVisible;

            // The fade always starts from full opacity, wherever an interrupted fade left the
            // alpha. It goes down to 0 over half the punch duration and back to 1 over the other
            // half: a 0.4 s punch gives 0.2 s each way.
            _lifetimeMultiplierLabelColorTween = DOTween.Sequence()

                .Append(DOTween.To(() => lifetimeMultiplierLabel.color, c => lifetimeMultiplierLabel.color = c, colorNotVisible, lifetimeMultiplierLabelPunchDuration * .5f))
                .Append(DOTween.To(() => lifetimeMultiplierLabel.color, c => lifetimeMultiplierLabel.color = c, colorVisible, lifetimeMultiplierLabelPunchDuration * .5f))
                .Play();
        }

        // Particles only appear during a running round, so the Awake call and pre-round updates
        // stay quiet.
        if (_contexts.gameState.isRoundStarted)
        {
            startParticles();
        }
    }

    private void startParticles()
    {
        // Clones the template at its own pose and tints the clone's particles with the label's
        // current color.
        var fire = Instantiate(starParticleSystem, starParticleSystem.transform.position, starParticleSystem.transform.rotation);
        var fireParticleSystem = fire.GetComponentInChildren<ParticleSystem>();
        var main = fireParticleSystem.main;
        main.startColor = lifetimeMultiplierLabel.color;
        fire.SetActive(transform);
        fireParticleSystem.Play();
    }

    #endregion

    public void OnGameOverContinue(CommandEntity entity)
    {
        showUI();
    }

    /// <summary>
    /// Giving up hides the HUD and schedules the same delayed restart that OnGameOver uses once
    /// continues run out.
    /// </summary>
    public void OnGameOverGiveUp(CommandEntity entity)
    {
        hideUI();
        Invoke("startNextRound", 1.55f);
    }

    public void OnNextPiece(GameEntity entity)
    {
        // The preview follows its piece when a boost raises its score or makes it a wildcard.
        if (!entity.hasWildcardPieceListener || !entity.wildcardPieceListener.value.Contains(this))
        {
            // The Contains check stops this controller subscribing twice when OnPieceScore or
            // OnWildcardPiece call back into this method.
            entity.AddPieceScoreListener(this);
            entity.AddWildcardPieceListener(this);
        }

        // Wildcards use their own sprite in plain white, with no score label.
        if (entity.isWildcardPiece)
        {
            nextPieceSprite.sprite = pieceWildcardSprite;

            var pieceColor = Color.white;

            nextPieceScoreLabel.gameObject.SetActive(false);
            nextPieceSprite.color = pieceColor;
        }
        else
        {
            nextPieceSprite.sprite = pieceSprite;

            // Other pieces take the sprite color and the score text color from the piece's score
            // through the game config.
            var score = entity.pieceScore.value;
            nextPieceScoreLabel.text = PieceView.GetScoreText(score);

            var pieceColor = configService.gameConfig.GetPieceColor(score);

            nextPieceScoreLabel.gameObject.SetActive(true);
            nextPieceSprite.color = pieceColor;
            nextPieceScoreLabel.color = configService.gameConfig.GetScoreColor(score);
        }
    }

    public void OnPieceScore(GameEntity entity, int value)
    {
        // Only the current next piece updates the preview; a piece still subscribed but no longer
        // next is ignored.
        if (entity.isNextPiece) OnNextPiece(entity);
    }

    public void OnWildcardPiece(GameEntity entity)
    {
        if (entity.isNextPiece) OnNextPiece(entity);
    }

    public void OnCascade(GameStateEntity entity, int value)
    {
        // The same 2X threshold that CascadeView uses.
        if (value > 1)
        {
            moveMultiplierLabel.gameObject.SetActive(true);
            moveMultiplierLabel.text = value + "X";
            var oldColor = moveMultiplierLabel.color;
            var actualColor = moveMultiplierLabel.color;
            // The last fade ended transparent, so the label fades back in to full opacity.
            actualColor.a = 1;
            oldColor.a = 0;
            moveMultiplierLabel.color = oldColor;

            // The label fades in and back out over 0.25 s each while its scale grows from 0 to 1
            // over the same 0.5 s; after that it is hidden.
            DOTween.Sequence()
                .Append(DOTween.To(() => moveMultiplierLabel.color, c => moveMultiplierLabel.color = c, actualColor, .25f))
                .Append(DOTween.To(() => moveMultiplierLabel.color, c => moveMultiplierLabel.color = c, oldColor, .25f));

            moveMultiplierLabel.transform.localScale = Vector3.zero;

            moveMultiplierLabel.transform
                .DOScale(Vector3.one, .5f)
                .OnComplete(() =>
                {
                    moveMultiplierLabel.gameObject.SetActive(false);
                });
        }
    }

    public void OnRequestSelectPiece(GameStateEntity entity)
    {
        Debug.Log("RequestSelectPiece");
    }
}

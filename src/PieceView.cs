using DG.Tweening;
using Entitas;
using UnityEngine;

/// <summary>
/// The view of the "Piece" prefab. It follows its piece's cell, number and wildcard state, and plays
/// its landing, merge and removal. Each of these counts in pendingMerge while it plays, so pieces
/// hold still, and the board settles and is resolved only once it is over.
/// </summary>
public class PieceView : UnityView, IPositionXListener, IPositionYListener, IPieceScoreListener,
    IWildcardPieceListener, ILandedListener, IGameDestroyedListener
{
    public SpriteRenderer spriteRenderer;
    public Sprite pieceSprite;
    public Sprite wildcardSprite;
    public FlexibleWorldText scoreLabel;
    public float moveDuration = 0.1f;
    public float landDuration = 0.15f;
    public float mergeDuration = 0.2f;
    public float removeDuration = 0.2f;

    int _x;
    int _y;
    bool _landed;
    bool _pending;
    Vector3 _scale;
    Tween _tween;

    static ConfigService configService { get { return AppServices.configService; } }
    static ThemeService themeService { get { return AppServices.themeService; } }
    static GameStateContext gameState { get { return Contexts.sharedInstance.gameState; } }

    /// <summary>
    /// A piece shows 2 to the power of its score, as ScoreSystem counts it: 3 shows 8, 10 shows 1K.
    /// </summary>
    public static string GetScoreText(int score)
    {
        return System.Numerics.BigInteger.Pow(2, score).ToBigNumberStringBase2(false);
    }

    public override void Awake()
    {
        base.Awake();
        _scale = transform.localScale;
    }

    /// <summary>
    /// Subscribes after every Awake, so the piece colours win over the label's own theme colour.
    /// </summary>
    void Start()
    {
        themeService.OnThemeChanged += applyTheme;
    }

    void OnDestroy()
    {
        themeService.OnThemeChanged -= applyTheme;
    }

    public override void Link(IEntity entity, IContext context)
    {
        var piece = (GameEntity)entity;
        _x = piece.positionX.value;
        _y = piece.positionY.value;
        _landed = piece.isLanded;
        _pending = false;
        scale = _scale;
        position = getPosition(_x, _y);
        updatePiece(piece);

        piece.AddPositionXListener(this);
        piece.AddPositionYListener(this);
        piece.AddPieceScoreListener(this);
        piece.AddWildcardPieceListener(this);
        piece.AddLandedListener(this);
        piece.AddGameDestroyedListener(this);
        base.Link(entity, context);
    }

    /// <summary>
    /// Events from a piece this view no longer shows are ignored, in case that piece outlives it.
    /// </summary>
    public void OnPositionX(GameEntity entity, int value)
    {
        if (entity == _linkedEntity && value != _x)
        {
            _x = value;
            moveTo(entity.isLanded);
        }
    }

    /// <summary>
    /// A landed piece only moves when dropped onto its row or lowered after a merge; both land.
    /// </summary>
    public void OnPositionY(GameEntity entity, int value)
    {
        if (entity == _linkedEntity && value != _y)
        {
            _y = value;
            moveTo(entity.isLanded);
        }
    }

    public void OnLanded(GameEntity entity)
    {
        if (entity == _linkedEntity && !_landed)
        {
            _landed = true;
            moveTo(true);
        }
    }

    public void OnPieceScore(GameEntity entity, int value)
    {
        if (entity == _linkedEntity)
        {
            updatePiece(entity);
        }
    }

    public void OnWildcardPiece(GameEntity entity)
    {
        if (entity == _linkedEntity)
        {
            updatePiece(entity);
        }
    }

    /// <summary>
    /// A piece merged into another slides onto it; any other piece shrinks away. Either way the
    /// view is pooled at the end.
    /// </summary>
    public void OnDestroyed(GameEntity entity)
    {
        if (entity != _linkedEntity)
        {
            return;
        }

        beginPending();

        Tween tween;
        if (entity.hasMergeWith)
        {
            var target = entity.mergeWith.value;
            tween = transform.DOLocalMove(getPosition(target.positionX.value, target.positionY.value), mergeDuration);
        }
        else
        {
            tween = transform.DOScale(Vector3.zero, removeDuration);
        }

        play(tween, () => hide(false));
    }

    void moveTo(bool land)
    {
        var tween = DOTween.Sequence()
            .Append(transform.DOLocalMove(getPosition(_x, _y), moveDuration));

        if (land)
        {
            beginPending();
            tween.Append(transform.DOScale(new Vector3(_scale.x * 1.1f, _scale.y * 0.9f, _scale.z), landDuration * .5f))
                .Append(transform.DOScale(_scale, landDuration * .5f));
        }

        play(tween, null);
    }

    /// <summary>
    /// A new tween replaces the running one; whichever runs to its end gives back the pending
    /// count.
    /// </summary>
    void play(Tween tween, TweenCallback onComplete)
    {
        _tween?.Kill();
        _tween = tween
            .OnComplete(() =>
            {
                endPending();
                onComplete?.Invoke();
            })
            .Play();
    }

    void beginPending()
    {
        // Before the first round there is no count, and nothing waits on it.
        if (!_pending && gameState.hasPendingMerge)
        {
            _pending = true;
            gameState.ReplacePendingMerge(gameState.pendingMerge.value + 1);
        }
    }

    void endPending()
    {
        if (_pending)
        {
            _pending = false;
            // Never below zero, since a round start may have reset the count meanwhile.
            gameState.ReplacePendingMerge(System.Math.Max(0, gameState.pendingMerge.value - 1));
        }
    }

    static Vector3 getPosition(int x, int y)
    {
        return new Vector3(x * configService.gameConfig.piece.x, y * configService.gameConfig.piece.y, 0);
    }

    /// <summary>
    /// Wildcards show no number and are drawn in untinted white, as the next-piece preview does.
    /// </summary>
    void updatePiece(GameEntity piece)
    {
        var wildcard = piece.isWildcardPiece || !piece.hasPieceScore;
        spriteRenderer.sprite = wildcard ? wildcardSprite : pieceSprite;
        scoreLabel.gameObject.SetActive(!wildcard);

        if (wildcard)
        {
            spriteRenderer.color = Color.white;
        }
        else
        {
            var score = piece.pieceScore.value;
            scoreLabel.text = GetScoreText(score);
            spriteRenderer.color = configService.gameConfig.GetPieceColor(score);
            scoreLabel.color = configService.gameConfig.GetScoreColor(score);
        }
    }

    void applyTheme(ITheme theme)
    {
        if (_linkedEntity != null)
        {
            updatePiece(_linkedEntity);
        }
    }
}

/*
 * Moves a column indicator and swaps its sprite at the board's edges, queuing a light haptic pulse
 * on each real move. Visibility is the OR of two flags, so normal play and the tutorial can each
 * show it without hiding the other.
 */
using UnityEngine;

public class ColumnIndicatorView : UnityView
{
    public SpriteRenderer spriteRenderer;
    public Sprite center;
    public Sprite left;
    public Sprite right;

    bool _show;
    bool _showTutorial;

    static ConfigService configService { get { return AppServices.configService; } }
    static TapticFeedbackService tapticFeedbackService { get { return AppServices.tapticFeedbackService; } }


    public override Vector3 position
    {
        get { return base.position; }
        set
        {
            // Equal positions are skipped, so repeated sets neither reswap the sprite nor queue
            // another pulse.
            if (value != position)
            {
                base.position = value;
                updateSprite((int)value.x);

                tapticFeedbackService.QueueImpact(ImpactFeedback.Light);
            }
        }
    }

    /// <summary>
    /// x is position.x truncated to a column index. For a board 7 wide, column 0 gets left, 6 gets
    /// right and 1 to 5 get center; on a board one column wide, left wins.
    /// </summary>
    void updateSprite(int x)
    {
        if (x == 0)
        {
            spriteRenderer.sprite = left;
        }
        else if (x == configService.gameConfig.board.x - 1)
        {
            spriteRenderer.sprite = right;
        }
        else
        {
            spriteRenderer.sprite = center;
        }
    }

    public void Show()
    {
        _show = true;
        updateVisibility();
    }

    public void Hide()
    {
        _show = false;
        updateVisibility();
    }

    public void ShowTutorial()
    {
        _showTutorial = true;
        updateVisibility();
    }

    public void HideTutorial()
    {
        _showTutorial = false;
        updateVisibility();
    }

    void updateVisibility()
    {
        gameObject.SetActive(_showTutorial || _show);
    }
}

/*
 * Turns pointer input over the board into piece commands. While a round with a current piece runs
 * unpaused and not over, Update maps the pointer to a board column. During the tutorial only
 * scripted columns respond; afterwards holding moves the piece, and releasing drops it or picks a
 * piece when selection is pending. Listener entities place the column indicator and start a
 * looping finger hint while tutorial input is awaited.
 */
using System;
using DG.Tweening;
using Entitas;
using UnityEngine;

public class InputController : MonoBehaviour, ICommandMovePieceXListener, IWaitingForUserInputListener {

    public ColumnIndicatorView columnIndicator;
    public Transform tutorialColumnIndicator;
    public Finger finger;
    public int[] tutorialColumns;
    public LayerMask clickableLayer;

    Contexts _contexts;
    Camera _cam;
    /// <summary>
    /// Static, so the tutorial step persists across instances of this component.
    /// </summary>
    internal static int tutorialColumnIndex;
    Sequence _fingerTween;
    GameStateEntity _gameStateListener;
    CommandEntity _commandListener;

    static ConfigService configService { get { return AppServices.configService; } }
    static UserDataService userDataService { get { return AppServices.userDataService; } }
    static TrackingService trackingService { get { return AppServices.trackingService; } }

    void Start() {
        _contexts = Contexts.sharedInstance;
        _cam = Camera.main;

        _gameStateListener = _contexts.gameState.CreateEntity();
        _gameStateListener.AddWaitingForUserInputListener(this);
        _commandListener = _contexts.command.CreateEntity();
        _commandListener.AddCommandMovePieceXListener(this);

        tutorialColumnIndicator.gameObject.SetActive(false);
        finger.gameObject.SetActive(false);
        columnIndicator.Hide();
    }

    /// <summary>
    /// Kill(false) stops the tween without snapping it to its end state.
    /// </summary>
    void OnDestroy() {
        _gameStateListener.Destroy();
        _commandListener.Destroy();
        if (_fingerTween != null) _fingerTween.Kill(false);
    }

    void Update() {

        if (_contexts.gameState.isRoundStarted
            && !_contexts.gameState.isGameOver
            && _contexts.game.isCurrentPiece
            && !_contexts.gameState.hasGamePaused) {

            // Returning here leaves the column indicator as it was instead of hiding it.
            if (!CustomStandaloneInputModule.Current.IsPointerOverLayer(clickableLayer)) {
                return;
            }

            int? posX = getMouseWorldPositionX();

            // Only columns 0 to board.x - 1 count; with board.x 7, column 7 hides the indicator.
            if (posX != null && posX >= 0 && posX < configService.gameConfig.board.x) {
                
                if (!_contexts.gameState.isTutorialComplete) {
                    tutorialInputMode(posX.Value);
                } else {
                    normalInputMode(posX.Value);
                }
            } else {
                columnIndicator.Hide();
            }
        } else {
            columnIndicator.Hide();
        }
    }

    void tutorialInputMode(int posX) {

        // Holding or releasing over any column other than the scripted one does nothing.
        int targetPosX = tutorialColumns[tutorialColumnIndex];

        if (targetPosX == posX) {

            if (Input.GetMouseButton(0)) {

                movePiece(posX);
            }

            if (Input.GetMouseButtonUp(0)) {

                dropPiece(posX);

                tutorialColumnIndicator.gameObject.SetActive(false);
                finger.gameObject.SetActive(false);
                // Each release on the target column uses up one step; after the last, normal input
                // takes over from the next frame.
                tutorialColumnIndex += 1;

                if (tutorialColumnIndex >= tutorialColumns.Length) {
                    _contexts.gameState.isTutorialComplete = true;
                    // No later wait kills the finger loop, so it ends with the tutorial.
                    if (_fingerTween != null) _fingerTween.Kill(false);
                }
            }
        }
    }

    void normalInputMode(int posX) {

        if (Input.GetMouseButton(0)) {

            // Moving is suppressed while a piece selection is pending.
            if (!_contexts.gameState.isRequestSelectPiece) {
                movePiece(posX);
            } 
        }

        if (Input.GetMouseButtonUp(0)) {
            // While a piece selection is pending, a release picks the piece under the pointer.
            if (_contexts.gameState.isRequestSelectPiece) {
                // Using the negated camera z as depth maps the pointer onto the plane z = 0 for a
                // camera at negative z.
                var world = _cam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, -_cam.transform.position.z));
                // Rows use the same half-cell offset as columns: with piece.y 1, world y 2.4 gives
                // 2.9, truncated to row 2.
                _contexts.inputAction.CreateBoostRemoveSelectedPiece(posX, (int)((world.y + 0.5f) / configService.gameConfig.piece.y));
            } else {
                dropPiece(posX);
            }
        }
    }

    void movePiece(int posX) {
        columnIndicator.Show();
        _contexts.inputAction.CreateMovePieceX(posX);
    }

    void dropPiece(int posX) {

        _contexts.inputAction.CreateMovePieceX(posX);
        _contexts.inputAction.CreateDropPiece(_contexts.game.currentPieceEntity.id.value, posX);
        _contexts.gameState.isWaitingForUserInput = false;
        columnIndicator.Hide();
    }

    /// <summary>
    /// Returns null for implausible screen coordinates, points left of the board, or points at or
    /// above board.y. Otherwise it returns a column: with piece.x 1, world x 2.6 gives (2.6 + 0.5)
    /// / 1 = 3.1, column 3. Negatives are rejected first because the int cast truncates toward
    /// zero.
    /// </summary>
    int? getMouseWorldPositionX() {

        Vector3 mousePosition = Input.mousePosition;

        // Sanity check for when mouse is outside window
        if (Math.Abs(mousePosition.x) < 10000 && Math.Abs(mousePosition.y) < 10000) {

            mousePosition.z = -_cam.transform.position.z;
            var world = _cam.ScreenToWorldPoint(mousePosition);

            if (world.x + 0.5f < 0 || world.y + 0.5f >= configService.gameConfig.board.y) {
                return null;
            }

            return (int)((world.x + 0.5f) / configService.gameConfig.piece.x);
        }

        return null;
    }

    public void OnMovePieceX(CommandEntity entity, int positionX) {
        // The column index is scaled by piece width: column 3 with width 2 sits at x 6.
        columnIndicator.position = new Vector3(positionX * configService.gameConfig.piece.x, 0, 0);
    }

    public void OnWaitingForUserInput(GameStateEntity entity) {

        if (!_contexts.gameState.isTutorialComplete) {
            
            Vector3 pos = tutorialColumnIndicator.position;
            pos.x = tutorialColumns[tutorialColumnIndex];
            tutorialColumnIndicator.position = pos;

            tutorialColumnIndicator.gameObject.SetActive(true);
            // Any earlier loop is killed first so repeated waits never stack tweens.
            if (_fingerTween != null) _fingerTween.Kill(false);

            finger.gameObject.SetActive(true);
            finger.Up();
            // The cycle runs 0.3 s, press, 0.3 s, release, 0.7 s, which is 1.3 s in all, repeating
            // forever (-1) until killed.
            _fingerTween = DOTween.Sequence()
                    .AppendInterval(0.3f)
                    .AppendCallback(finger.Down)
                    .AppendInterval(0.3f)
                    .AppendCallback(finger.Up)
                    .AppendInterval(0.7f)
                    .SetLoops(-1, LoopType.Restart)
                    .Play();
        }
    }
}

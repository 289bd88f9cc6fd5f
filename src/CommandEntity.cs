/// <summary>
/// Gives command entities typed access to their components, each addressed by an integer index from
/// CommandComponentsLookup and stored through the Entitas.Entity base methods. Components that
/// carry no set fields are toggled by bool properties, which attach a pooled instance or, if the
/// pool is empty, one static instance that all entities share. Components with fields get a typed
/// getter, a has-check, and Add, Replace and Remove methods that fill a new instance from
/// CreateComponent before attaching it. Listener components hold a List of callback interfaces, and
/// their single-listener overloads edit that list and then pass it back through Replace.
/// </summary>
public sealed class CommandEntity : Entitas.Entity {

    /// <summary>
    /// Fallback instance for isBoostPieceScore, used only when the component pool has nothing to
    /// reuse. The setter assigns no fields to it, so this one object can be attached to any number
    /// of entities at once.
    /// </summary>
    static readonly BoostPieceScoreComponent boostPieceScoreComponent = new BoostPieceScoreComponent();
    /// <summary>
    /// Reading reports whether the component is attached. Writing true attaches one and writing
    /// false detaches it, so callers treat this component as a yes/no mark rather than as data.
    /// </summary>
    public bool isBoostPieceScore {
        get { return HasComponent(CommandComponentsLookup.BoostPieceScore); }
        set {
            // Writing the value the entity already has does nothing. Without this check, setting
            // true twice would call AddComponent on an index that is already filled, and setting
            // false twice would call RemoveComponent on an empty one.
            if (value != isBoostPieceScore) {
                var index = CommandComponentsLookup.BoostPieceScore;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // A pooled instance is taken first. Only when Count is 0 does the static
                    // instance above get attached instead, so no new object is allocated on this
                    // path.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : boostPieceScoreComponent;

                    AddComponent(index, component);
                } else {
                    // Detaching goes through the base RemoveComponent with the same index the
                    // getter checks, so the next read of isBoostPieceScore returns false.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for isBoostRemovePiece, picked under the same empty-pool rule as the other
    /// toggles.
    /// </summary>
    static readonly BoostRemovePieceComponent boostRemovePieceComponent = new BoostRemovePieceComponent();
    public bool isBoostRemovePiece {
        get { return HasComponent(CommandComponentsLookup.BoostRemovePiece); }
        set {
            // Same guard as isBoostPieceScore: only a real change from false to true, or from true
            // to false, reaches AddComponent or RemoveComponent.
            if (value != isBoostRemovePiece) {
                var index = CommandComponentsLookup.BoostRemovePiece;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : boostRemovePieceComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Casts whatever is stored at the BoostRemoveSelectedPiece index. Check
    /// hasBoostRemoveSelectedPiece first, because this getter does no presence check of its own.
    /// </summary>
    public BoostRemoveSelectedPieceComponent boostRemoveSelectedPiece { get { return (BoostRemoveSelectedPieceComponent)GetComponent(CommandComponentsLookup.BoostRemoveSelectedPiece); } }
    public bool hasBoostRemoveSelectedPiece { get { return HasComponent(CommandComponentsLookup.BoostRemoveSelectedPiece); } }

    public void AddBoostRemoveSelectedPiece(int newX, int newY) {
        var index = CommandComponentsLookup.BoostRemoveSelectedPiece;
        // CreateComponent supplies an instance for this index. Both coordinates are written before
        // AddComponent, so the component is fully set up when the entity takes it.
        var component = CreateComponent<BoostRemoveSelectedPieceComponent>(index);
        component.x = newX;
        component.y = newY;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a new component rather than changing the attached one in place, then hands it to
    /// ReplaceComponent. Code holding the previous instance keeps its old x and y.
    /// </summary>
    public void ReplaceBoostRemoveSelectedPiece(int newX, int newY) {
        var index = CommandComponentsLookup.BoostRemoveSelectedPiece;
        var component = CreateComponent<BoostRemoveSelectedPieceComponent>(index);
        component.x = newX;
        component.y = newY;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops the selected-cell coordinates entirely. Reading boostRemoveSelectedPiece afterwards
    /// still casts whatever the index holds, so check the has-property first.
    /// </summary>
    public void RemoveBoostRemoveSelectedPiece() {
        RemoveComponent(CommandComponentsLookup.BoostRemoveSelectedPiece);
    }

    /// <summary>
    /// Static fallback instance for isBoostScoreMultiplier.
    /// </summary>
    static readonly BoostScoreMultiplierComponent boostScoreMultiplierComponent = new BoostScoreMultiplierComponent();
    public bool isBoostScoreMultiplier {
        get { return HasComponent(CommandComponentsLookup.BoostScoreMultiplier); }
        set {
            // Unchanged values are ignored here as in the other toggles, so repeated writes of
            // true or false are harmless.
            if (value != isBoostScoreMultiplier) {
                var index = CommandComponentsLookup.BoostScoreMultiplier;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : boostScoreMultiplierComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Static fallback instance for isBoostWildcard, shared across entities like the other toggle
    /// instances.
    /// </summary>
    static readonly BoostWildcardComponent boostWildcardComponent = new BoostWildcardComponent();
    public bool isBoostWildcard {
        get { return HasComponent(CommandComponentsLookup.BoostWildcard); }
        set {
            if (value != isBoostWildcard) {
                var index = CommandComponentsLookup.BoostWildcard;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : boostWildcardComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Static fallback instance for isCleanupPreviousRound.
    /// </summary>
    static readonly CleanupPreviousRoundComponent cleanupPreviousRoundComponent = new CleanupPreviousRoundComponent();
    public bool isCleanupPreviousRound {
        get { return HasComponent(CommandComponentsLookup.CleanupPreviousRound); }
        set {
            // Only a change of state reaches AddComponent or RemoveComponent.
            if (value != isCleanupPreviousRound) {
                var index = CommandComponentsLookup.CleanupPreviousRound;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : cleanupPreviousRoundComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Static fallback instance for isCommand. Because every other toggle follows this pattern, an
    /// entity may carry this mark together with any of them.
    /// </summary>
    static readonly CommandComponent commandComponent = new CommandComponent();
    public bool isCommand {
        get { return HasComponent(CommandComponentsLookup.Command); }
        set {
            // For example, writing true on an entity without the component, with an empty pool,
            // attaches commandComponent. Writing true again is then skipped.
            if (value != isCommand) {
                var index = CommandComponentsLookup.Command;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : commandComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Typed view of the listener component. Its value is the live List the entity holds, not a
    /// copy.
    /// </summary>
    public CommandDropPieceListenerComponent commandDropPieceListener { get { return (CommandDropPieceListenerComponent)GetComponent(CommandComponentsLookup.CommandDropPieceListener); } }
    public bool hasCommandDropPieceListener { get { return HasComponent(CommandComponentsLookup.CommandDropPieceListener); } }

    /// <summary>
    /// Stores the caller's List by reference. Later changes made through that list object are
    /// visible through commandDropPieceListener.value.
    /// </summary>
    public void AddCommandDropPieceListener(System.Collections.Generic.List<ICommandDropPieceListener> newValue) {
        var index = CommandComponentsLookup.CommandDropPieceListener;
        var component = CreateComponent<CommandDropPieceListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Wraps the given list in a new component and passes it to ReplaceComponent, even when the
    /// list is the same object already stored.
    /// </summary>
    public void ReplaceCommandDropPieceListener(System.Collections.Generic.List<ICommandDropPieceListener> newValue) {
        var index = CommandComponentsLookup.CommandDropPieceListener;
        var component = CreateComponent<CommandDropPieceListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the component together with its whole list, dropping every registered listener at
    /// once.
    /// </summary>
    public void RemoveCommandDropPieceListener() {
        RemoveComponent(CommandComponentsLookup.CommandDropPieceListener);
    }

    /// <summary>
    /// Adds one listener, creating the list only when the component is not present yet.
    /// </summary>
    public void AddCommandDropPieceListener(ICommandDropPieceListener value) {
        // When the component exists, its current list is reused and changed in place, so earlier
        // listeners are kept.
        var listeners = hasCommandDropPieceListener
            ? commandDropPieceListener.value
            : new System.Collections.Generic.List<ICommandDropPieceListener>();
        // List.Add does not reject duplicates. Registering the same listener twice stores it
        // twice.
        listeners.Add(value);
        // Replace is called in both cases, for the first listener and for later ones, so each
        // addition goes through the same replace step.
        ReplaceCommandDropPieceListener(listeners);
    }

    /// <summary>
    /// Requires the component to be present, because commandDropPieceListener.value is read without
    /// a has-check.
    /// </summary>
    public void RemoveCommandDropPieceListener(ICommandDropPieceListener value, bool removeComponentWhenEmpty = true) {
        var listeners = commandDropPieceListener.value;
        // List.Remove drops only the first match. For example, with [a, a], removing a leaves [a],
        // Count is 1, and the component stays.
        listeners.Remove(value);
        // If the list ends up empty and removeComponentWhenEmpty is true, the whole component is
        // removed. With false, an empty list is stored through Replace instead.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveCommandDropPieceListener();
        } else {
            // This branch also runs when the value was not in the list, so a failed removal still
            // replaces the component with the unchanged list.
            ReplaceCommandDropPieceListener(listeners);
        }
    }

    /// <summary>
    /// Game-over-continue listeners follow the same pattern as the drop-piece listener members
    /// above.
    /// </summary>
    public CommandGameOverContinueListenerComponent commandGameOverContinueListener { get { return (CommandGameOverContinueListenerComponent)GetComponent(CommandComponentsLookup.CommandGameOverContinueListener); } }
    public bool hasCommandGameOverContinueListener { get { return HasComponent(CommandComponentsLookup.CommandGameOverContinueListener); } }

    public void AddCommandGameOverContinueListener(System.Collections.Generic.List<ICommandGameOverContinueListener> newValue) {
        var index = CommandComponentsLookup.CommandGameOverContinueListener;
        var component = CreateComponent<CommandGameOverContinueListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCommandGameOverContinueListener(System.Collections.Generic.List<ICommandGameOverContinueListener> newValue) {
        var index = CommandComponentsLookup.CommandGameOverContinueListener;
        var component = CreateComponent<CommandGameOverContinueListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCommandGameOverContinueListener() {
        RemoveComponent(CommandComponentsLookup.CommandGameOverContinueListener);
    }

    /// <summary>
    /// Reuses the stored list when present, appends without checking for duplicates, then replaces.
    /// </summary>
    public void AddCommandGameOverContinueListener(ICommandGameOverContinueListener value) {
        var listeners = hasCommandGameOverContinueListener
            ? commandGameOverContinueListener.value
            : new System.Collections.Generic.List<ICommandGameOverContinueListener>();
        listeners.Add(value);
        ReplaceCommandGameOverContinueListener(listeners);
    }

    /// <summary>
    /// Requires the component to exist. An emptied list removes it unless removeComponentWhenEmpty
    /// is false.
    /// </summary>
    public void RemoveCommandGameOverContinueListener(ICommandGameOverContinueListener value, bool removeComponentWhenEmpty = true) {
        var listeners = commandGameOverContinueListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveCommandGameOverContinueListener();
        } else {
            ReplaceCommandGameOverContinueListener(listeners);
        }
    }

    /// <summary>
    /// Give-up listeners use the same list-in-component pattern as the other listener components.
    /// </summary>
    public CommandGameOverGiveUpListenerComponent commandGameOverGiveUpListener { get { return (CommandGameOverGiveUpListenerComponent)GetComponent(CommandComponentsLookup.CommandGameOverGiveUpListener); } }
    public bool hasCommandGameOverGiveUpListener { get { return HasComponent(CommandComponentsLookup.CommandGameOverGiveUpListener); } }

    public void AddCommandGameOverGiveUpListener(System.Collections.Generic.List<ICommandGameOverGiveUpListener> newValue) {
        var index = CommandComponentsLookup.CommandGameOverGiveUpListener;
        var component = CreateComponent<CommandGameOverGiveUpListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCommandGameOverGiveUpListener(System.Collections.Generic.List<ICommandGameOverGiveUpListener> newValue) {
        var index = CommandComponentsLookup.CommandGameOverGiveUpListener;
        var component = CreateComponent<CommandGameOverGiveUpListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCommandGameOverGiveUpListener() {
        RemoveComponent(CommandComponentsLookup.CommandGameOverGiveUpListener);
    }

    /// <summary>
    /// The first call creates the list. Later calls append to the same list object.
    /// </summary>
    public void AddCommandGameOverGiveUpListener(ICommandGameOverGiveUpListener value) {
        var listeners = hasCommandGameOverGiveUpListener
            ? commandGameOverGiveUpListener.value
            : new System.Collections.Generic.List<ICommandGameOverGiveUpListener>();
        listeners.Add(value);
        ReplaceCommandGameOverGiveUpListener(listeners);
    }

    /// <summary>
    /// Only the first occurrence of value is removed. Removal of the component happens only on an
    /// empty list with the flag left at true.
    /// </summary>
    public void RemoveCommandGameOverGiveUpListener(ICommandGameOverGiveUpListener value, bool removeComponentWhenEmpty = true) {
        var listeners = commandGameOverGiveUpListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveCommandGameOverGiveUpListener();
        } else {
            ReplaceCommandGameOverGiveUpListener(listeners);
        }
    }

    /// <summary>
    /// Listener list for horizontal-move commands, managed like the other listener components.
    /// </summary>
    public CommandMovePieceXListenerComponent commandMovePieceXListener { get { return (CommandMovePieceXListenerComponent)GetComponent(CommandComponentsLookup.CommandMovePieceXListener); } }
    public bool hasCommandMovePieceXListener { get { return HasComponent(CommandComponentsLookup.CommandMovePieceXListener); } }

    public void AddCommandMovePieceXListener(System.Collections.Generic.List<ICommandMovePieceXListener> newValue) {
        var index = CommandComponentsLookup.CommandMovePieceXListener;
        var component = CreateComponent<CommandMovePieceXListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCommandMovePieceXListener(System.Collections.Generic.List<ICommandMovePieceXListener> newValue) {
        var index = CommandComponentsLookup.CommandMovePieceXListener;
        var component = CreateComponent<CommandMovePieceXListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCommandMovePieceXListener() {
        RemoveComponent(CommandComponentsLookup.CommandMovePieceXListener);
    }

    /// <summary>
    /// Appends to the existing list, or to a new one, and then always goes through
    /// ReplaceCommandMovePieceXListener.
    /// </summary>
    public void AddCommandMovePieceXListener(ICommandMovePieceXListener value) {
        var listeners = hasCommandMovePieceXListener
            ? commandMovePieceXListener.value
            : new System.Collections.Generic.List<ICommandMovePieceXListener>();
        listeners.Add(value);
        ReplaceCommandMovePieceXListener(listeners);
    }

    /// <summary>
    /// Reads the list without a has-check, so the component must already be attached.
    /// </summary>
    public void RemoveCommandMovePieceXListener(ICommandMovePieceXListener value, bool removeComponentWhenEmpty = true) {
        var listeners = commandMovePieceXListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveCommandMovePieceXListener();
        } else {
            ReplaceCommandMovePieceXListener(listeners);
        }
    }

    /// <summary>
    /// Drop command data: the piece id and the horizontal position, written together by
    /// AddDropPiece and ReplaceDropPiece.
    /// </summary>
    public DropPieceComponent dropPiece { get { return (DropPieceComponent)GetComponent(CommandComponentsLookup.DropPiece); } }
    public bool hasDropPiece { get { return HasComponent(CommandComponentsLookup.DropPiece); } }

    /// <summary>
    /// Both fields are filled before AddComponent, so the attached component never has only one of
    /// the two values set.
    /// </summary>
    public void AddDropPiece(int newCurrentPieceId, int newPositionX) {
        var index = CommandComponentsLookup.DropPiece;
        var component = CreateComponent<DropPieceComponent>(index);
        component.currentPieceId = newCurrentPieceId;
        component.positionX = newPositionX;
        AddComponent(index, component);
    }

    /// <summary>
    /// Both values are required here, so changing only positionX still needs the current
    /// currentPieceId passed back in.
    /// </summary>
    public void ReplaceDropPiece(int newCurrentPieceId, int newPositionX) {
        var index = CommandComponentsLookup.DropPiece;
        var component = CreateComponent<DropPieceComponent>(index);
        component.currentPieceId = newCurrentPieceId;
        component.positionX = newPositionX;
        ReplaceComponent(index, component);
    }

    public void RemoveDropPiece() {
        RemoveComponent(CommandComponentsLookup.DropPiece);
    }

    /// <summary>
    /// Static fallback instance for isGameOverContinue.
    /// </summary>
    static readonly GameOverContinueComponent gameOverContinueComponent = new GameOverContinueComponent();
    public bool isGameOverContinue {
        get { return HasComponent(CommandComponentsLookup.GameOverContinue); }
        set {
            // Same change-only guard as the other toggles.
            if (value != isGameOverContinue) {
                var index = CommandComponentsLookup.GameOverContinue;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : gameOverContinueComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Static fallback instance for isGameOverGiveUp.
    /// </summary>
    static readonly GameOverGiveUpComponent gameOverGiveUpComponent = new GameOverGiveUpComponent();
    public bool isGameOverGiveUp {
        get { return HasComponent(CommandComponentsLookup.GameOverGiveUp); }
        set {
            // An entity can hold both isGameOverContinue and isGameOverGiveUp at once. Nothing in
            // this setter clears the other one.
            if (value != isGameOverGiveUp) {
                var index = CommandComponentsLookup.GameOverGiveUp;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : gameOverGiveUpComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Horizontal-move command data holding one positionX value.
    /// </summary>
    public MovePieceXComponent movePieceX { get { return (MovePieceXComponent)GetComponent(CommandComponentsLookup.MovePieceX); } }
    public bool hasMovePieceX { get { return HasComponent(CommandComponentsLookup.MovePieceX); } }

    public void AddMovePieceX(int newPositionX) {
        var index = CommandComponentsLookup.MovePieceX;
        var component = CreateComponent<MovePieceXComponent>(index);
        component.positionX = newPositionX;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the component with a new instance holding the new position, rather than changing
    /// the old instance.
    /// </summary>
    public void ReplaceMovePieceX(int newPositionX) {
        var index = CommandComponentsLookup.MovePieceX;
        var component = CreateComponent<MovePieceXComponent>(index);
        component.positionX = newPositionX;
        ReplaceComponent(index, component);
    }

    public void RemoveMovePieceX() {
        RemoveComponent(CommandComponentsLookup.MovePieceX);
    }

    /// <summary>
    /// Pause command data: its only field is the silent bool.
    /// </summary>
    public PauseGameComponent pauseGame { get { return (PauseGameComponent)GetComponent(CommandComponentsLookup.PauseGame); } }
    public bool hasPauseGame { get { return HasComponent(CommandComponentsLookup.PauseGame); } }

    /// <summary>
    /// silent is written before the component is attached. Replacing it later gives the entity a
    /// new instance with the new value.
    /// </summary>
    public void AddPauseGame(bool newSilent) {
        var index = CommandComponentsLookup.PauseGame;
        var component = CreateComponent<PauseGameComponent>(index);
        component.silent = newSilent;
        AddComponent(index, component);
    }

    public void ReplacePauseGame(bool newSilent) {
        var index = CommandComponentsLookup.PauseGame;
        var component = CreateComponent<PauseGameComponent>(index);
        component.silent = newSilent;
        ReplaceComponent(index, component);
    }

    public void RemovePauseGame() {
        RemoveComponent(CommandComponentsLookup.PauseGame);
    }

    /// <summary>
    /// Static fallback instance for isProcessed.
    /// </summary>
    static readonly ProcessedComponent processedComponent = new ProcessedComponent();
    public bool isProcessed {
        get { return HasComponent(CommandComponentsLookup.Processed); }
        set {
            // Writing false on an entity that never had the component is skipped by this check.
            if (value != isProcessed) {
                var index = CommandComponentsLookup.Processed;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : processedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Static fallback instance for isResolveBoard.
    /// </summary>
    static readonly ResolveBoardComponent resolveBoardComponent = new ResolveBoardComponent();
    public bool isResolveBoard {
        get { return HasComponent(CommandComponentsLookup.ResolveBoard); }
        set {
            if (value != isResolveBoard) {
                var index = CommandComponentsLookup.ResolveBoard;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : resolveBoardComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Static fallback instance for isRestartRound.
    /// </summary>
    static readonly RestartRoundComponent restartRoundComponent = new RestartRoundComponent();
    public bool isRestartRound {
        get { return HasComponent(CommandComponentsLookup.RestartRound); }
        set {
            if (value != isRestartRound) {
                var index = CommandComponentsLookup.RestartRound;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : restartRoundComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Static fallback instance for isResumeGame.
    /// </summary>
    static readonly ResumeGameComponent resumeGameComponent = new ResumeGameComponent();
    public bool isResumeGame {
        get { return HasComponent(CommandComponentsLookup.ResumeGame); }
        set {
            if (value != isResumeGame) {
                var index = CommandComponentsLookup.ResumeGame;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : resumeGameComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Static fallback instance for isStartRound.
    /// </summary>
    static readonly StartRoundComponent startRoundComponent = new StartRoundComponent();
    public bool isStartRound {
        get { return HasComponent(CommandComponentsLookup.StartRound); }
        set {
            // As in every toggle here, a real change to true attaches a pooled or shared instance,
            // and a real change to false removes it.
            if (value != isStartRound) {
                var index = CommandComponentsLookup.StartRound;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : startRoundComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

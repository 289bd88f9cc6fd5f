/*
 * Keeps the game's one-of-a-kind state as components in an Entitas context, with each such
 * component sitting alone on its own entity that is found again through a matcher group. Marker
 * components carry no data and appear as bool properties. Their setter creates or destroys that
 * entity, so the entity's presence is the value. Data components get an entity getter, a component
 * getter, a has check, and Set, Replace and Remove methods. Set refuses a second holder, Replace
 * updates in place or falls back to Set, and Remove destroys the holder. Callers must check the
 * has property, or write through Replace, before reading a component getter, because those
 * dereference the entity without a null check.
 */
using Entitas;

/// <summary>
/// GameState context; every unique component is reached here through its single entity.
/// </summary>
public sealed class GameStateContext : Entitas.Context<GameStateEntity> {

    /// <summary>
    /// The component count and the name and type tables come from GameStateComponentsLookup, so the
    /// indices the GameStateMatcher entries use line up with this context. The 0 is the creation
    /// index the first entity starts from. The SafeAERC factory gives each entity a reference
    /// counter that records which owners retain it, so a release by an object that never retained
    /// the entity raises an error.
    /// </summary>
    public GameStateContext() : base(GameStateComponentsLookup.TotalComponents,
              0,
              new Entitas.ContextInfo(
                  "GameState",
                  GameStateComponentsLookup.componentNames,
                  GameStateComponentsLookup.componentTypes
              ),
              entity => new Entitas.SafeAERC(entity)) {
    }

    /// <summary>
    /// GetGroup returns the context's cached group for this matcher, so repeated reads do not
    /// rebuild it. GetSingleEntity then returns null when no entity has the marker and throws when
    /// more than one does. That is why every writer in this class checks presence before creating a
    /// holder.
    /// </summary>
    public GameStateEntity blockPieceScoreBoostEntity { get { return GetGroup(GameStateMatcher.BlockPieceScoreBoost).GetSingleEntity(); } }

    /// <summary>
    /// The flag has no stored true or false; reading it runs the group lookup and reports whether a
    /// holder entity exists.
    /// </summary>
    public bool isBlockPieceScoreBoost {
        get { return blockPieceScoreBoostEntity != null; }
        set {
            var entity = blockPieceScoreBoostEntity;
            // The setter acts only when the requested value differs from the current presence.
            // With no entity, assigning true gives true != false, so one entity is created.
            // Assigning true again gives true != true, so nothing happens and the group keeps one
            // entity. Assigning false with no entity is also a no-op, so Destroy is never reached
            // on null.
            if (value != (entity != null)) {
                if (value) {
                    // CreateEntity hands back an empty entity from the context, and setting its
                    // marker is what puts it into the group, so the next read of
                    // blockPieceScoreBoostEntity finds it.
                    CreateEntity().isBlockPieceScoreBoost = true;
                } else {
                    // The whole entity is destroyed rather than the marker removed, so any other
                    // component placed on this entity would go with it; these holders should carry
                    // only their one marker.
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// The getter re-queries the group on every access, which is why the setter below reads it once
    /// into a local and reuses that value for both the test and the Destroy call.
    /// </summary>
    public GameStateEntity blockRemovePieceBoostEntity { get { return GetGroup(GameStateMatcher.BlockRemovePieceBoost).GetSingleEntity(); } }

    /// <summary>
    /// Reading returns false both before the marker was ever set and after it was cleared, since
    /// clearing destroys the entity rather than leaving a false value on it.
    /// </summary>
    public bool isBlockRemovePieceBoost {
        get { return blockRemovePieceBoostEntity != null; }
        set {
            var entity = blockRemovePieceBoostEntity;
            if (value != (entity != null)) {
                if (value) {
                    // The new entity holds only this marker, so clearing it later and destroying
                    // the entity removes nothing else.
                    CreateEntity().isBlockRemovePieceBoost = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Returns null rather than throwing when the score-multiplier boost marker is absent, so a
    /// plain null test is enough here.
    /// </summary>
    public GameStateEntity blockScoreMultiplierBoostEntity { get { return GetGroup(GameStateMatcher.BlockScoreMultiplierBoost).GetSingleEntity(); } }

    /// <summary>
    /// Setting true, then false, then true leaves a different entity each time the marker returns.
    /// A reference kept from the first holder points at a destroyed entity and must not be reused.
    /// </summary>
    public bool isBlockScoreMultiplierBoost {
        get { return blockScoreMultiplierBoostEntity != null; }
        set {
            var entity = blockScoreMultiplierBoostEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isBlockScoreMultiplierBoost = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Like the other markers, the wildcard boost holder is never cached in a field; each access
    /// finds it through this context's group.
    /// </summary>
    public GameStateEntity blockWildcardBoostEntity { get { return GetGroup(GameStateMatcher.BlockWildcardBoost).GetSingleEntity(); } }

    public bool isBlockWildcardBoost {
        get { return blockWildcardBoostEntity != null; }
        set {
            var entity = blockWildcardBoostEntity;
            // Writing the same value twice in one frame costs two group lookups but changes state
            // at most once.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isBlockWildcardBoost = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Entity carrying the single CascadeComponent, or null before SetCascade or ReplaceCascade has
    /// run and again after RemoveCascade.
    /// </summary>
    public GameStateEntity cascadeEntity { get { return GetGroup(GameStateMatcher.Cascade).GetSingleEntity(); } }
    /// <summary>
    /// Reads the component straight off cascadeEntity, so with no holder this throws
    /// NullReferenceException; guard it with hasCascade or write first through ReplaceCascade.
    /// </summary>
    public CascadeComponent cascade { get { return cascadeEntity.cascade; } }
    /// <summary>
    /// True exactly when the group holds a holder. It runs the lookup itself, so checking
    /// hasCascade and then reading cascade queries the group twice.
    /// </summary>
    public bool hasCascade { get { return cascadeEntity != null; } }

    /// <summary>
    /// Creates the one Cascade holder and returns it. If a holder already exists it throws
    /// EntitasException, whose second message points the caller to a presence check or
    /// ReplaceCascade.
    /// </summary>
    public GameStateEntity SetCascade(int newValue) {
        // The duplicate check runs before CreateEntity, so a failed call leaves no empty entity
        // behind in the context.
        if (hasCascade) {
            throw new Entitas.EntitasException("Could not set Cascade!\n" + this + " already has an entity with CascadeComponent!",
                "You should check if the context already has a cascadeEntity before setting it or use context.ReplaceCascade().");
        }
        // The entity joins the Cascade group only when AddCascade adds the component on the next
        // line; until then, cascadeEntity would still read null.
        var entity = CreateEntity();
        entity.AddCascade(newValue);
        return entity;
    }

    /// <summary>
    /// Works as an upsert. With no holder it falls back to SetCascade, whose duplicate check cannot
    /// fire because the lookup just returned null; otherwise it replaces the component on the
    /// existing entity. Example: ReplaceCascade(3) on an empty context creates the holder, and a
    /// following ReplaceCascade(4) changes that same entity to 4.
    /// </summary>
    public void ReplaceCascade(int newValue) {
        var entity = cascadeEntity;
        if (entity == null) {
            entity = SetCascade(newValue);
        } else {
            // Replacing keeps the same entity, so a reference obtained earlier from cascadeEntity
            // still points at the live holder after the update.
            entity.ReplaceCascade(newValue);
        }
    }

    /// <summary>
    /// Destroys the holder outright. With no Cascade entity present this dereferences null and
    /// throws NullReferenceException, so check hasCascade when absence is possible.
    /// </summary>
    public void RemoveCascade() {
        cascadeEntity.Destroy();
    }

    public GameStateEntity checkGameOverEntity { get { return GetGroup(GameStateMatcher.CheckGameOver).GetSingleEntity(); } }

    /// <summary>
    /// This marker and isGameOver below live on separate entities, so setting or clearing one never
    /// changes the other.
    /// </summary>
    public bool isCheckGameOver {
        get { return checkGameOverEntity != null; }
        set {
            var entity = checkGameOverEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isCheckGameOver = true;
                } else {
                    // After clearing, any reference obtained earlier from checkGameOverEntity
                    // points at a destroyed entity.
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity gameOverEntity { get { return GetGroup(GameStateMatcher.GameOver).GetSingleEntity(); } }

    /// <summary>
    /// Setting this true twice in the same step still leaves a single holder, because the setter
    /// compares against presence first.
    /// </summary>
    public bool isGameOver {
        get { return gameOverEntity != null; }
        set {
            var entity = gameOverEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isGameOver = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity gamePausedEntity { get { return GetGroup(GameStateMatcher.GamePaused).GetSingleEntity(); } }
    /// <summary>
    /// Like the other component getters, this throws NullReferenceException when no GamePaused
    /// holder exists; hasGamePaused guards it.
    /// </summary>
    public GamePausedComponent gamePaused { get { return gamePausedEntity.gamePaused; } }
    public bool hasGamePaused { get { return gamePausedEntity != null; } }

    /// <summary>
    /// Stores the one bool it receives in a new GamePaused component and returns the holder; it
    /// throws if a holder exists, as the other Set methods do.
    /// </summary>
    public GameStateEntity SetGamePaused(bool newSilent) {
        if (hasGamePaused) {
            throw new Entitas.EntitasException("Could not set GamePaused!\n" + this + " already has an entity with GamePausedComponent!",
                "You should check if the context already has a gamePausedEntity before setting it or use context.ReplaceGamePaused().");
        }
        var entity = CreateEntity();
        entity.AddGamePaused(newSilent);
        return entity;
    }

    /// <summary>
    /// Passing the bool already stored still goes through entity.ReplaceGamePaused, because nothing
    /// here compares the old and new values.
    /// </summary>
    public void ReplaceGamePaused(bool newSilent) {
        var entity = gamePausedEntity;
        if (entity == null) {
            entity = SetGamePaused(newSilent);
        } else {
            entity.ReplaceGamePaused(newSilent);
        }
    }

    public void RemoveGamePaused() {
        // Afterwards hasGamePaused reads false, and a second call without a new holder throws
        // NullReferenceException.
        gamePausedEntity.Destroy();
    }

    public GameStateEntity highscoreEntity { get { return GetGroup(GameStateMatcher.Highscore).GetSingleEntity(); } }
    public HighscoreComponent highscore { get { return highscoreEntity.highscore; } }
    public bool hasHighscore { get { return highscoreEntity != null; } }

    /// <summary>
    /// The value is a System.Numerics.BigInteger, which has no fixed upper bound, so very large
    /// scores cannot wrap around the way an int would.
    /// </summary>
    public GameStateEntity SetHighscore(System.Numerics.BigInteger newValue) {
        if (hasHighscore) {
            throw new Entitas.EntitasException("Could not set Highscore!\n" + this + " already has an entity with HighscoreComponent!",
                "You should check if the context already has a highscoreEntity before setting it or use context.ReplaceHighscore().");
        }
        var entity = CreateEntity();
        entity.AddHighscore(newValue);
        return entity;
    }

    /// <summary>
    /// The new value is written without comparing it to the stored one: replacing 10 with 5 stores
    /// 5. Any rule about keeping the larger value has to be applied by the caller before calling
    /// this.
    /// </summary>
    public void ReplaceHighscore(System.Numerics.BigInteger newValue) {
        var entity = highscoreEntity;
        if (entity == null) {
            entity = SetHighscore(newValue);
        } else {
            entity.ReplaceHighscore(newValue);
        }
    }

    public void RemoveHighscore() {
        // Destroys the Highscore holder; reads of highscore after this throw until SetHighscore or
        // ReplaceHighscore runs again.
        highscoreEntity.Destroy();
    }

    public GameStateEntity levelUpTimeIntervalEntity { get { return GetGroup(GameStateMatcher.LevelUpTimeInterval).GetSingleEntity(); } }
    public LevelUpTimeIntervalComponent levelUpTimeInterval { get { return levelUpTimeIntervalEntity.levelUpTimeInterval; } }
    public bool hasLevelUpTimeInterval { get { return levelUpTimeIntervalEntity != null; } }

    /// <summary>
    /// Accepts any int, including zero and negatives; no range is checked before
    /// AddLevelUpTimeInterval.
    /// </summary>
    public GameStateEntity SetLevelUpTimeInterval(int newValue) {
        if (hasLevelUpTimeInterval) {
            throw new Entitas.EntitasException("Could not set LevelUpTimeInterval!\n" + this + " already has an entity with LevelUpTimeIntervalComponent!",
                "You should check if the context already has a levelUpTimeIntervalEntity before setting it or use context.ReplaceLevelUpTimeInterval().");
        }
        var entity = CreateEntity();
        entity.AddLevelUpTimeInterval(newValue);
        return entity;
    }

    /// <summary>
    /// Use this when the holder may already exist; calling SetLevelUpTimeInterval a second time
    /// would throw instead.
    /// </summary>
    public void ReplaceLevelUpTimeInterval(int newValue) {
        var entity = levelUpTimeIntervalEntity;
        if (entity == null) {
            entity = SetLevelUpTimeInterval(newValue);
        } else {
            entity.ReplaceLevelUpTimeInterval(newValue);
        }
    }

    public void RemoveLevelUpTimeInterval() {
        levelUpTimeIntervalEntity.Destroy();
    }

    public GameStateEntity lifetimeMultiplierEntity { get { return GetGroup(GameStateMatcher.LifetimeMultiplier).GetSingleEntity(); } }
    /// <summary>
    /// Throws NullReferenceException when no LifetimeMultiplier holder exists; read
    /// hasLifetimeMultiplier first.
    /// </summary>
    public LifetimeMultiplierComponent lifetimeMultiplier { get { return lifetimeMultiplierEntity.lifetimeMultiplier; } }
    public bool hasLifetimeMultiplier { get { return lifetimeMultiplierEntity != null; } }

    public GameStateEntity SetLifetimeMultiplier(int newValue) {
        if (hasLifetimeMultiplier) {
            throw new Entitas.EntitasException("Could not set LifetimeMultiplier!\n" + this + " already has an entity with LifetimeMultiplierComponent!",
                "You should check if the context already has a lifetimeMultiplierEntity before setting it or use context.ReplaceLifetimeMultiplier().");
        }
        var entity = CreateEntity();
        entity.AddLifetimeMultiplier(newValue);
        return entity;
    }

    /// <summary>
    /// Any int is stored as given, so a multiplier of 0 or below is not rejected here.
    /// </summary>
    public void ReplaceLifetimeMultiplier(int newValue) {
        var entity = lifetimeMultiplierEntity;
        if (entity == null) {
            entity = SetLifetimeMultiplier(newValue);
        } else {
            entity.ReplaceLifetimeMultiplier(newValue);
        }
    }

    public void RemoveLifetimeMultiplier() {
        lifetimeMultiplierEntity.Destroy();
    }

    public GameStateEntity lostCountEntity { get { return GetGroup(GameStateMatcher.LostCount).GetSingleEntity(); } }
    /// <summary>
    /// Direct component access with no null check, like the other data getters.
    /// </summary>
    public LostCountComponent lostCount { get { return lostCountEntity.lostCount; } }
    public bool hasLostCount { get { return lostCountEntity != null; } }

    public GameStateEntity SetLostCount(int newValue) {
        if (hasLostCount) {
            throw new Entitas.EntitasException("Could not set LostCount!\n" + this + " already has an entity with LostCountComponent!",
                "You should check if the context already has a lostCountEntity before setting it or use context.ReplaceLostCount().");
        }
        var entity = CreateEntity();
        entity.AddLostCount(newValue);
        return entity;
    }

    /// <summary>
    /// To count up, read lostCount, add one and pass the result here. Example: with 2 stored,
    /// ReplaceLostCount(3) updates the same holder in place.
    /// </summary>
    public void ReplaceLostCount(int newValue) {
        var entity = lostCountEntity;
        if (entity == null) {
            entity = SetLostCount(newValue);
        } else {
            entity.ReplaceLostCount(newValue);
        }
    }

    public void RemoveLostCount() {
        lostCountEntity.Destroy();
    }

    public GameStateEntity movablePiecesEntity { get { return GetGroup(GameStateMatcher.MovablePieces).GetSingleEntity(); } }
    public MovablePiecesComponent movablePieces { get { return movablePiecesEntity.movablePieces; } }
    public bool hasMovablePieces { get { return movablePiecesEntity != null; } }

    /// <summary>
    /// Passes the caller's HashSet reference on to AddMovablePieces unchanged, without copying it
    /// here and without a null check.
    /// </summary>
    public GameStateEntity SetMovablePieces(System.Collections.Generic.HashSet<int> newValue) {
        if (hasMovablePieces) {
            throw new Entitas.EntitasException("Could not set MovablePieces!\n" + this + " already has an entity with MovablePiecesComponent!",
                "You should check if the context already has a movablePiecesEntity before setting it or use context.ReplaceMovablePieces().");
        }
        var entity = CreateEntity();
        entity.AddMovablePieces(newValue);
        return entity;
    }

    /// <summary>
    /// Handing back the same set object that is already stored still calls
    /// entity.ReplaceMovablePieces. Editing the set in place without calling this goes through none
    /// of this context's methods.
    /// </summary>
    public void ReplaceMovablePieces(System.Collections.Generic.HashSet<int> newValue) {
        var entity = movablePiecesEntity;
        if (entity == null) {
            entity = SetMovablePieces(newValue);
        } else {
            entity.ReplaceMovablePieces(newValue);
        }
    }

    public void RemoveMovablePieces() {
        // Destroys the holder together with its set reference; a later ReplaceMovablePieces
        // creates a fresh holder.
        movablePiecesEntity.Destroy();
    }

    public GameStateEntity moveCooldownEntity { get { return GetGroup(GameStateMatcher.MoveCooldown).GetSingleEntity(); } }
    public MoveCooldownComponent moveCooldown { get { return moveCooldownEntity.moveCooldown; } }
    public bool hasMoveCooldown { get { return moveCooldownEntity != null; } }

    /// <summary>
    /// Takes three ints in the order newTick, newIncreaseEvery, newIncreases and passes them to
    /// AddMoveCooldown in that same order. Since all three are int, swapping two arguments still
    /// compiles, so keep the order when editing calls.
    /// </summary>
    public GameStateEntity SetMoveCooldown(int newTick, int newIncreaseEvery, int newIncreases) {
        if (hasMoveCooldown) {
            throw new Entitas.EntitasException("Could not set MoveCooldown!\n" + this + " already has an entity with MoveCooldownComponent!",
                "You should check if the context already has a moveCooldownEntity before setting it or use context.ReplaceMoveCooldown().");
        }
        var entity = CreateEntity();
        entity.AddMoveCooldown(newTick, newIncreaseEvery, newIncreases);
        return entity;
    }

    /// <summary>
    /// All three values are replaced together. To change only one of them, pass the other two back
    /// with their current values read from moveCooldown.
    /// </summary>
    public void ReplaceMoveCooldown(int newTick, int newIncreaseEvery, int newIncreases) {
        var entity = moveCooldownEntity;
        if (entity == null) {
            entity = SetMoveCooldown(newTick, newIncreaseEvery, newIncreases);
        } else {
            entity.ReplaceMoveCooldown(newTick, newIncreaseEvery, newIncreases);
        }
    }

    public void RemoveMoveCooldown() {
        moveCooldownEntity.Destroy();
    }

    public GameStateEntity nextRoundFirstPieceScoreEntity { get { return GetGroup(GameStateMatcher.NextRoundFirstPieceScore).GetSingleEntity(); } }
    /// <summary>
    /// Throws NullReferenceException without a holder; hasNextRoundFirstPieceScore guards it.
    /// </summary>
    public NextRoundFirstPieceScoreComponent nextRoundFirstPieceScore { get { return nextRoundFirstPieceScoreEntity.nextRoundFirstPieceScore; } }
    public bool hasNextRoundFirstPieceScore { get { return nextRoundFirstPieceScoreEntity != null; } }

    public GameStateEntity SetNextRoundFirstPieceScore(int newValue) {
        if (hasNextRoundFirstPieceScore) {
            throw new Entitas.EntitasException("Could not set NextRoundFirstPieceScore!\n" + this + " already has an entity with NextRoundFirstPieceScoreComponent!",
                "You should check if the context already has a nextRoundFirstPieceScoreEntity before setting it or use context.ReplaceNextRoundFirstPieceScore().");
        }
        var entity = CreateEntity();
        entity.AddNextRoundFirstPieceScore(newValue);
        return entity;
    }

    /// <summary>
    /// Creates the holder on first use and updates it afterwards, so the caller need not know
    /// whether a value was already set.
    /// </summary>
    public void ReplaceNextRoundFirstPieceScore(int newValue) {
        var entity = nextRoundFirstPieceScoreEntity;
        if (entity == null) {
            entity = SetNextRoundFirstPieceScore(newValue);
        } else {
            entity.ReplaceNextRoundFirstPieceScore(newValue);
        }
    }

    public void RemoveNextRoundFirstPieceScore() {
        nextRoundFirstPieceScoreEntity.Destroy();
    }

    public GameStateEntity pendingBoostActivateEntity { get { return GetGroup(GameStateMatcher.PendingBoostActivate).GetSingleEntity(); } }
    /// <summary>
    /// Component getter with no null check; read hasPendingBoostActivate first when the holder may
    /// be absent.
    /// </summary>
    public PendingBoostActivateComponent pendingBoostActivate { get { return pendingBoostActivateEntity.pendingBoostActivate; } }
    public bool hasPendingBoostActivate { get { return pendingBoostActivateEntity != null; } }

    /// <summary>
    /// Only one PendingBoostActivate holder can exist, so setting a second pending value while one
    /// is stored throws EntitasException.
    /// </summary>
    public GameStateEntity SetPendingBoostActivate(int newValue) {
        if (hasPendingBoostActivate) {
            throw new Entitas.EntitasException("Could not set PendingBoostActivate!\n" + this + " already has an entity with PendingBoostActivateComponent!",
                "You should check if the context already has a pendingBoostActivateEntity before setting it or use context.ReplacePendingBoostActivate().");
        }
        var entity = CreateEntity();
        entity.AddPendingBoostActivate(newValue);
        return entity;
    }

    /// <summary>
    /// Overwrites any stored value rather than queueing it: calling it with 1 and then 2 leaves
    /// only 2.
    /// </summary>
    public void ReplacePendingBoostActivate(int newValue) {
        var entity = pendingBoostActivateEntity;
        if (entity == null) {
            entity = SetPendingBoostActivate(newValue);
        } else {
            entity.ReplacePendingBoostActivate(newValue);
        }
    }

    /// <summary>
    /// Clearing the pending value destroys its holder, so hasPendingBoostActivate turns false.
    /// </summary>
    public void RemovePendingBoostActivate() {
        pendingBoostActivateEntity.Destroy();
    }

    public GameStateEntity pendingMergeEntity { get { return GetGroup(GameStateMatcher.PendingMerge).GetSingleEntity(); } }
    public PendingMergeComponent pendingMerge { get { return pendingMergeEntity.pendingMerge; } }
    public bool hasPendingMerge { get { return pendingMergeEntity != null; } }

    public GameStateEntity SetPendingMerge(int newValue) {
        if (hasPendingMerge) {
            throw new Entitas.EntitasException("Could not set PendingMerge!\n" + this + " already has an entity with PendingMergeComponent!",
                "You should check if the context already has a pendingMergeEntity before setting it or use context.ReplacePendingMerge().");
        }
        var entity = CreateEntity();
        entity.AddPendingMerge(newValue);
        return entity;
    }

    /// <summary>
    /// As with the boost value above, a second call replaces the stored int rather than adding to
    /// it.
    /// </summary>
    public void ReplacePendingMerge(int newValue) {
        var entity = pendingMergeEntity;
        if (entity == null) {
            entity = SetPendingMerge(newValue);
        } else {
            entity.ReplacePendingMerge(newValue);
        }
    }

    public void RemovePendingMerge() {
        pendingMergeEntity.Destroy();
    }

    public GameStateEntity pieceScoreBoostInfoSeenEntity { get { return GetGroup(GameStateMatcher.PieceScoreBoostInfoSeen).GetSingleEntity(); } }

    /// <summary>
    /// A marker with its own holder entity, separate from the PieceScoreBoostUnlocked and
    /// PieceScoreBoostNoAdAvailable markers below.
    /// </summary>
    public bool isPieceScoreBoostInfoSeen {
        get { return pieceScoreBoostInfoSeenEntity != null; }
        set {
            var entity = pieceScoreBoostInfoSeenEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isPieceScoreBoostInfoSeen = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity pieceScoreBoostNoAdAvailableEntity { get { return GetGroup(GameStateMatcher.PieceScoreBoostNoAdAvailable).GetSingleEntity(); } }

    public bool isPieceScoreBoostNoAdAvailable {
        get { return pieceScoreBoostNoAdAvailableEntity != null; }
        set {
            var entity = pieceScoreBoostNoAdAvailableEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isPieceScoreBoostNoAdAvailable = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity pieceScoreBoostsEntity { get { return GetGroup(GameStateMatcher.PieceScoreBoosts).GetSingleEntity(); } }
    /// <summary>
    /// Reads the int holder directly and throws NullReferenceException when none exists.
    /// </summary>
    public PieceScoreBoostsComponent pieceScoreBoosts { get { return pieceScoreBoostsEntity.pieceScoreBoosts; } }
    public bool hasPieceScoreBoosts { get { return pieceScoreBoostsEntity != null; } }

    public GameStateEntity SetPieceScoreBoosts(int newValue) {
        if (hasPieceScoreBoosts) {
            throw new Entitas.EntitasException("Could not set PieceScoreBoosts!\n" + this + " already has an entity with PieceScoreBoostsComponent!",
                "You should check if the context already has a pieceScoreBoostsEntity before setting it or use context.ReplacePieceScoreBoosts().");
        }
        var entity = CreateEntity();
        entity.AddPieceScoreBoosts(newValue);
        return entity;
    }

    /// <summary>
    /// Stores whatever int it receives, so a value below zero is not prevented here. Example: with
    /// 3 stored, the caller reads 3, subtracts one and passes 2.
    /// </summary>
    public void ReplacePieceScoreBoosts(int newValue) {
        var entity = pieceScoreBoostsEntity;
        if (entity == null) {
            entity = SetPieceScoreBoosts(newValue);
        } else {
            entity.ReplacePieceScoreBoosts(newValue);
        }
    }

    public void RemovePieceScoreBoosts() {
        pieceScoreBoostsEntity.Destroy();
    }

    public GameStateEntity pieceScoreBoostUnlockedEntity { get { return GetGroup(GameStateMatcher.PieceScoreBoostUnlocked).GetSingleEntity(); } }

    /// <summary>
    /// Clearing this marker destroys its holder entity and leaves the other piece-score markers in
    /// place.
    /// </summary>
    public bool isPieceScoreBoostUnlocked {
        get { return pieceScoreBoostUnlockedEntity != null; }
        set {
            var entity = pieceScoreBoostUnlockedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isPieceScoreBoostUnlocked = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity purchasedBoostsEntity { get { return GetGroup(GameStateMatcher.PurchasedBoosts).GetSingleEntity(); } }
    public PurchasedBoostsComponent purchasedBoosts { get { return purchasedBoostsEntity.purchasedBoosts; } }
    public bool hasPurchasedBoosts { get { return purchasedBoostsEntity != null; } }

    public GameStateEntity SetPurchasedBoosts(int newValue) {
        if (hasPurchasedBoosts) {
            throw new Entitas.EntitasException("Could not set PurchasedBoosts!\n" + this + " already has an entity with PurchasedBoostsComponent!",
                "You should check if the context already has a purchasedBoostsEntity before setting it or use context.ReplacePurchasedBoosts().");
        }
        var entity = CreateEntity();
        entity.AddPurchasedBoosts(newValue);
        return entity;
    }

    /// <summary>
    /// Same upsert as the other Replace methods: it falls back to SetPurchasedBoosts when no holder
    /// exists.
    /// </summary>
    public void ReplacePurchasedBoosts(int newValue) {
        var entity = purchasedBoostsEntity;
        if (entity == null) {
            entity = SetPurchasedBoosts(newValue);
        } else {
            entity.ReplacePurchasedBoosts(newValue);
        }
    }

    public void RemovePurchasedBoosts() {
        // Throws NullReferenceException when there is no PurchasedBoosts holder to destroy.
        purchasedBoostsEntity.Destroy();
    }

    public GameStateEntity removePieceBoostInfoSeenEntity { get { return GetGroup(GameStateMatcher.RemovePieceBoostInfoSeen).GetSingleEntity(); } }

    public bool isRemovePieceBoostInfoSeen {
        get { return removePieceBoostInfoSeenEntity != null; }
        set {
            var entity = removePieceBoostInfoSeenEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isRemovePieceBoostInfoSeen = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity removePieceBoostNoAdAvailableEntity { get { return GetGroup(GameStateMatcher.RemovePieceBoostNoAdAvailable).GetSingleEntity(); } }

    public bool isRemovePieceBoostNoAdAvailable {
        get { return removePieceBoostNoAdAvailableEntity != null; }
        set {
            var entity = removePieceBoostNoAdAvailableEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isRemovePieceBoostNoAdAvailable = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity removePieceBoostUnlockedEntity { get { return GetGroup(GameStateMatcher.RemovePieceBoostUnlocked).GetSingleEntity(); } }

    /// <summary>
    /// Assigning false when the marker is already absent does nothing, so clearing it more than
    /// once is harmless.
    /// </summary>
    public bool isRemovePieceBoostUnlocked {
        get { return removePieceBoostUnlockedEntity != null; }
        set {
            var entity = removePieceBoostUnlockedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isRemovePieceBoostUnlocked = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity requestSelectPieceEntity { get { return GetGroup(GameStateMatcher.RequestSelectPiece).GetSingleEntity(); } }

    /// <summary>
    /// Setting true creates the holder only when none exists, so repeated requests within one step
    /// still leave a single marker entity.
    /// </summary>
    public bool isRequestSelectPiece {
        get { return requestSelectPieceEntity != null; }
        set {
            var entity = requestSelectPieceEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isRequestSelectPiece = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity resumeGameCountdownEntity { get { return GetGroup(GameStateMatcher.ResumeGameCountdown).GetSingleEntity(); } }

    /// <summary>
    /// Presence-only marker; the setter destroys the holder rather than storing false.
    /// </summary>
    public bool isResumeGameCountdown {
        get { return resumeGameCountdownEntity != null; }
        set {
            var entity = resumeGameCountdownEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isResumeGameCountdown = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity roundStartedEntity { get { return GetGroup(GameStateMatcher.RoundStarted).GetSingleEntity(); } }

    /// <summary>
    /// Clearing and setting again in the same step yields a new holder entity, not the old one.
    /// </summary>
    public bool isRoundStarted {
        get { return roundStartedEntity != null; }
        set {
            var entity = roundStartedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isRoundStarted = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity safeAreaEntity { get { return GetGroup(GameStateMatcher.SafeArea).GetSingleEntity(); } }
    public SafeAreaComponent safeArea { get { return safeAreaEntity.safeArea; } }
    public bool hasSafeArea { get { return safeAreaEntity != null; } }

    /// <summary>
    /// Takes four ints in the order newTop, newBottom, newLeft, newRight and hands them to
    /// AddSafeArea in that order; swapping left and right still compiles, so match the order at
    /// each call.
    /// </summary>
    public GameStateEntity SetSafeArea(int newTop, int newBottom, int newLeft, int newRight) {
        if (hasSafeArea) {
            throw new Entitas.EntitasException("Could not set SafeArea!\n" + this + " already has an entity with SafeAreaComponent!",
                "You should check if the context already has a safeAreaEntity before setting it or use context.ReplaceSafeArea().");
        }
        var entity = CreateEntity();
        entity.AddSafeArea(newTop, newBottom, newLeft, newRight);
        return entity;
    }

    /// <summary>
    /// All four edges are replaced at once. Changing one edge means passing the other three back
    /// with their current values.
    /// </summary>
    public void ReplaceSafeArea(int newTop, int newBottom, int newLeft, int newRight) {
        var entity = safeAreaEntity;
        if (entity == null) {
            entity = SetSafeArea(newTop, newBottom, newLeft, newRight);
        } else {
            entity.ReplaceSafeArea(newTop, newBottom, newLeft, newRight);
        }
    }

    public void RemoveSafeArea() {
        safeAreaEntity.Destroy();
    }

    public GameStateEntity scoreEntity { get { return GetGroup(GameStateMatcher.Score).GetSingleEntity(); } }
    public ScoreComponent score { get { return scoreEntity.score; } }
    public bool hasScore { get { return scoreEntity != null; } }

    /// <summary>
    /// Score is a BigInteger like Highscore, so the two can be compared directly without converting
    /// either one.
    /// </summary>
    public GameStateEntity SetScore(System.Numerics.BigInteger newValue) {
        if (hasScore) {
            throw new Entitas.EntitasException("Could not set Score!\n" + this + " already has an entity with ScoreComponent!",
                "You should check if the context already has a scoreEntity before setting it or use context.ReplaceScore().");
        }
        var entity = CreateEntity();
        entity.AddScore(newValue);
        return entity;
    }

    /// <summary>
    /// The caller computes the new total before calling. Example: with 250 stored, adding 100 means
    /// passing 350, which replaces the component on the same holder.
    /// </summary>
    public void ReplaceScore(System.Numerics.BigInteger newValue) {
        var entity = scoreEntity;
        if (entity == null) {
            entity = SetScore(newValue);
        } else {
            entity.ReplaceScore(newValue);
        }
    }

    public void RemoveScore() {
        // Without a Score holder this throws NullReferenceException; afterwards score cannot be
        // read until a Set or Replace runs.
        scoreEntity.Destroy();
    }

    public GameStateEntity scoreMultiplierBoostInfoSeenEntity { get { return GetGroup(GameStateMatcher.ScoreMultiplierBoostInfoSeen).GetSingleEntity(); } }

    /// <summary>
    /// Each score-multiplier marker here has its own holder, so setting this one does not affect
    /// the unlocked or no-ad markers.
    /// </summary>
    public bool isScoreMultiplierBoostInfoSeen {
        get { return scoreMultiplierBoostInfoSeenEntity != null; }
        set {
            var entity = scoreMultiplierBoostInfoSeenEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isScoreMultiplierBoostInfoSeen = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity scoreMultiplierBoostNoAdAvailableEntity { get { return GetGroup(GameStateMatcher.ScoreMultiplierBoostNoAdAvailable).GetSingleEntity(); } }

    public bool isScoreMultiplierBoostNoAdAvailable {
        get { return scoreMultiplierBoostNoAdAvailableEntity != null; }
        set {
            var entity = scoreMultiplierBoostNoAdAvailableEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isScoreMultiplierBoostNoAdAvailable = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity scoreMultiplierBoostsEntity { get { return GetGroup(GameStateMatcher.ScoreMultiplierBoosts).GetSingleEntity(); } }
    public ScoreMultiplierBoostsComponent scoreMultiplierBoosts { get { return scoreMultiplierBoostsEntity.scoreMultiplierBoosts; } }
    public bool hasScoreMultiplierBoosts { get { return scoreMultiplierBoostsEntity != null; } }

    public GameStateEntity SetScoreMultiplierBoosts(int newValue) {
        if (hasScoreMultiplierBoosts) {
            throw new Entitas.EntitasException("Could not set ScoreMultiplierBoosts!\n" + this + " already has an entity with ScoreMultiplierBoostsComponent!",
                "You should check if the context already has a scoreMultiplierBoostsEntity before setting it or use context.ReplaceScoreMultiplierBoosts().");
        }
        var entity = CreateEntity();
        entity.AddScoreMultiplierBoosts(newValue);
        return entity;
    }

    /// <summary>
    /// Stores the int as given on either path; nothing here checks the range.
    /// </summary>
    public void ReplaceScoreMultiplierBoosts(int newValue) {
        var entity = scoreMultiplierBoostsEntity;
        if (entity == null) {
            entity = SetScoreMultiplierBoosts(newValue);
        } else {
            entity.ReplaceScoreMultiplierBoosts(newValue);
        }
    }

    public void RemoveScoreMultiplierBoosts() {
        scoreMultiplierBoostsEntity.Destroy();
    }

    public GameStateEntity scoreMultiplierBoostUnlockedEntity { get { return GetGroup(GameStateMatcher.ScoreMultiplierBoostUnlocked).GetSingleEntity(); } }

    public bool isScoreMultiplierBoostUnlocked {
        get { return scoreMultiplierBoostUnlockedEntity != null; }
        set {
            var entity = scoreMultiplierBoostUnlockedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isScoreMultiplierBoostUnlocked = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity showingAdEntity { get { return GetGroup(GameStateMatcher.ShowingAd).GetSingleEntity(); } }

    /// <summary>
    /// Reading this runs the ShowingAd group lookup each time; store the result in a local when it
    /// is tested several times in one step.
    /// </summary>
    public bool isShowingAd {
        get { return showingAdEntity != null; }
        set {
            var entity = showingAdEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isShowingAd = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity tickEntity { get { return GetGroup(GameStateMatcher.Tick).GetSingleEntity(); } }
    /// <summary>
    /// Throws NullReferenceException when no Tick holder exists; hasTick guards it.
    /// </summary>
    public TickComponent tick { get { return tickEntity.tick; } }
    public bool hasTick { get { return tickEntity != null; } }

    public GameStateEntity SetTick(int newValue) {
        if (hasTick) {
            throw new Entitas.EntitasException("Could not set Tick!\n" + this + " already has an entity with TickComponent!",
                "You should check if the context already has a tickEntity before setting it or use context.ReplaceTick().");
        }
        var entity = CreateEntity();
        entity.AddTick(newValue);
        return entity;
    }

    /// <summary>
    /// Suited to per-step updates: the first call creates the holder and later calls replace the
    /// value on that same entity. Example: ReplaceTick(0) then ReplaceTick(1) leaves one holder
    /// storing 1.
    /// </summary>
    public void ReplaceTick(int newValue) {
        var entity = tickEntity;
        if (entity == null) {
            entity = SetTick(newValue);
        } else {
            entity.ReplaceTick(newValue);
        }
    }

    public void RemoveTick() {
        tickEntity.Destroy();
    }

    public GameStateEntity totalXpEventsEntity { get { return GetGroup(GameStateMatcher.TotalXpEvents).GetSingleEntity(); } }
    public TotalXpEventsComponent totalXpEvents { get { return totalXpEventsEntity.totalXpEvents; } }
    public bool hasTotalXpEvents { get { return totalXpEventsEntity != null; } }

    public GameStateEntity SetTotalXpEvents(int newValue) {
        if (hasTotalXpEvents) {
            throw new Entitas.EntitasException("Could not set TotalXpEvents!\n" + this + " already has an entity with TotalXpEventsComponent!",
                "You should check if the context already has a totalXpEventsEntity before setting it or use context.ReplaceTotalXpEvents().");
        }
        var entity = CreateEntity();
        entity.AddTotalXpEvents(newValue);
        return entity;
    }

    /// <summary>
    /// The value passed replaces the stored total rather than adding to it, so the caller sums
    /// before calling.
    /// </summary>
    public void ReplaceTotalXpEvents(int newValue) {
        var entity = totalXpEventsEntity;
        if (entity == null) {
            entity = SetTotalXpEvents(newValue);
        } else {
            entity.ReplaceTotalXpEvents(newValue);
        }
    }

    public void RemoveTotalXpEvents() {
        totalXpEventsEntity.Destroy();
    }

    public GameStateEntity tutorialCompleteEntity { get { return GetGroup(GameStateMatcher.TutorialComplete).GetSingleEntity(); } }

    /// <summary>
    /// This marker and isTutorialCompleteTracked below sit on separate entities, so one can be true
    /// while the other is false.
    /// </summary>
    public bool isTutorialComplete {
        get { return tutorialCompleteEntity != null; }
        set {
            var entity = tutorialCompleteEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isTutorialComplete = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity tutorialCompleteTrackedEntity { get { return GetGroup(GameStateMatcher.TutorialCompleteTracked).GetSingleEntity(); } }

    public bool isTutorialCompleteTracked {
        get { return tutorialCompleteTrackedEntity != null; }
        set {
            var entity = tutorialCompleteTrackedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isTutorialCompleteTracked = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity waitingForUserInputEntity { get { return GetGroup(GameStateMatcher.WaitingForUserInput).GetSingleEntity(); } }

    /// <summary>
    /// Setting false destroys the holder only when it exists, so clearing it repeatedly does
    /// nothing extra.
    /// </summary>
    public bool isWaitingForUserInput {
        get { return waitingForUserInputEntity != null; }
        set {
            var entity = waitingForUserInputEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isWaitingForUserInput = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity wildcardBoostInfoSeenEntity { get { return GetGroup(GameStateMatcher.WildcardBoostInfoSeen).GetSingleEntity(); } }

    public bool isWildcardBoostInfoSeen {
        get { return wildcardBoostInfoSeenEntity != null; }
        set {
            var entity = wildcardBoostInfoSeenEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isWildcardBoostInfoSeen = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity wildcardBoostNoAdAvailableEntity { get { return GetGroup(GameStateMatcher.WildcardBoostNoAdAvailable).GetSingleEntity(); } }

    /// <summary>
    /// Same create-or-destroy setter as the other markers; destroying the holder removes this
    /// marker alone.
    /// </summary>
    public bool isWildcardBoostNoAdAvailable {
        get { return wildcardBoostNoAdAvailableEntity != null; }
        set {
            var entity = wildcardBoostNoAdAvailableEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isWildcardBoostNoAdAvailable = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity wildcardBoostsEntity { get { return GetGroup(GameStateMatcher.WildcardBoosts).GetSingleEntity(); } }
    public WildcardBoostsComponent wildcardBoosts { get { return wildcardBoostsEntity.wildcardBoosts; } }
    public bool hasWildcardBoosts { get { return wildcardBoostsEntity != null; } }

    public GameStateEntity SetWildcardBoosts(int newValue) {
        if (hasWildcardBoosts) {
            throw new Entitas.EntitasException("Could not set WildcardBoosts!\n" + this + " already has an entity with WildcardBoostsComponent!",
                "You should check if the context already has a wildcardBoostsEntity before setting it or use context.ReplaceWildcardBoosts().");
        }
        var entity = CreateEntity();
        entity.AddWildcardBoosts(newValue);
        return entity;
    }

    /// <summary>
    /// Falls back to SetWildcardBoosts on first use; the duplicate check there cannot fire, because
    /// this lookup just found no holder.
    /// </summary>
    public void ReplaceWildcardBoosts(int newValue) {
        var entity = wildcardBoostsEntity;
        if (entity == null) {
            entity = SetWildcardBoosts(newValue);
        } else {
            entity.ReplaceWildcardBoosts(newValue);
        }
    }

    public void RemoveWildcardBoosts() {
        wildcardBoostsEntity.Destroy();
    }

    public GameStateEntity wildcardBoostUnlockedEntity { get { return GetGroup(GameStateMatcher.WildcardBoostUnlocked).GetSingleEntity(); } }

    /// <summary>
    /// Reading false means no holder entity exists at all, whether it was never set or was cleared.
    /// </summary>
    public bool isWildcardBoostUnlocked {
        get { return wildcardBoostUnlockedEntity != null; }
        set {
            var entity = wildcardBoostUnlockedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isWildcardBoostUnlocked = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity xpLevelEntity { get { return GetGroup(GameStateMatcher.XpLevel).GetSingleEntity(); } }
    /// <summary>
    /// Last data getter, with the same rule as the others: it throws NullReferenceException without
    /// a holder, so read hasXpLevel first.
    /// </summary>
    public XpLevelComponent xpLevel { get { return xpLevelEntity.xpLevel; } }
    public bool hasXpLevel { get { return xpLevelEntity != null; } }

    public GameStateEntity SetXpLevel(int newValue) {
        if (hasXpLevel) {
            throw new Entitas.EntitasException("Could not set XpLevel!\n" + this + " already has an entity with XpLevelComponent!",
                "You should check if the context already has a xpLevelEntity before setting it or use context.ReplaceXpLevel().");
        }
        var entity = CreateEntity();
        entity.AddXpLevel(newValue);
        return entity;
    }

    /// <summary>
    /// Updates the XpLevel holder in place when it exists and creates it otherwise; values are not
    /// range-checked.
    /// </summary>
    public void ReplaceXpLevel(int newValue) {
        var entity = xpLevelEntity;
        if (entity == null) {
            entity = SetXpLevel(newValue);
        } else {
            entity.ReplaceXpLevel(newValue);
        }
    }

    /// <summary>
    /// Destroys the XpLevel holder; calling this when hasXpLevel is false throws
    /// NullReferenceException.
    /// </summary>
    public void RemoveXpLevel() {
        xpLevelEntity.Destroy();
    }
}

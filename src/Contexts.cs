/// <summary>
/// Holds one instance each of the app, command, game, gameState and inputAction contexts.
/// sharedInstance creates a Contexts on its first read, and its setter can replace it. The
/// constructor builds all five contexts first. It then uses reflection to find public methods
/// marked PostConstructor and invokes them, so InitializeEntityIndices runs only after game exists.
/// That method registers a primary entity index on the game context, under the key "Id", that maps
/// each IdComponent value to its entity. allContexts builds a new array on every read, and Reset
/// calls Reset on each context in that order.
/// </summary>
public class Contexts : Entitas.IContexts {

    static Contexts _sharedInstance;

    public static Contexts sharedInstance {
        get {
            if (_sharedInstance == null) {
                _sharedInstance = new Contexts();
            }

            return _sharedInstance;
        }
        set { _sharedInstance = value; }
    }

    public AppContext app { get; set; }
    public CommandContext command { get; set; }
    public GameContext game { get; set; }
    public GameStateContext gameState { get; set; }
    public InputActionContext inputAction { get; set; }

    public Entitas.IContext[] allContexts { get { return new Entitas.IContext[] { app, command, game, gameState, inputAction }; } }

    public Contexts() {
        app = new AppContext();
        command = new CommandContext();
        game = new GameContext();
        gameState = new GameStateContext();
        inputAction = new InputActionContext();

        var postConstructors = System.Linq.Enumerable.Where(GetType().GetMethods(), method => System.Attribute.IsDefined(method, typeof(Entitas.CodeGeneration.Attributes.PostConstructorAttribute)));
        foreach (var postConstructor in postConstructors) {
            postConstructor.Invoke(this, null);
        }
    }

    public void Reset() {
        var contexts = allContexts;
        for (int i = 0; i < contexts.Length; i++) {
            contexts[i].Reset();
        }
    }

    public const string Id = "Id";

    [Entitas.CodeGeneration.Attributes.PostConstructor]
    public void InitializeEntityIndices() {
        game.AddEntityIndex(new Entitas.PrimaryEntityIndex<GameEntity, int>(
                Id,
                game.GetGroup(GameMatcher.Id),
                (e, c) => ((IdComponent)c).value
            ));
    }
}

// Stand-ins for Entitas' code-generation attributes. No generator runs here: they are metadata only
// (PostConstructor is found by reflection in Contexts).
using System;

namespace Entitas.CodeGeneration.Attributes {

    public class ContextAttribute : Attribute {

        /// <summary>
        /// Constructor arguments here and in the attributes below are dropped, unlike Entitas,
        /// whose attributes keep them in readonly fields for its code generator.
        /// </summary>
        public ContextAttribute(string contextName) {
        }
    }

    public sealed class UniqueAttribute : Attribute {
    }

    public enum EventTarget {
        Any,
        Self
    }

    public enum EventType {
        Added,
        Removed
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class EventAttribute : Attribute {

        public EventAttribute(EventTarget eventTarget, EventType eventType = EventType.Added, int priority = 0) {
        }
    }

    public enum CleanupMode {
        RemoveComponent,
        DestroyEntity
    }

    public sealed class CleanupAttribute : Attribute {

        public CleanupAttribute(CleanupMode cleanupMode) {
        }
    }

    public sealed class DontGenerateAttribute : Attribute {

        public DontGenerateAttribute(bool generateIndex = true) {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class PrimaryEntityIndexAttribute : Attribute {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class EntityIndexAttribute : Attribute {
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class PostConstructorAttribute : Attribute {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class FlagPrefixAttribute : Attribute {

        public FlagPrefixAttribute(string prefix) {
        }
    }
}

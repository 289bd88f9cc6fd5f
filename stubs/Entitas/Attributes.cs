// Stand-ins for Entitas' code-generation attributes. No generator runs here: they are metadata only
// (PostConstructor is found by reflection in Contexts).
using System;

namespace Entitas.CodeGeneration.Attributes {

    public class ContextAttribute : Attribute {

        public readonly string contextName;

        public ContextAttribute(string contextName) {
            this.contextName = contextName;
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

        public readonly EventTarget eventTarget;
        public readonly EventType eventType;
        public readonly int priority;

        public EventAttribute(EventTarget eventTarget, EventType eventType = EventType.Added, int priority = 0) {
            this.eventTarget = eventTarget;
            this.eventType = eventType;
            this.priority = priority;
        }
    }

    public enum CleanupMode {
        RemoveComponent,
        DestroyEntity
    }

    public sealed class CleanupAttribute : Attribute {

        public readonly CleanupMode cleanupMode;

        public CleanupAttribute(CleanupMode cleanupMode) {
            this.cleanupMode = cleanupMode;
        }
    }

    public sealed class DontGenerateAttribute : Attribute {

        public readonly bool generateIndex;

        public DontGenerateAttribute(bool generateIndex = true) {
            this.generateIndex = generateIndex;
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

        public readonly string prefix;

        public FlagPrefixAttribute(string prefix) {
            this.prefix = prefix;
        }
    }
}

// Stand-ins for GameKit's attributes (the maker's own tooling, not served): metadata only.
using System;

namespace GameKit {

    /// <summary>Marks a config interface, optionally with its asset path.</summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public sealed class ConfigAttribute : Attribute {

        public ConfigAttribute() {
        }

        public ConfigAttribute(string path) {
        }
    }

    /// <summary>Marks an input action constant as an event.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class EventAttribute : Attribute {
    }

    /// <summary>Declares a named payload value of an input action and its type.</summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class DataFieldAttribute : Attribute {

        public DataFieldAttribute(string name, Type type) {
        }
    }
}

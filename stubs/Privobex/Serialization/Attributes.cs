// Stand-in for the framework's Privobex.Serialization attributes: marks a type for the framework's
// slim serializer, and gives a type the short name scripts and stored rows use for it.
using System;

namespace Privobex.Serialization
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, Inherited = true)]
    public sealed class SlimSerializableAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Enum | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class ScriptAliasAttribute : Attribute
    {
        public ScriptAliasAttribute(string alias)
        {
            this.Alias = alias;
        }

        public string Alias { get; }
    }
}

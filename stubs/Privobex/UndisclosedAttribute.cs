// Stand-in for the framework's Privobex.UndisclosedAttribute: marks a type as not part of the public API.
using System;

namespace Privobex
{
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class UndisclosedAttribute : Attribute
    {
    }
}

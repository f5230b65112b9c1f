using System;

namespace Privobex.ProGet.Extensibility
{
    /// <summary>
    /// Marks an assembly as a ProGet extension.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class ProGetAssemblyAttribute : Attribute
    {
    }
}

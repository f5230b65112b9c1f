using System;

namespace Privobex.ProGet.Extensibility
{
    /// <summary>
    /// Lets a handler replace the type name and assembly name written for a persisted object.
    /// </summary>
    public sealed class TranslatePersistentTypeEventArgs : EventArgs
    {
        internal TranslatePersistentTypeEventArgs(Type originalType)
        {
            this.OriginalType = originalType;
        }

        public Type OriginalType { get; }
        public string TypeName { get; set; }
        public string AssemblyName { get; set; }
    }
}

/*
 * Event data carrying an assembly name and a type name. Instance is the only settable member, so a
 * handler can hand back the created object through it.
 */
using System;

namespace Privobex.ProGet.Extensibility
{
    [Undisclosed]
    public sealed class CreatePersistentObjectEventArgs : EventArgs
    {
        internal CreatePersistentObjectEventArgs(string assemblyName, string typeName)
        {
            this.AssemblyName = assemblyName;
            this.TypeName = typeName;
        }
        public string AssemblyName { get; private set; }

        public string TypeName { get; private set; }
        public object Instance { get; set; }
    }
}

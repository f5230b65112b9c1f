using System;

namespace Privobex.ProGet.Extensibility.Management
{
    /// <summary>
    /// Represents an exception that occurs when the setup fails because the extension targets a different processor architecture.
    /// </summary>
    [Serializable]
    public sealed class ExtensionTargetArchitectureException : ExtensionException
    {
        /// <summary>
        /// Creates a new ExtensionTargetArchitectureException.
        /// </summary>
        public ExtensionTargetArchitectureException(string extensionName, int target)
            : base(string.Format("Extension {0} requires platform of x{1}.", extensionName, target))
        {
        }

#if !MONO
        private ExtensionTargetArchitectureException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
#endif
    }
}

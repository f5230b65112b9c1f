using System;

namespace Privobex.ProGet.Extensibility.Management
{
#if false // ExtensionException stands fuller in Exceptions.cs
    /// <summary>
    /// Describes an error that occured while loading an extension.
    /// </summary>
    public abstract class ExtensionException : Exception
    {
        /// <summary>
        /// Creates a new extension exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        protected ExtensionException(string message) : base(message)
        { 
        }
        /// <summary>
        /// Creates a new extension exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="inner">Inner exception.</param>
        protected ExtensionException(string message, Exception inner) : base(message, inner)
        {
        }
#if !MONO
        /// <summary>
        /// Creates a new extension exception.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Serialization context.</param>
        protected ExtensionException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
#endif
    }
#endif
    /// <summary>
    /// Represents an exception that occurs when the setup fails due to use of a deprecated extension.
    /// </summary>
    [Serializable]
    public sealed class DeprecatedExtensionException : ExtensionException
    {
        /// <summary>
        /// Creates a new DeprecatedExtensionException.
        /// </summary>
        public DeprecatedExtensionException(Version deprecatedVersion) : base(FormatMessage(deprecatedVersion))
        {
        }

#if !MONO
        private DeprecatedExtensionException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
#endif
        private static string FormatMessage(Version deprecatedVersion)
        {
            return string.Format(
                 "Extension deprecated as of ProGet {0}. Delete the extension or update it from the Extension Gallery.",
                 deprecatedVersion
            );
        }
    }
    /// <summary>
    /// Represents an exception that occurs when the setup fails because the assembly has an unsupported version attribute.
    /// </summary>
    [Serializable]
    public sealed class ExtensionNotSupportedException : ExtensionException
    {
        /// <summary>
        /// Creates a new ExtensionNotSupportedException.
        /// </summary>
        public ExtensionNotSupportedException(Version requiredVersion) 
            : base(FormatMessage(requiredVersion))
        {
        }

#if !MONO
        private ExtensionNotSupportedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
#endif
        private static string FormatMessage(Version requiredVersion)
        {
            return string.Format("Extension requires ProGet {0} or newer.", requiredVersion);
        }
    }
}

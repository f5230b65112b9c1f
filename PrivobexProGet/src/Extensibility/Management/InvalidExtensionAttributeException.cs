/*
 * Exception for an extension type whose usage attribute is invalid, with a message built from both
 * types and a free-text reason.
 */
using System;
using System.Runtime.Serialization;

namespace Privobex.ProGet.Extensibility.Management
{
    /// <summary>
    /// Thrown when a usage attribute on an extension is invalid or improperly defined.
    /// </summary>
    [Serializable]
    public sealed class InvalidExtensionAttributeException : ExtensionException
    {
        /// <summary>
        /// Gives text such as "Type A.B has an invalid or improperly defined XAttribute: no name
        /// given." with a period appended, so the reason should not end in one; a null type throws
        /// NullReferenceException before the base constructor runs.
        /// </summary>
        private static string formatMessage(Type extensionType, Type attributeType, string reason)
        {
            return string.Format("Type {0} has an invalid or improperly defined {1}: {2}.", extensionType.FullName, attributeType.Name, reason);
        }

        public InvalidExtensionAttributeException(Type extensionType, Type attributeType, string reason)
            : base(formatMessage(extensionType, attributeType, reason))
        {
        }

        /// <summary>
        /// Deserialization constructor that the runtime calls for this [Serializable] type.
        /// </summary>
        private InvalidExtensionAttributeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

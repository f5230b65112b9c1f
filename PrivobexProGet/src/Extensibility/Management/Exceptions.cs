using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Privobex.ProGet.Extensibility.Management
{
    /// <summary>
    /// Represents the exception that is thrown when a direct feed management operation fails.
    /// </summary>
    [Serializable]
    public class ExtensionException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensionException"/> class.
        /// </summary>
        public ExtensionException()
            : base()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensionException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public ExtensionException(string message)
            : base(message)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensionException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not null, the current exception is raised in a catch block that handles the inner exception.</param>
        public ExtensionException(string message, Exception innerException)
            : base(message, innerException)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensionException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerExceptions">A list of exceptions that are the causes of the current exception.</param>
        public ExtensionException(string message, params Exception[] innerExceptions)
            : this(message, (innerExceptions != null) ? new AggregateException(innerExceptions) : null)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensionException" /> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination.</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        protected ExtensionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// Encapsulates exceptions that occur while interacting with user provided extensions.
    /// </summary>
    [Serializable]
    public class InvalidExtensionException : ExtensionException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidExtensionException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not null, the current exception is raised in a catch block that handles the inner exception.</param>
        public InvalidExtensionException(string message, Exception innerException)
            : base(message, innerException)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidExtensionException" /> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination.</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        protected InvalidExtensionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// Represents the exception that is thrown when an operation is attempted on a feed that requires the feed to be local (hosted), but the feed is not local.
    /// </summary>
    [Serializable]
    public sealed class NonLocalFeedOperationException : ExtensionException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NonLocalFeedOperationException"/> class. 
        /// </summary>
        public NonLocalFeedOperationException()
            : base("The operation requires feed to be local, but it is not.")
        { }

        private NonLocalFeedOperationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// Represents the exception that is thrown when an operation is attempted on a feed package that cannot be parsed into a NuGet package.
    /// </summary>
    [Serializable]
    public sealed class InvalidPackageException : ExtensionException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidPackageException"/> class. 
        /// </summary>
        /// <param name="packageName">The name of the unparsable package.</param>
        /// <param name="version">The version of the unparsable package.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not null, the current exception is raised in a catch block that handles the inner exception.</param>
        public InvalidPackageException(string packageName, string version, Exception innerException)
            : base(string.Format("{0} {1} is not a valid NuGet package: {2}", packageName, version, innerException.Message), innerException)
        { }

        private InvalidPackageException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// Represents the exception that is thrown when a user provided extension is loaded that is missing a required attribute.
    /// </summary>
    [Serializable]
    public sealed class MissingExtensionAttributeException : ExtensionException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MissingExtensionAttributeException"/> class. 
        /// </summary>
        /// <param name="extensionType">The type of the extensions.</param>
        /// <param name="attributeType">The type that represents the attribute missing from the extension.</param>
        public MissingExtensionAttributeException(Type extensionType, Type attributeType)
            : base(string.Format("Type {0} is missing the required attribute {1}.", extensionType.FullName, attributeType.Name))
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="MissingExtensionAttributeException"/> class. 
        /// </summary>
        /// <param name="extensionAssembly">The assembly of the extensions.</param>
        /// <param name="attributeType">The type that represents the attribute missing from the extension.</param>
        public MissingExtensionAttributeException(System.Reflection.Assembly extensionAssembly, Type attributeType)
            : base(string.Format("Assembly {0} is missing the required attribute {1}.", extensionAssembly.FullName, attributeType.Name))
        { }

        private MissingExtensionAttributeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}

using System;

namespace Privobex.ProGet.Extensibility.PackageStores
{
    /// <summary>
    /// Represents an exception that can occur when the package being uploaded already exists and the current
    /// user or service does not have the permission to overwrite the package.
    /// </summary>
    [Serializable]
    public class PackageAlreadyExistsException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PackageAlreadyExistsException"/> class.
        /// </summary>
        /// <param name="packageId">The package identifier.</param>
        /// <param name="packageVersion">The package version.</param>
        /// <param name="symbolMismatch">True if this exception is related to a mismatched symbol package.</param>
        public PackageAlreadyExistsException(string packageId, string packageVersion, bool symbolMismatch)
            : base($"The package {packageId}.{packageVersion} already exists and the current user or service does not have the Feeds_OverwritePackage privilege.")
        {
            this.PackageId = packageId;
            this.PackageVersion = packageVersion;
            this.PackageSymbolMismatch = symbolMismatch;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PackageAlreadyExistsException"/> class.
        /// </summary>
        /// <param name="packageId">The package identifier.</param>
        /// <param name="packageVersion">The package version.</param>
        public PackageAlreadyExistsException(string packageId, string packageVersion) : this (packageId, packageVersion, false)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="PackageAlreadyExistsException"/> class.
        /// </summary>
        /// <param name="packageId">The package identifier.</param>
        /// <param name="packageVersion">The package version.</param>
        /// <param name="symbolMismatch">True if this exception is related to a mismatched symbol package.</param>
        /// <param name="message">The message.</param>
        public PackageAlreadyExistsException(string packageId, string packageVersion, bool symbolMismatch, string message)
            : base(message)
        {
            this.PackageId = packageId;
            this.PackageVersion = packageVersion;
            this.PackageSymbolMismatch = symbolMismatch;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PackageAlreadyExistsException"/> class.
        /// </summary>
        /// <param name="packageId">The package identifier.</param>
        /// <param name="packageVersion">The package version.</param>
        /// <param name="symbolMismatch">True if this exception is related to a mismatched symbol package.</param>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner exception.</param>
        public PackageAlreadyExistsException(string packageId, string packageVersion, bool symbolMismatch, string message, Exception inner) 
          : base(message, inner)
        {
            this.PackageId = packageId;
            this.PackageVersion = packageVersion;
            this.PackageSymbolMismatch = symbolMismatch;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PackageAlreadyExistsException"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected PackageAlreadyExistsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
          : base(info, context)
        {
            this.PackageId = info.GetString("PackageId");
            this.PackageVersion = info.GetString("PackageVersion");
            this.PackageSymbolMismatch = info.GetBoolean("PackageSymbolMismatch");
        }
        /// <summary>
        /// Gets the package identifier.
        /// </summary>
        /// <value>
        /// The package identifier.
        /// </value>
        public string PackageId { get; }
        /// <summary>
        /// Gets the package version.
        /// </summary>
        /// <value>
        /// The package version.
        /// </value>
        public string PackageVersion { get; }
        /// <summary>
        /// Gets a value indicating whether this exception is related to a mismatched symbol package.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is caused by a package symbol mismatch; otherwise, <c>false</c>.
        /// </value>
        public bool PackageSymbolMismatch { get; }

        /// <summary>
        /// When overridden in a derived class, sets the <see cref="System.Runtime.Serialization.SerializationInfo"/> with information about the exception.
        /// </summary>
        /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("PackageId", this.PackageId);
            info.AddValue("PackageVersion", this.PackageVersion);
            info.AddValue("PackageSymbolMismatch", this.PackageSymbolMismatch);
            base.GetObjectData(info, context);
        }
    }
}

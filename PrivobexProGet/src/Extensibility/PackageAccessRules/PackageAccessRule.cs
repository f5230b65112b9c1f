using System;
using System.Threading.Tasks;
using Privobex.Diagnostics;
using Privobex.ProGet.Feeds;

namespace Privobex.ProGet.Extensibility.PackageAccessRules
{
    /// <summary>
    /// Defines a package access rule for a feed.
    /// </summary>
    public abstract class PackageAccessRule : ILogSink
    {
        /// <summary>
        /// Determines the access policy for a specified package.
        /// </summary>
        /// <param name="package">Package to determine the access policy for.</param>
        public abstract Task<PackageAccessPolicy> GetPackageAccessPolicyAsync(IPackageIdentifier package);

        internal Action<IMessage> WriteLogMessage { get; set; }

        /// <summary>
        /// Writes a log message.
        /// </summary>
        /// <param name="message">The message to write.</param>
        public void Log(IMessage message) => this.WriteLogMessage?.Invoke(message);
    }
}

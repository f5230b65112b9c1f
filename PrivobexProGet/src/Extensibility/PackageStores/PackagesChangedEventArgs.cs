using System;
using System.Collections.Generic;
using System.Linq;

namespace Privobex.ProGet.Extensibility.PackageStores
{
    /// <summary>
    /// Contains packages changed event arguments.
    /// </summary>
    public sealed class PackagesChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PackagesChangedEventArgs"/> class.
        /// </summary>
        /// <param name="action">The action that took place.</param>
        public PackagesChangedEventArgs(PackagesChangedAction action)
            : this(action, Enumerable.Empty<PackageStorePackage>())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PackagesChangedEventArgs"/> class.
        /// </summary>
        /// <param name="action">The action that took place.</param>
        /// <param name="packages">Packages involved in the event.</param>
        /// <exception cref="ArgumentNullException">If <paramref name="packages"/> is null.</exception>
        public PackagesChangedEventArgs(PackagesChangedAction action, IEnumerable<PackageStorePackage> packages)
        {
            if (packages == null)
                throw new ArgumentNullException("packages");

            this.Action = action;
            this.Packages = packages;
        }

        /// <summary>
        /// Gets the action that took place.
        /// </summary>
        public PackagesChangedAction Action { get; private set; }

        /// <summary>
        /// Gets an enumeration of packages involved in the event.
        /// </summary>
        public IEnumerable<PackageStorePackage> Packages { get; private set; }
    }
}

/*
 * Marks an extension class or assembly with the version in which it is deprecated, and whether
 * using it should be treated as an error.
 */
using System;

namespace Privobex.ProGet.Extensibility
{
    /// <summary>
    /// Allows a PackageStore, ProGet Adapter, or Connector to signal that it will be removed and replaced by another in a later version.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = false)]
    [Serializable]
    public sealed class DeprecatedInProGetVersionAttribute : Attribute
    {
        public DeprecatedInProGetVersionAttribute(string version)
        {
            // The string is parsed here, so a malformed or null version throws when the attribute
            // is instantiated by reflection.
            this.DeprecatedVersion = new Version(version);
        }

        public Version DeprecatedVersion { get; private set; }
        public bool ErrorIfUsed { get; set; }
    }
}

using System;
using System.IO;

namespace Privobex.ProGet.Extensibility.Management
{
    /// <summary>
    /// Represents the result of verifying an extension prior to loading it.
    /// </summary>
#if !MONO
    [Serializable]
#endif
    public struct ExtensionLoadResult
    {
        /// <summary>
        /// The path of the extension assembly.
        /// </summary>
        public string AssemblyPath;
        /// <summary>
        /// The path of the progetx archive containing the extension.
        /// </summary>
        public string ExtensionPath;
        /// <summary>
        /// An array of exceptions associated with loading the extension, or null/empty if the load was successful.
        /// </summary>
        public Exception[] LoadExceptions;
        /// <summary>
        /// Whether or not the target file is actually an extension that could be loaded.
        /// </summary>
        public bool IsExtension;
        /// <summary>
        /// Whether or not the extension was successfully loaded.
        /// </summary>
        public bool Loaded
        {
            get
            {
                return this.IsExtension && (this.LoadExceptions == null || this.LoadExceptions.Length == 0);
            }
        }

        /// <summary>
        /// Returns the string representation of the result.
        /// </summary>
        /// <returns>String representation of extension result.</returns>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(AssemblyPath))
                return "null";

            return Path.GetFileNameWithoutExtension(this.ExtensionPath) + (this.Loaded ? " loaded successfully." : " could not be loaded");
        }
    }
}

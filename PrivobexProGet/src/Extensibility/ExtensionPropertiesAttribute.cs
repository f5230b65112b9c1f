/*
 * Abstract base for class attributes that give an extension its display name and description. An
 * optional icon resource can be set by name where the attribute is applied.
 */
using System;

namespace Privobex.ProGet.Extensibility
{
    /// <summary>
    /// Provides common properties that are used to instantiate Adapters, Connectors, and PackageStores from configuration.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public abstract class ExtensionPropertiesAttribute : Attribute
    {
        /// <summary>
        /// Protected, so only concrete attribute types are applied. Inherited=false means a
        /// subclass of an attributed extension does not receive the attribute.
        /// </summary>
        protected ExtensionPropertiesAttribute(string name, string description)
        {
            this.Name = name;
            this.Description = description;
        }

        /// <summary>
        /// Gets the name of the extension as it appears in the ProGet UI.
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// Gets a description of what the extension does.
        /// </summary>
        public string Description { get; private set; }
        /// <summary>
        /// Gets or sets an optional icon resource for the extension.
        /// </summary>
        public string IconResource { get; set; }
    }
}

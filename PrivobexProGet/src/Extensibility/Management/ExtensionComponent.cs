using System;
using System.Reflection;

namespace Privobex.ProGet.Extensibility.Management
{
    /// <summary>
    /// A class in a ProGet extension that is marked with an <see cref="ExtensionPropertiesAttribute"/>.
    /// </summary>
    public abstract class ExtensionComponent
    {
        internal ExtensionComponent(Type type, ExtensionPropertiesAttribute properties)
        {
            this.ComponentType = type;
            this.Properties = properties;

            var deprVersion = type.GetCustomAttribute<DeprecatedInProGetVersionAttribute>();
            if (deprVersion != null)
            {
                this.DeprecatedInVersion = deprVersion.DeprecatedVersion;
            }
        }

        /// <summary>
        /// Gets the display name of this component as defined within its <see cref="ExtensionPropertiesAttribute"/>.
        /// </summary>
        public string Name
        {
            get { return this.Properties.Name; }
        }
        /// <summary>
        /// Gets the display description of this component as defined within its <see cref="ExtensionPropertiesAttribute"/>.
        /// </summary>
        public string Description
        {
            get { return this.Properties.Description; }
        }
        /// <summary>
        /// Gets the type of this component.
        /// </summary>
        public Type ComponentType { get; private set; }
        /// <summary>
        /// Gets the <see cref="ExtensionPropertiesAttribute"/> attribute associated with the component's type.
        /// </summary>
        public ExtensionPropertiesAttribute Properties { get; private set; }

        /// <summary>
        /// Gets whether or not this component is deprecated.
        /// </summary>
        public bool IsDeprecated
        {
            get 
            {
                var deprVer = this.DeprecatedInVersion;
                return deprVer != null && typeof(ExtensionComponent).Assembly.GetName().Version >= deprVer;
            }
        }
        /// <summary>
        /// Gets the version of ProGet in which the component was deprecated.
        /// </summary>
        public Version DeprecatedInVersion { get; private set; }

        /// <summary>
        /// Returns the string representation of the component, which is the name defined by the <see cref="ExtensionPropertiesAttribute"/>.
        /// </summary>
        /// <returns>Name of the extension.</returns>
        public override string ToString()
        {
            return this.Name;
        }
    }
    /// <summary>
    /// A public class marked with an <see cref="ExtensionPropertiesAttribute"/> in a ProGet extension plugin.
    /// </summary>
    /// <typeparam name="TProperties">The type of the properties marking this component.</typeparam>
    public sealed class ExtensionComponent<TProperties> : ExtensionComponent 
        where TProperties : ExtensionPropertiesAttribute
    {
        internal ExtensionComponent(Type type, TProperties properties) : base(type, properties)
        {
        }

        /// <summary>
        /// Gets the extension properties marking this component.
        /// </summary>
        public new TProperties Properties
        {
            get { return (TProperties)base.Properties; }
        }
    }
}

using System;

namespace Privobex.ProGet.Extensibility
{
    /// <summary>
    /// Marks a property that is saved and restored by <see cref="Persistence"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class PersistentAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets a value indicating whether a string value is stored encrypted.
        /// </summary>
        public bool Encrypted { get; set; }
        /// <summary>
        /// Gets or sets a type implementing <see cref="ICustomPersistentSerializer"/> that serializes the value.
        /// </summary>
        public Type CustomSerializer { get; set; }
    }
}

using System.Collections.Generic;

namespace Privobex.ProGet.Extensibility
{
    /// <summary>
    /// Implemented by an Privobex API provider to enable it as a missing persistent property handler
    /// when serializing settings to persistent storage.
    /// </summary>
    public interface IMissingPersistentPropertyHandler : IExtensible
    {
        /// <summary>
        /// Called when an unexpected property is present during deserialization.
        /// </summary>
        /// <param name="missingProperties">Missing properties.</param>
        void OnDeserializedMissingProperties(IDictionary<string, string> missingProperties);
    }
}

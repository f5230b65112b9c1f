using System.Linq;
using System.Xml.Linq;

namespace Privobex.ProGet.Extensibility
{
    /// <summary>
    /// Interface that can be implemented by Privobex API providers to enable custom naming/serialization
    /// of configuration settings.
    /// </summary>
    public interface ICustomPersistentSerializer
    {
        /// <summary>
        /// Serializes an instance into an object that can be safely serialized into XML.
        /// </summary>
        /// <param name="instance">Instance to serialize.</param>
        /// <returns>Serialized instance.</returns>
        object Serialize(object instance);
        /// <summary>
        /// Deserializes an instance from XML.
        /// </summary>
        /// <param name="element">XML element to deserialize from.</param>
        /// <returns>Deserialized instance.</returns>
        object Deserialize(XElement element);
    }
}

using System.Xml.Linq;
using System.Xml.Serialization;
using Privobex.Serialization;

namespace Privobex.ProGet.Packages
{
    internal static class XElementExtensions
    {
        /// <summary>
        /// Gets the innerXML content of the specified element. This method may return <c>null</c>.
        /// </summary>
        public static string InnerXml(this XElement element)
        {
            if (element == null)
                return null;

            using (var reader = element.CreateReader())
            {
                reader.MoveToContent();
                return reader.ReadInnerXml();
            }
        }
    }
}

/*
 * Adapter base for OData feeds that receives the feed text as a TextReader and returns a
 * TextReader.
 */
using System.IO;

namespace Privobex.ProGet.Extensibility.Adapters.Feeds
{
    /// <summary>
    /// Provides a base class to create a feed adapter to OData feeds.
    /// </summary>
    public abstract class ODataAdapterBase : AdapterBase<TextReader, TextReader>
    {
        protected ODataAdapterBase()
        {
        }
    }
}

// Stand-in for the framework's Privobex.Configuration: the base of a configuration class under a
// scope, and the source its subclass supplies for reading and writing values.
using Privobex.Configuration.Sources;

namespace Privobex.Configuration
{
    public abstract class Config
    {
        protected Config(string scope)
        {
        }

        protected abstract IConfigSource GetConfigSource();
    }
}

namespace Privobex.Configuration.Sources
{
    public interface IConfigSource
    {
        string ReadConfigValue(string scope, string key);
        void WriteConfigValue(string scope, string key, string value);
    }
}

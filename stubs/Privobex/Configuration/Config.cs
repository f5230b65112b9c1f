// Stand-in for the framework's Privobex.Configuration: a configuration class reads and writes its
// values, under its scope, through the source the subclass supplies.
using Privobex.Configuration.Sources;

namespace Privobex.Configuration
{
    public abstract class Config
    {
        protected Config(string scope)
        {
            this.Scope = scope;
        }

        public string Scope { get; }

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

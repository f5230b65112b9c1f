/*
 * Configuration settings kept in the database. Subclasses pass a scope, and every read and write
 * goes through the one shared DbConfig source to the Configuration_GetValue and
 * Configuration_SetValue stored procedures.
 */
using Privobex.Configuration;
using Privobex.Configuration.Sources;
using Privobex.Data;
using Privobex.ProGet.Data.StoredProcedures;

namespace Privobex.ProGet.Data
{
    [Undisclosed]
    public abstract class ProGetConfigBase : Config
    {
        protected ProGetConfigBase(string scope) : base(scope) { }

        /// <summary>
        /// Sealed, so no subclass can point its settings anywhere but the database.
        /// </summary>
        protected sealed override IConfigSource GetConfigSource()
        {
            return DbConfig.Instance;
        }

        private sealed class DbConfig : IConfigSource
        {
            public static readonly IConfigSource Instance = new DbConfig();

            string IConfigSource.ReadConfigValue(string scope, string key)
            {
                // A missing row reads back as null through the Value shim.
                return StoredProcs.Configuration_GetValue(scope, key).Value();
            }
            void IConfigSource.WriteConfigValue(string scope, string key, string value)
            {
                StoredProcs.Configuration_SetValue(scope, key, value).ExecuteNonQuery();
            }
        }
    }
}

/*
 * Reads configuration rows as typed Configuration records with no filter parameters; unlike
 * Configuration_GetValue, it takes no scope or key.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Privobex.Data;
using Privobex.ProGet.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;
using T = Privobex.ProGet.Data.Tables;
using SP = Privobex.ProGet.Data.StoredProcedures;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Configuration_GetConfiguration : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Configuration_GetConfiguration()
        {
        }
        /// <summary>
        /// Execute types the rows of a DataTable, while Enumerate reads the same records through a
        /// data reader.
        /// </summary>
        public IEnumerable<T::Configuration> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<T::Configuration>();
        }
        public IEnumerable<T::Configuration> Enumerate()
        {
            return base.ExecuteDataReader<T::Configuration>();
        }
    }
}

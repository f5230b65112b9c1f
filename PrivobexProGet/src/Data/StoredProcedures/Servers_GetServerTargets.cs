using System.Collections.Generic;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Servers_GetServerTargets] stored procedure.
    /// </summary>
    public class Servers_GetServerTargets : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Servers_GetServerTargets"/> class.
        /// </summary>
        public Servers_GetServerTargets(
            )
        {
        }

        public IEnumerable<Tables.UniqueServerTargets> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.UniqueServerTargets>();
        }

        public IEnumerable<Tables.UniqueServerTargets> Enumerate()
        {
            return this.ExecuteDataReader<Tables.UniqueServerTargets>();
        }

    }
}

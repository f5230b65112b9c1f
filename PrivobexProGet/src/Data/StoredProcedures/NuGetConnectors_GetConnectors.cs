using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Gets connectors for a feed</summary>
    public class NuGetConnectors_GetConnectors : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NuGetConnectors_GetConnectors instance.
        /// </summary>
        public NuGetConnectors_GetConnectors(int? Feed_Id)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure as a static list of NuGetConnectors instances.
        /// </summary>
        public IEnumerable<Tables.NuGetConnectors> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.NuGetConnectors>();
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure as a dynamic list of NuGetConnectors instances.
        /// </summary>
        public IEnumerable<Tables.NuGetConnectors> Enumerate()
        {
            return this.ExecuteDataReader<Tables.NuGetConnectors>();
        }
    }
}

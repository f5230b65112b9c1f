/*
 * Reads pending deployments as Deployments_Extended rows with no parameters, through either a
 * DataTable (Execute) or a data reader (Enumerate).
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
    public class Deployments_GetPendingDeployments : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Deployments_GetPendingDeployments()
        {
        }
        /// <summary>
        /// The shared record type lets these rows be handled like those from the other deployment
        /// list procedures.
        /// </summary>
        public IEnumerable<T::Deployments_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<T::Deployments_Extended>();
        }
        public IEnumerable<T::Deployments_Extended> Enumerate()
        {
            return base.ExecuteDataReader<T::Deployments_Extended>();
        }
    }
}

/*
 * Lists deployments for one server as Deployments_Extended rows, the same record type
 * Deployments_GetDeployments returns, with a row count passed through to the procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Privobex.Data;
using Privobex.ProGet.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;
using T = Privobex.ProGet.Data.Tables;
using SP = Privobex.ProGet.Data.StoredProcedures;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Deployments_GetDeploymentsByServer : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Deployments_GetDeploymentsByServer(int? Server_Id, int? Row_Count)
        {
            this.AddParam("@Server_Id", DbType.Int32, 0, ParameterDirection.Input, Server_Id);
            this.AddParam("@Row_Count", DbType.Int32, 0, ParameterDirection.Input, Row_Count);
        }
        /// <summary>
        /// Execute goes through a DataTable, while Enumerate below reads the same rows through a
        /// data reader.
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

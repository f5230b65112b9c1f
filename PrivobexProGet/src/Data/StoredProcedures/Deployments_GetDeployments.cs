/*
 * Lists deployments as Deployments_Extended rows, filtered by feed, project and release number
 * with a row count, read through either a DataTable or a data reader.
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
    public class Deployments_GetDeployments : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Deployments_GetDeployments(int? Feed_Id, int? Project_Id, string Release_Number, int? Row_Count)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Project_Id", DbType.Int32, 0, ParameterDirection.Input, Project_Id);
            // Release numbers go up to 50 characters, the same size Deployments_CreateDeployment
            // uses.
            this.AddParam("@Release_Number", DbType.String, 50, ParameterDirection.Input, Release_Number);
            this.AddParam("@Row_Count", DbType.Int32, 0, ParameterDirection.Input, Row_Count);
        }
        /// <summary>
        /// Execute types a filled DataTable; Enumerate reads the same records through a data
        /// reader.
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

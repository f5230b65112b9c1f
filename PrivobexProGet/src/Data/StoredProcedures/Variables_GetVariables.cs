/*
 * Lists variables filtered by optional environment, server, project and release values. It takes
 * the same parameters and yields the same Variables_Extended row type as the deployment-value
 * lookup.
 */
using System;
using System.Collections.Generic;
using Privobex.Data;
using Privobex.ProGet.Data.Tables;
using System.Data;
using System.Data.SqlClient;

namespace Privobex.ProGet.Data.StoredProcedures
{    
    public class Variables_GetVariables : WrappedStoredProcedure<ProGetDataFactory>
    {        
        public Variables_GetVariables(
            int? Environment_Id, 
            int? Server_Id, 
            int? Project_Id, 
            string Release_Number
        )
        {
            this.AddParam("@Environment_Id", DbType.Int32, 0, ParameterDirection.Input, Environment_Id);
            this.AddParam("@Server_Id", DbType.Int32, 0, ParameterDirection.Input, Server_Id);
            this.AddParam("@Project_Id", DbType.Int32, 0, ParameterDirection.Input, Project_Id);
            this.AddParam("@Release_Number", DbType.String, 50, ParameterDirection.Input, Release_Number);
        }
        
        public IEnumerable<Tables.Variables_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.Variables_Extended>();
        }
        /// <summary>
        /// Reads through ExecuteDataReader instead of first building a DataTable as Execute does.
        /// Both methods yield the same row type.
        /// </summary>
        public IEnumerable<Tables.Variables_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.Variables_Extended>();
        }
    }

}

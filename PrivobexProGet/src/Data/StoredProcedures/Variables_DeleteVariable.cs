/*
 * Deletes a variable identified by its name and its optional project, release, environment and
 * server scope. Execute runs the procedure and returns nothing.
 */
using System;
using Privobex.Data;
using Privobex.ProGet.Data.Tables;
using System.Data;
using System.Data.SqlClient;

namespace Privobex.ProGet.Data.StoredProcedures
{    
    public class Variables_DeleteVariable : WrappedStoredProcedure<ProGetDataFactory>
    {        
        /// <summary>
        /// The argument order here (project before environment and server) differs from the
        /// create-or-update wrapper, so positional callers must follow this list.
        /// </summary>
        public Variables_DeleteVariable(
            string Variable_Name, 
            int? Project_Id, 
            string Release_Number, 
            int? Environment_Id, 
            int? Server_Id
        )
        {
            this.AddParam("@Variable_Name", DbType.String, 50, ParameterDirection.Input, Variable_Name);
            this.AddParam("@Project_Id", DbType.Int32, 0, ParameterDirection.Input, Project_Id);
            this.AddParam("@Release_Number", DbType.String, 50, ParameterDirection.Input, Release_Number);
            this.AddParam("@Environment_Id", DbType.Int32, 0, ParameterDirection.Input, Environment_Id);
            this.AddParam("@Server_Id", DbType.Int32, 0, ParameterDirection.Input, Server_Id);
        }
        
        public void Execute()
        {
            this.ExecuteNonQuery();
        }

    }

}

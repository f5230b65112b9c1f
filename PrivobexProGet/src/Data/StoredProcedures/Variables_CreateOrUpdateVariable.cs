/*
 * Creates or updates a named variable whose scope is set by optional environment, server, project
 * and release values, plus two one-character flags. The constructor binds every argument as an
 * input parameter, and Execute runs the procedure without returning a result.
 */
using System;
using Privobex.Data;
using Privobex.ProGet.Data.Tables;
using System.Data;
using System.Data.SqlClient;

namespace Privobex.ProGet.Data.StoredProcedures
{    
    public class Variables_CreateOrUpdateVariable : WrappedStoredProcedure<ProGetDataFactory>
    {        
        public Variables_CreateOrUpdateVariable(
            string Variable_Name, 
            string Variable_Value, 
            int? Environment_Id, 
            int? Server_Id, 
            int? Project_Id, 
            string Release_Number, 
            string ExportToPowerShell_Indicator, 
            string ApplyToConfigFiles_Indicator
        )
        {
            this.AddParam("@Variable_Name", DbType.String, 50, ParameterDirection.Input, Variable_Name);
            // Size -1 is the ADO.NET convention for an unbounded string, so the value has no fixed
            // length limit, unlike the 50-character name.
            this.AddParam("@Variable_Value", DbType.String, -1, ParameterDirection.Input, Variable_Value);
            // The scope ids are nullable ints, so any of them can be left unset and passed as null
            // to the procedure.
            this.AddParam("@Environment_Id", DbType.Int32, 0, ParameterDirection.Input, Environment_Id);
            this.AddParam("@Server_Id", DbType.Int32, 0, ParameterDirection.Input, Server_Id);
            this.AddParam("@Project_Id", DbType.Int32, 0, ParameterDirection.Input, Project_Id);
            this.AddParam("@Release_Number", DbType.String, 50, ParameterDirection.Input, Release_Number);
            this.AddParam("@ExportToPowerShell_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, ExportToPowerShell_Indicator);
            this.AddParam("@ApplyToConfigFiles_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, ApplyToConfigFiles_Indicator);
        }
        
        public void Execute()
        {
            this.ExecuteNonQuery();
        }

    }

}

/*
 * Takes the same authorization inputs as Security_IsAuthorizedForAnyTask, plus a task id and a
 * feed id. The answer is a one-character indicator in an input-output parameter.
 */
using System;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Security_IsAuthorizedForTask : WrappedStoredProcedure<ProGetDataFactory> 
    {
        public Security_IsAuthorizedForTask(string BuiltIn_Directory_Indicator, string User_Name, string GroupNames_Csv, int? Task_Id, int? Feed_Id, string Authorized_Indicator)
        {
            this.AddParam("@BuiltIn_Directory_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, BuiltIn_Directory_Indicator);
            this.AddParam("@User_Name", DbType.String, 255, ParameterDirection.Input, User_Name);
            this.AddParam("@GroupNames_Csv", DbType.String, -1, ParameterDirection.Input, GroupNames_Csv);
            // The task and feed ids are nullable and are passed through unchanged, because the
            // wrapper does not check them.
            this.AddParam("@Task_Id", DbType.Int32, 0, ParameterDirection.Input, Task_Id);
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Authorized_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.InputOutput, Authorized_Indicator);
        }
        public string Authorized_Indicator
        {
            get { return this.GetParamVal<string>("@Authorized_Indicator"); }
        }
        public string Execute()
        {
            // The procedure runs before the indicator is read, so the returned string is the value
            // left in the parameter after the procedure ran.
            this.ExecuteNonQuery();
            return this.Authorized_Indicator;
        }
    }
}

using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the Projects_CreateOrUpdateProject stored procedure.
    /// </summary>
    public class Projects_CreateOrUpdateProject : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the Projects_CreateOrUpdateProject class.
        /// </summary>
        public Projects_CreateOrUpdateProject(int? Project_Id, int? Feed_Id, string Project_Name, string Project_Description, string EnvironmentIds_Csv)
        {
            this.AddParam("@Project_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Project_Id);
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Project_Name", DbType.String, 50, ParameterDirection.Input, Project_Name);
            this.AddParam("@Project_Description", DbType.String, -1, ParameterDirection.Input, Project_Description);
            this.AddParam("@EnvironmentIds_Csv", DbType.AnsiString, -1, ParameterDirection.Input, EnvironmentIds_Csv);
        }

        /// <summary>
        /// Gets the value of the Project_Id output parameter.
        /// </summary>
        public int? Project_Id
        {
            get { return this.GetParamVal<int?>("@Project_Id"); }
        }
                /// <summary>
        /// Executes the stored procedure immediately and returns its return value.
        /// </summary>
        public int? Execute()
        {
            this.ExecuteNonQuery();
            return this.Project_Id;
        }
    }
}

using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the Projects_DeleteProjectPackage stored procedure.
    /// </summary>
    public class Projects_DeleteProjectPackage : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the Projects_DeleteProjectPackage class.
        /// </summary>
        public Projects_DeleteProjectPackage(int? Project_Id, string Package_Id)
        {
            this.AddParam("@Project_Id", DbType.Int32, 0, ParameterDirection.Input, Project_Id);
            this.AddParam("@Package_Id", DbType.String, 255, ParameterDirection.Input, Package_Id);
        }
                /// <summary>
        /// Executes the stored procedure immediately.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}

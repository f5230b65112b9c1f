using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the Releases_DeleteRelease stored procedure.
    /// </summary>
    public class Releases_DeleteRelease : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the Releases_DeleteRelease class.
        /// </summary>
        public Releases_DeleteRelease(int? Project_Id, string Release_Number)
        {
            this.AddParam("@Project_Id", DbType.Int32, 0, ParameterDirection.Input, Project_Id);
            this.AddParam("@Release_Number", DbType.String, 50, ParameterDirection.Input, Release_Number);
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

using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the Releases_CreateOrUpdateRelease stored procedure.
    /// </summary>
    public class Releases_CreateOrUpdateRelease : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the Releases_CreateOrUpdateRelease class.
        /// </summary>
        public Releases_CreateOrUpdateRelease(int? Project_Id, string Release_Number, string ReleaseNotes_Text)
        {
            this.AddParam("@Project_Id", DbType.Int32, 0, ParameterDirection.Input, Project_Id);
            this.AddParam("@Release_Number", DbType.String, 50, ParameterDirection.Input, Release_Number);
            this.AddParam("@ReleaseNotes_Text", DbType.String, -1, ParameterDirection.Input, ReleaseNotes_Text);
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

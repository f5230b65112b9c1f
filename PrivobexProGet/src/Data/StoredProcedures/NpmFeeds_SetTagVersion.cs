using System;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Changes the version of a tag, adding it if it does not exist, or removing it if Tag_Version is NULL.</summary>
    public class NpmFeeds_SetTagVersion : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NpmFeeds_SetTagVersion instance.
        /// </summary>
        public NpmFeeds_SetTagVersion(int? Feed_Id, string Package_Name, string Tag_Name, string Tag_Version)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Package_Name", DbType.String, 200, ParameterDirection.Input, Package_Name);
            this.AddParam("@Tag_Name", DbType.String, 200, ParameterDirection.Input, Tag_Name);
            this.AddParam("@Tag_Version", DbType.AnsiString, 200, ParameterDirection.Input, Tag_Version);
        }

        /// <summary>
        /// Executes the stored procedure.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}

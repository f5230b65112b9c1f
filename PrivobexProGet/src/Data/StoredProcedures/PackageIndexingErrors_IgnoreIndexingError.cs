using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the PackageIndexingErrors_IgnoreIndexingError stored procedure.
    /// </summary>
    public class PackageIndexingErrors_IgnoreIndexingError : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the PackageIndexingErrors_IgnoreIndexingError class.
        /// </summary>
        public PackageIndexingErrors_IgnoreIndexingError(int? Feed_Id, string PackageFile_Name)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@PackageFile_Name", DbType.String, 255, ParameterDirection.Input, PackageFile_Name);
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

using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the PackageIndexingErrors_DeleteIndexingError stored procedure.
    /// </summary>
    public class PackageIndexingErrors_DeleteIndexingError : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the PackageIndexingErrors_DeleteIndexingError class.
        /// </summary>
        public PackageIndexingErrors_DeleteIndexingError(int? Feed_Id, string PackageFile_Name)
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

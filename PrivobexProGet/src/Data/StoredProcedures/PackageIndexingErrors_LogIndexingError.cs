/*
 * Records one package indexing failure in the database. The constructor binds the feed id, package
 * file name, message text and stack-trace bytes as input parameters, and Execute runs the
 * procedure with ExecuteNonQuery and returns nothing.
 */
using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Represents the PackageIndexingErrors_LogIndexingError stored procedure.
    /// </summary>
    public class PackageIndexingErrors_LogIndexingError : Privobex.Data.WrappedStoredProcedure<Privobex.ProGet.Data.ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the PackageIndexingErrors_LogIndexingError class.
        /// </summary>
        public PackageIndexingErrors_LogIndexingError(int? Feed_Id, string PackageFile_Name, string ErrorMessage_Text, byte[] StackTrace_Bytes)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@PackageFile_Name", DbType.String, 255, ParameterDirection.Input, PackageFile_Name);
            // The message text gets a size of -1 rather than a fixed length like the 255 used for
            // the file name.
            this.AddParam("@ErrorMessage_Text", DbType.String, -1, ParameterDirection.Input, ErrorMessage_Text);
            // The stack trace is sent as raw binary rather than text, and also uses a size of -1.
            this.AddParam("@StackTrace_Bytes", DbType.Binary, -1, ParameterDirection.Input, StackTrace_Bytes);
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

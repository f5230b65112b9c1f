/*
 * Sends an error record for one package file in one feed to a stored procedure. The record holds
 * message text and stack trace bytes, and no result comes back.
 */
using System;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Packages_LogIndexingError : WrappedStoredProcedure<ProGetDataFactory> 
    {
        public Packages_LogIndexingError(int? Feed_Id, string PackageFile_Name, string ErrorMessage_Text, byte[] StackTrace_Bytes)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@PackageFile_Name", DbType.String, 255, ParameterDirection.Input, PackageFile_Name);
            this.AddParam("@ErrorMessage_Text", DbType.String, -1, ParameterDirection.Input, ErrorMessage_Text);
            // The message and the stack trace are both sized -1. The trace goes as raw bytes, so
            // the caller chooses how it is encoded.
            this.AddParam("@StackTrace_Bytes", DbType.Binary, -1, ParameterDirection.Input, StackTrace_Bytes);
        }
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}

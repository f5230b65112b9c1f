/*
 * Runs a stored procedure that adds one download record, naming the feed by its name rather than
 * its id. The record also carries package id, version text, user name, client IP address and user
 * agent. All six parameters are inputs, and Execute returns nothing.
 */
using System;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Adds a package download tracking record</summary>
    public class PackageDownloads_AddDownload : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new PackageDownloads_AddDownload instance.
        /// </summary>
        public PackageDownloads_AddDownload(string Feed_Name, string Package_Id, string Version_Text, string User_Name, string IP_Address, string UserAgent_Name)
        {
            // The feed is identified by a name of at most 50 characters, unlike the other
            // wrappers, which take an integer feed id.
            this.AddParam("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name);
            this.AddParam("@Package_Id", DbType.String, 255, ParameterDirection.Input, Package_Id);
            this.AddParam("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text);
            this.AddParam("@User_Name", DbType.String, 255, ParameterDirection.Input, User_Name);
            this.AddParam("@IP_Address", DbType.AnsiString, 15, ParameterDirection.Input, IP_Address);
            this.AddParam("@UserAgent_Name", DbType.String, 255, ParameterDirection.Input, UserAgent_Name);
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

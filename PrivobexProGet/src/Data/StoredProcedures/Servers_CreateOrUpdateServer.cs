/*
 * Creates or updates a server record through the Servers_CreateOrUpdateServer stored procedure and
 * returns its id. Besides the name, address, port, SSL flag, user name and Chocolatey bin path, it
 * sends two packed lists: server targets as one string and environment ids as one comma-separated
 * string. The id is an input/output parameter, read back once the procedure has run.
 */
using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Servers_CreateOrUpdateServer] stored procedure.
    /// </summary>
    public class Servers_CreateOrUpdateServer : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Servers_CreateOrUpdateServer"/> class.
        /// </summary>
        public Servers_CreateOrUpdateServer(
            int? Server_Id,
            string Server_Name,
            string Server_Address,
            string Ssl_Indicator,
            int? Server_Port,
            string UserName_Text,
            string ChocolateyBin_Path,
            string ServerTargets_Ssv,
            string EnvironmentIds_Csv
            )
        {
            // InputOutput: pass an existing id or null, and read the final id back after Execute.
            this.AddParam("@Server_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Server_Id);
            this.AddParam("@Server_Name", DbType.String, 50, ParameterDirection.Input, Server_Name);
            // The name is sized 50, the address 255, the user name 250 and the Chocolatey path
            // 260.
            this.AddParam("@Server_Address", DbType.String, 255, ParameterDirection.Input, Server_Address);
            // The SSL flag is a one-character ANSI code, and the port is a nullable Int32 with no
            // range check here.
            this.AddParam("@Ssl_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Ssl_Indicator);
            this.AddParam("@Server_Port", DbType.Int32, 0, ParameterDirection.Input, Server_Port);
            this.AddParam("@UserName_Text", DbType.String, 250, ParameterDirection.Input, UserName_Text);
            this.AddParam("@ChocolateyBin_Path", DbType.String, 260, ParameterDirection.Input, ChocolateyBin_Path);
            // Targets and environment ids are pre-joined strings with size -1; the environment ids
            // are ANSI.
            this.AddParam("@ServerTargets_Ssv", DbType.String, -1, ParameterDirection.Input, ServerTargets_Ssv);
            this.AddParam("@EnvironmentIds_Csv", DbType.AnsiString, -1, ParameterDirection.Input, EnvironmentIds_Csv);
        }

        /// <summary>
        /// Shows the procedure's output only after Execute has run.
        /// </summary>
        public int? Server_Id
        {
            get { return this.GetParamVal<int?>("@Server_Id"); }
        }

        public int? Execute()
        {
            this.ExecuteNonQuery();
            return this.Server_Id;
        }

    }
}

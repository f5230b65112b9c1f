/*
 * Stores new script contents as a version through the Scripts_CreateScriptVersion stored
 * procedure. The version number comes back through an input/output parameter.
 */
using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Scripts_CreateScriptVersion] stored procedure.
    /// </summary>
    public class Scripts_CreateScriptVersion : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Scripts_CreateScriptVersion"/> class.
        /// </summary>
        public Scripts_CreateScriptVersion(
            int? Script_Id,
            byte[] Contents_Bytes,
            int? Script_Version
            )
        {
            this.AddParam("@Script_Id", DbType.Int32, 0, ParameterDirection.Input, Script_Id);
            // The script body is sent as binary with size -1, so no fixed length is set here.
            this.AddParam("@Contents_Bytes", DbType.Binary, -1, ParameterDirection.Input, Contents_Bytes);
            // InputOutput: whatever version number the procedure sets replaces the one passed in.
            this.AddParam("@Script_Version", DbType.Int32, 0, ParameterDirection.InputOutput, Script_Version);
        }

        /// <summary>
        /// Reflects the procedure's output only once Execute has run.
        /// </summary>
        public int? Script_Version
        {
            get { return this.GetParamVal<int?>("@Script_Version"); }
        }

        public int? Execute()
        {
            this.ExecuteNonQuery();
            return this.Script_Version;
        }

    }
}

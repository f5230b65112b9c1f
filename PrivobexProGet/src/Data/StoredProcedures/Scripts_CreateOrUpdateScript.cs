/*
 * Creates or updates a script through the Scripts_CreateOrUpdateScript stored procedure and
 * returns the script id. The id is an input/output parameter: the caller passes an existing id or
 * null, and reads back whatever id the procedure leaves in it.
 */
using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Scripts_CreateOrUpdateScript] stored procedure.
    /// </summary>
    public class Scripts_CreateOrUpdateScript : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Scripts_CreateOrUpdateScript"/> class.
        /// </summary>
        public Scripts_CreateOrUpdateScript(
            int? Script_Id,
            string Script_Name,
            string EmbedInPackage_Indicator,
            string Active_Indicator
            )
        {
            // InputOutput, so the value passed in is replaced by the procedure's output once the
            // call has run.
            this.AddParam("@Script_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Script_Id);
            this.AddParam("@Script_Name", DbType.String, 50, ParameterDirection.Input, Script_Name);
            // Both indicators are one-character ANSI codes.
            this.AddParam("@EmbedInPackage_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, EmbedInPackage_Indicator);
            this.AddParam("@Active_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Active_Indicator);
        }

        /// <summary>
        /// Shows the procedure's value only after Execute; before that it holds the constructor
        /// input.
        /// </summary>
        public int? Script_Id
        {
            get { return this.GetParamVal<int?>("@Script_Id"); }
        }

        public int? Execute()
        {
            this.ExecuteNonQuery();
            return this.Script_Id;
        }

    }
}

/*
 * Creates or updates one script parameter through the Scripts_CreateOrUpdateParameter stored
 * procedure. The parameter is addressed by script id plus sequence number, and its name,
 * description, default value and input-type code are sent along. Nothing is returned to the
 * caller.
 */
using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Scripts_CreateOrUpdateParameter] stored procedure.
    /// </summary>
    public class Scripts_CreateOrUpdateParameter : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Scripts_CreateOrUpdateParameter"/> class.
        /// </summary>
        public Scripts_CreateOrUpdateParameter(
            int? Script_Id,
            int? Sequence_Number,
            string Parameter_Name,
            string Description_Text,
            string DefaultValue_Text,
            string InputType_Code
            )
        {
            // Script_Id together with Sequence_Number picks the parameter; the same pair is what
            // Scripts_DeleteParameter takes.
            this.AddParam("@Script_Id", DbType.Int32, 0, ParameterDirection.Input, Script_Id);
            this.AddParam("@Sequence_Number", DbType.Int32, 0, ParameterDirection.Input, Sequence_Number);
            // The name is limited to size 50, while the description and default value are sent
            // with size -1 and have no fixed cap here.
            this.AddParam("@Parameter_Name", DbType.String, 50, ParameterDirection.Input, Parameter_Name);
            this.AddParam("@Description_Text", DbType.String, -1, ParameterDirection.Input, Description_Text);
            this.AddParam("@DefaultValue_Text", DbType.String, -1, ParameterDirection.Input, DefaultValue_Text);
            // The input type is a single-character ANSI code.
            this.AddParam("@InputType_Code", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, InputType_Code);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }

    }
}

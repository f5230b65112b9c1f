using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Scripts_DeleteParameter] stored procedure.
    /// </summary>
    public class Scripts_DeleteParameter : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Scripts_DeleteParameter"/> class.
        /// </summary>
        public Scripts_DeleteParameter(
            int? Script_Id,
            int? Sequence_Number
            )
        {
            this.AddParam("@Script_Id", DbType.Int32, 0, ParameterDirection.Input, Script_Id);
            this.AddParam("@Sequence_Number", DbType.Int32, 0, ParameterDirection.Input, Sequence_Number);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }

    }
}

using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Scripts_DeleteScript] stored procedure.
    /// </summary>
    public class Scripts_DeleteScript : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Scripts_DeleteScript"/> class.
        /// </summary>
        public Scripts_DeleteScript(
            int? Script_Id
            )
        {
            this.AddParam("@Script_Id", DbType.Int32, 0, ParameterDirection.Input, Script_Id);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }

    }
}

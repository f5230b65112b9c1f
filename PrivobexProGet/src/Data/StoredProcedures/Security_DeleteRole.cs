using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Security_DeleteRole] stored procedure.
    /// </summary>
    public class Security_DeleteRole : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Security_DeleteRole"/> class.
        /// </summary>
        public Security_DeleteRole(
            int? Role_Id
            )
        {
            this.AddParam("@Role_Id", DbType.Int32, 0, ParameterDirection.Input, Role_Id);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }

    }
}

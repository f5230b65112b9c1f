using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Security_RemovePrivilege] stored procedure.
    /// </summary>
    public class Security_RemovePrivilege : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Security_RemovePrivilege"/> class.
        /// </summary>
        public Security_RemovePrivilege(
            int? Privilege_Id
            )
        {
            this.AddParam("@Privilege_Id", DbType.Int32, 0, ParameterDirection.Input, Privilege_Id);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }

    }
}

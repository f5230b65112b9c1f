using System.Collections.Generic;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Users_GetGroups] stored procedure.
    /// </summary>
    public class Users_GetGroups : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Users_GetGroups"/> class.
        /// </summary>
        public Users_GetGroups(
            )
        {
        }

        public IEnumerable<Tables.Groups> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.Groups>();
        }

        public IEnumerable<Tables.Groups> Enumerate()
        {
            return this.ExecuteDataReader<Tables.Groups>();
        }

    }
}

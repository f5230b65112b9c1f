using System.Collections.Generic;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [UserDirectories_GetDirectories] stored procedure.
    /// </summary>
    public class UserDirectories_GetDirectories : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserDirectories_GetDirectories"/> class.
        /// </summary>
        public UserDirectories_GetDirectories(
            )
        {
        }

        public IEnumerable<Tables.UserDirectories> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.UserDirectories>();
        }

        public IEnumerable<Tables.UserDirectories> Enumerate()
        {
            return this.ExecuteDataReader<Tables.UserDirectories>();
        }

    }
}

/*
 * Fetches the users who belong to a named group and offers two ways to read the rows as Users
 * objects.
 */
using System.Collections.Generic;
using Privobex.Data;
using Privobex.ProGet.Data.Tables;
using System.Data;
using System.Data.SqlClient;

namespace Privobex.ProGet.Data.StoredProcedures
{    
    public class Users_GetUsersInGroup : WrappedStoredProcedure<ProGetDataFactory>
    {        
        public Users_GetUsersInGroup(
            string Group_Name
        )
        {
            this.AddParam("@Group_Name", DbType.AnsiString, 50, ParameterDirection.Input, Group_Name);
        }
        
        public IEnumerable<Tables.Users> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.Users>();
        }
        /// <summary>
        /// Unlike Execute, this reads through ExecuteDataReader instead of first filling a
        /// DataTable and converting it.
        /// </summary>
        public IEnumerable<Tables.Users> Enumerate()
        {
            return this.ExecuteDataReader<Tables.Users>();
        }
    }

}

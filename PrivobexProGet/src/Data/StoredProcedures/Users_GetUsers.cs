/*
 * Works like the single-user lookup but takes no filter parameter. Execute returns the Users and
 * UserGroups result sets inside one DataSet.
 */
using System.Collections.Generic;
using Privobex.Data;
using Privobex.ProGet.Data.Tables;
using System.Data;
using System.Data.SqlClient;

namespace Privobex.ProGet.Data.StoredProcedures
{    
    public class Users_GetUsers : WrappedStoredProcedure<ProGetDataFactory>
    {        
        public Users_GetUsers()
        {
        }
        
        public Users_GetUsers_Output Execute()
        {
            return new Users_GetUsers_Output(this.ExecuteDataSet("Users", "UserGroups"));
        }
        
        public sealed class Users_GetUsers_Output
        {
            
            private DataSet dataSet;
            
            internal Users_GetUsers_Output(DataSet dataSet)
            {
                this.dataSet = dataSet;
            }
            
            /// <summary>
            /// The property converts the stored table on each read and does not cache it, so
            /// repeated reads repeat the conversion.
            /// </summary>
            public IEnumerable<Tables.Users> Users { get { return dataSet.Tables["Users"].AsStrongTyped<Tables.Users>(); } }
            public IEnumerable<Tables.UserGroups> UserGroups { get { return dataSet.Tables["UserGroups"].AsStrongTyped<Tables.UserGroups>(); } }
        }

    }

}

/*
 * Runs a stored procedure that fetches one user by name, together with group rows, in a single
 * call. Execute wraps the resulting DataSet in an output object that exposes each table as typed
 * rows.
 */
using System;
using System.Collections.Generic;
using Privobex.Data;
using Privobex.ProGet.Data.Tables;
using System.Data;
using System.Data.SqlClient;

namespace Privobex.ProGet.Data.StoredProcedures
{    
    public class Users_GetUser : WrappedStoredProcedure<ProGetDataFactory>
    {        
        public Users_GetUser(
            string User_Name
        )
        {
            this.AddParam("@User_Name", DbType.String, 255, ParameterDirection.Input, User_Name);
        }
        
        public Users_GetUser_Output Execute()
        {
            // These names label the result sets in order. They must match the keys that the output
            // properties look up.
            return new Users_GetUser_Output(this.ExecuteDataSet("Users", "UserGroups"));
        }
        
        public sealed class Users_GetUser_Output
        {
            
            private DataSet dataSet;
            
            internal Users_GetUser_Output(DataSet dataSet)
            {
                this.dataSet = dataSet;
            }
            
            public IEnumerable<Tables.Users> Users { get { return dataSet.Tables["Users"].AsStrongTyped<Tables.Users>(); } }
            public IEnumerable<Tables.UserGroups> UserGroups { get { return dataSet.Tables["UserGroups"].AsStrongTyped<Tables.UserGroups>(); } }
        }

    }

}

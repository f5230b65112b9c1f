/*
 * Creates or updates a user directory through the UserDirectories_CreateOrUpdateDirectory stored
 * procedure and returns its id. The configuration is sent as XML, and the id is an input/output
 * parameter that is read back after the call.
 */
using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [UserDirectories_CreateOrUpdateDirectory] stored procedure.
    /// </summary>
    public class UserDirectories_CreateOrUpdateDirectory : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserDirectories_CreateOrUpdateDirectory"/> class.
        /// </summary>
        public UserDirectories_CreateOrUpdateDirectory(
            string UserDirectory_Name,
            string UserDirectory_Configuration,
            int? UserDirectory_Id
            )
        {
            // The name is capped at size 50.
            this.AddParam("@UserDirectory_Name", DbType.String, 50, ParameterDirection.Input, UserDirectory_Name);
            // Sent as DbType.Xml with size 0, so the string must hold XML the database can accept.
            this.AddParam("@UserDirectory_Configuration", DbType.Xml, 0, ParameterDirection.Input, UserDirectory_Configuration);
            // Comes last among the parameters but is InputOutput: null or an existing id goes in,
            // and the procedure's id comes out.
            this.AddParam("@UserDirectory_Id", DbType.Int32, 0, ParameterDirection.InputOutput, UserDirectory_Id);
        }

        /// <summary>
        /// Valid as output only after Execute has run.
        /// </summary>
        public int? UserDirectory_Id
        {
            get { return this.GetParamVal<int?>("@UserDirectory_Id"); }
        }

        /// <summary>
        /// Runs the procedure, then returns the id from the output parameter.
        /// </summary>
        public int? Execute()
        {
            this.ExecuteNonQuery();
            return this.UserDirectory_Id;
        }

    }
}

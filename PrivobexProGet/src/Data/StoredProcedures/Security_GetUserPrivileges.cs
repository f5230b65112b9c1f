/*
 * Fetches the privileges that apply to one user through the Security_GetUserPrivileges stored
 * procedure. The user's groups are sent as a single comma-separated string. Rows map to
 * Privileges_Extended, either from a DataTable or through a data reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Security_GetUserPrivileges] stored procedure.
    /// </summary>
    public class Security_GetUserPrivileges : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Security_GetUserPrivileges"/> class.
        /// </summary>
        public Security_GetUserPrivileges(
            int? UserDirectory_Id,
            string User_Name,
            string GroupNames_Csv
            )
        {
            this.AddParam("@UserDirectory_Id", DbType.Int32, 0, ParameterDirection.Input, UserDirectory_Id);
            // The user name is capped at size 255.
            this.AddParam("@User_Name", DbType.String, 255, ParameterDirection.Input, User_Name);
            // The caller must join group names into one string, which is sent with size -1.
            this.AddParam("@GroupNames_Csv", DbType.String, -1, ParameterDirection.Input, GroupNames_Csv);
        }

        /// <summary>
        /// Loads all rows into a DataTable, then maps them.
        /// </summary>
        public IEnumerable<Tables.Privileges_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.Privileges_Extended>();
        }

        /// <summary>
        /// Maps rows from a data reader without a DataTable.
        /// </summary>
        public IEnumerable<Tables.Privileges_Extended> Enumerate()
        {
            return this.ExecuteDataReader<Tables.Privileges_Extended>();
        }

    }
}

/*
 * Adds a privilege through the Security_AddPrivilege stored procedure and returns its id. A
 * privilege ties a principal (from a user directory, by name and a one-character type code) to a
 * role and an optional feed, with a one-character privilege type. The id is passed as an
 * input/output parameter and read back after the call.
 */
using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Security_AddPrivilege] stored procedure.
    /// </summary>
    public class Security_AddPrivilege : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Security_AddPrivilege"/> class.
        /// </summary>
        public Security_AddPrivilege(
            int? Privilege_Id,
            int? UserDirectory_Id,
            string Principal_Name,
            string PrincipalType_Code,
            int? Role_Id,
            int? Feed_Id,
            string PrivilegeType_Code
            )
        {
            // InputOutput: the caller's value goes in, and the procedure's value comes back in the
            // same parameter.
            this.AddParam("@Privilege_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Privilege_Id);
            this.AddParam("@UserDirectory_Id", DbType.Int32, 0, ParameterDirection.Input, UserDirectory_Id);
            // The principal name is capped at size 255, and both type codes are single ANSI
            // characters.
            this.AddParam("@Principal_Name", DbType.String, 255, ParameterDirection.Input, Principal_Name);
            this.AddParam("@PrincipalType_Code", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, PrincipalType_Code);
            this.AddParam("@Role_Id", DbType.Int32, 0, ParameterDirection.Input, Role_Id);
            // Feed_Id is nullable, so it can be left null when no feed is given.
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@PrivilegeType_Code", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, PrivilegeType_Code);
        }

        /// <summary>
        /// Holds the procedure's output only after Execute has run.
        /// </summary>
        public int? Privilege_Id
        {
            get { return this.GetParamVal<int?>("@Privilege_Id"); }
        }

        /// <summary>
        /// Runs the procedure first, then reads the id from the output parameter.
        /// </summary>
        public int? Execute()
        {
            this.ExecuteNonQuery();
            return this.Privilege_Id;
        }

    }
}

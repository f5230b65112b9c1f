/*
 * Creates or updates a role through the Security_CreateOrUpdateRole stored procedure. The role's
 * tasks are passed as one comma-separated string, and the role id comes back through an
 * input/output parameter.
 */
using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Security_CreateOrUpdateRole] stored procedure.
    /// </summary>
    public class Security_CreateOrUpdateRole : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Security_CreateOrUpdateRole"/> class.
        /// </summary>
        public Security_CreateOrUpdateRole(
            int? Role_Id,
            string Role_Name,
            string Tasks_Csv
            )
        {
            // InputOutput, so the id passed in is replaced by the procedure's output.
            this.AddParam("@Role_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Role_Id);
            this.AddParam("@Role_Name", DbType.String, 50, ParameterDirection.Input, Role_Name);
            // Tasks are packed into a single ANSI string with size -1, so the caller must join
            // them before passing them in.
            this.AddParam("@Tasks_Csv", DbType.AnsiString, -1, ParameterDirection.Input, Tasks_Csv);
        }

        /// <summary>
        /// Read it after Execute; before that it holds the input value.
        /// </summary>
        public int? Role_Id
        {
            get { return this.GetParamVal<int?>("@Role_Id"); }
        }

        public int? Execute()
        {
            this.ExecuteNonQuery();
            return this.Role_Id;
        }

    }
}

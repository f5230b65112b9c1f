/*
 * Creates or updates a user by name through the Users_CreateOrUpdateUser stored procedure, sending
 * the display name, email address and group memberships as XML. Nothing is returned to the caller.
 */
using System;
using System.Data;
using Privobex.Data;
using Tables = Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>
    /// Wrapper for the [Users_CreateOrUpdateUser] stored procedure.
    /// </summary>
    public class Users_CreateOrUpdateUser : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Users_CreateOrUpdateUser"/> class.
        /// </summary>
        public Users_CreateOrUpdateUser(
            string User_Name,
            string Display_Name,
            string Email_Address,
            string Groups_Xml
            )
        {
            // The user name is the only key sent; no id is passed or returned.
            this.AddParam("@User_Name", DbType.String, 255, ParameterDirection.Input, User_Name);
            this.AddParam("@Display_Name", DbType.String, 100, ParameterDirection.Input, Display_Name);
            // The email is sent as an ANSI string sized 250, unlike the Unicode name fields.
            this.AddParam("@Email_Address", DbType.AnsiString, 250, ParameterDirection.Input, Email_Address);
            // Groups are sent as an XML string, which the caller must build.
            this.AddParam("@Groups_Xml", DbType.Xml, 0, ParameterDirection.Input, Groups_Xml);
        }

        public void Execute()
        {
            this.ExecuteNonQuery();
        }

    }
}

/*
 * Checks a user name and plain-text password through a stored procedure that reports the outcome
 * in a one-character in/out indicator parameter. Execute runs the procedure and then returns that
 * parameter's value.
 */
using System;
using Privobex.Data;
using Privobex.ProGet.Data.Tables;
using System.Data;
using System.Data.SqlClient;

namespace Privobex.ProGet.Data.StoredProcedures
{    
    public class Users_ValidateLogin : WrappedStoredProcedure<ProGetDataFactory>
    {        
        public Users_ValidateLogin(
            string User_Name, 
            string Password_Text, 
            string Validated_Indicator
        )
        {
            this.AddParam("@User_Name", DbType.String, 255, ParameterDirection.Input, User_Name);
            this.AddParam("@Password_Text", DbType.AnsiString, 20, ParameterDirection.Input, Password_Text);
            this.AddParam("@Validated_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.InputOutput, Validated_Indicator);
        }
        
        /// <summary>
        /// Reads the parameter after execution, which is when ADO.NET writes output values back.
        /// Execute relies on this order by calling ExecuteNonQuery first.
        /// </summary>
        public string Validated_Indicator { get { return this.GetParamVal<string>("@Validated_Indicator"); } }
        
        public string Execute()
        {
            this.ExecuteNonQuery();
            return Validated_Indicator;
        }

    }

}

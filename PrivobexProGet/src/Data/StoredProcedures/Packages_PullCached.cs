/*
 * Runs a stored procedure for one feed, package id and version text. It returns a one-character
 * indicator through an input-output parameter.
 */
using System;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Packages_PullCached : WrappedStoredProcedure<ProGetDataFactory> 
    {
        public Packages_PullCached(int? Feed_Id, string Package_Id, string Version_Text, string Pulled_Indicator)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Package_Id", DbType.String, 255, ParameterDirection.Input, Package_Id);
            this.AddParam("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text);
            // The indicator is both sent and received: the value given to the constructor goes in,
            // and Execute returns whatever the procedure leaves in the parameter.
            this.AddParam("@Pulled_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.InputOutput, Pulled_Indicator);
        }
        public string Pulled_Indicator
        {
            get { return this.GetParamVal<string>("@Pulled_Indicator"); }
        }
        public string Execute()
        {
            this.ExecuteNonQuery();
            return this.Pulled_Indicator;
        }
    }
}

using System;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Determines if we need to pull latest version Returns Y if we need to, modifying the meta data.</summary>
    public class NuGetPackages_PullCached : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NuGetPackages_PullCached instance.
        /// </summary>
        public NuGetPackages_PullCached(int? Feed_Id, string Package_Id, string Version_Text, string Pulled_Indicator)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Package_Id", DbType.String, 255, ParameterDirection.Input, Package_Id);
            this.AddParam("@Version_Text", DbType.String, 50, ParameterDirection.Input, Version_Text);
            this.AddParam("@Pulled_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.InputOutput, Pulled_Indicator);
        }

        public string Pulled_Indicator
        {
            get { return this.GetParamVal<string>("@Pulled_Indicator"); }
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure.
        /// </summary>
        public string Execute()
        {
            this.ExecuteNonQuery();
            return Pulled_Indicator;
        }
    }
}

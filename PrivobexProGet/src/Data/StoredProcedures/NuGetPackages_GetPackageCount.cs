using System;
using System.Data;
using Privobex.Data;
using Privobex.Serialization;

namespace Privobex.ProGet.Data.StoredProcedures
{
    /// <summary>Gets the number of versions of a package</summary>
    public class NuGetPackages_GetPackageCount : WrappedStoredProcedure<ProGetDataFactory>
    {
        /// <summary>
        /// Creates a new NuGetPackages_GetPackageCount instance.
        /// </summary>
        public NuGetPackages_GetPackageCount(int? Feed_Id, string Package_Id, int? Package_Count)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Package_Id", DbType.String, 255, ParameterDirection.Input, Package_Id);
            this.AddParam("@Package_Count", DbType.Int32, 0, ParameterDirection.InputOutput, Package_Count);
        }

        public int? Package_Count
        {
            get { return this.GetParamVal<int?>("@Package_Count"); }
        }

        /// <summary>
        /// Executes the stored procedure, returning the output of the procedure.
        /// </summary>
        public int? Execute()
        {
            this.ExecuteNonQuery();
            return Package_Count;
        }
    }
}

/*
 * Asks a stored procedure for a package count by feed and package id. The count comes back through
 * an input-output parameter, not a result set.
 */
using System;
using System.Data;
using Privobex.Data;
namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Packages_GetPackageCount : WrappedStoredProcedure<ProGetDataFactory> 
    {
        public Packages_GetPackageCount(int? Feed_Id, string Package_Id, int? Package_Count)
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
        /// Order matters here: the procedure runs first, and only then is Package_Count read from
        /// the parameter it filled.
        /// </summary>
        public int? Execute()
        {
            this.ExecuteNonQuery();
            return this.Package_Count;
        }
    }
}

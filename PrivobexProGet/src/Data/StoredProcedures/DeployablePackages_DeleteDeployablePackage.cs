/*
 * Wraps the stored procedure that removes a deployable package entry, matched by feed id and a
 * package name of up to 50 characters, the same key CreateDeployablePackage takes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Privobex.Data;
using Privobex.ProGet.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;
using T = Privobex.ProGet.Data.Tables;
using SP = Privobex.ProGet.Data.StoredProcedures;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class DeployablePackages_DeleteDeployablePackage : WrappedStoredProcedure<ProGetDataFactory>
    {
        public DeployablePackages_DeleteDeployablePackage(int? Feed_Id, string Package_Name)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Package_Name", DbType.String, 50, ParameterDirection.Input, Package_Name);
        }
        /// <summary>
        /// A non-query; no rows or output values are read back.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}

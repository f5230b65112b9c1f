/*
 * Wraps the stored procedure that deletes a package from a feed, identified by feed id and a
 * package name of up to 200 characters; Execute returns nothing.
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
    public class BowerPackages_DeletePackage : WrappedStoredProcedure<ProGetDataFactory>
    {
        public BowerPackages_DeletePackage(int? Feed_Id, string Package_Name)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Package_Name", DbType.String, 200, ParameterDirection.Input, Package_Name);
        }
        /// <summary>
        /// Runs the procedure as a non-query; no result set or output parameter is read.
        /// </summary>
        public void Execute()
        {
            this.ExecuteNonQuery();
        }
    }
}

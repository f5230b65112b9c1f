/*
 * Lists a feed's deployable packages as DeployablePackages_Extended rows, with the feed id as the
 * only parameter and two ways to read the rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Privobex.Data;
using Privobex.ProGet.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;
using T = Privobex.ProGet.Data.Tables;
using SP = Privobex.ProGet.Data.StoredProcedures;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class DeployablePackages_GetDeployablePackages : WrappedStoredProcedure<ProGetDataFactory>
    {
        public DeployablePackages_GetDeployablePackages(int? Feed_Id)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
        }
        /// <summary>
        /// Execute fills a DataTable and types its rows; Enumerate reads the same records through a
        /// data reader.
        /// </summary>
        public IEnumerable<T::DeployablePackages_Extended> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<T::DeployablePackages_Extended>();
        }
        public IEnumerable<T::DeployablePackages_Extended> Enumerate()
        {
            return base.ExecuteDataReader<T::DeployablePackages_Extended>();
        }
    }
}

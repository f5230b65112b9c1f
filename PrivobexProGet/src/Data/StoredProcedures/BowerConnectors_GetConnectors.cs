/*
 * Lists a feed's connectors as typed rows, offering two ways to read the same result.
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
    public class BowerConnectors_GetConnectors : WrappedStoredProcedure<ProGetDataFactory>
    {
        public BowerConnectors_GetConnectors(int? Feed_Id)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
        }
        /// <summary>
        /// Execute fills a DataTable and wraps its rows as BowerConnectors.
        /// </summary>
        public IEnumerable<T::BowerConnectors> Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<T::BowerConnectors>();
        }
        /// <summary>
        /// Enumerate returns the same rows as BowerConnectors through a data reader instead of an
        /// intermediate DataTable.
        /// </summary>
        public IEnumerable<T::BowerConnectors> Enumerate()
        {
            return base.ExecuteDataReader<T::BowerConnectors>();
        }
    }
}

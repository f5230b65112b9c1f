/*
 * Sends both a feed id and a feed name to a stored procedure and returns the first row of its
 * result, or the row type's default when there is none.
 */
using System;
using System.Data;
using System.Linq;
using Privobex.Data;
using DF = Privobex.ProGet.Data.ProGetDataFactory;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Feeds_GetFeed : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Feeds_GetFeed(Int32? Feed_Id, String Feed_Name)
        {
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.Input, Feed_Id);
            this.AddParam("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name);
        }

        public Tables.Feeds Execute()
        {
            return this.ExecuteDataTable().AsStrongTyped<Tables.Feeds>().FirstOrDefault();
        }
    }
}

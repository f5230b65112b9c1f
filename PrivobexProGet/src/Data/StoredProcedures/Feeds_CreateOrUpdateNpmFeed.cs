/*
 * Runs a stored procedure that saves a feed's name, description, two one-character indicators and
 * a drop path, then returns the feed id left in the input-output parameter.
 */
using System;
using System.Data;
using Privobex.Data;

namespace Privobex.ProGet.Data.StoredProcedures
{
    public class Feeds_CreateOrUpdateNpmFeed : WrappedStoredProcedure<ProGetDataFactory>
    {
        public Feeds_CreateOrUpdateNpmFeed(Int32? Feed_Id, String Feed_Name, String Feed_Description, String Active_Indicator, String Cache_Connectors_Indicator, String DropPath_Text)
        {
            // Feed_Id is input-output: the caller's value goes in, and Execute returns what the
            // procedure writes back.
            this.AddParam("@Feed_Id", DbType.Int32, 0, ParameterDirection.InputOutput, Feed_Id);
            this.AddParam("@Feed_Name", DbType.String, 50, ParameterDirection.Input, Feed_Name);
            this.AddParam("@Feed_Description", DbType.String, -1, ParameterDirection.Input, Feed_Description);
            this.AddParam("@Active_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Active_Indicator);
            this.AddParam("@Cache_Connectors_Indicator", DbType.AnsiStringFixedLength, 1, ParameterDirection.Input, Cache_Connectors_Indicator);
            // The drop path is declared with size 260, and it is the one parameter this save has
            // beyond the Bower and Maven saves.
            this.AddParam("@DropPath_Text", DbType.String, 260, ParameterDirection.Input, DropPath_Text);
        }

        public Int32? Feed_Id => this.GetParamVal<Int32?>("@Feed_Id");

        public Int32? Execute()
        {
            this.ExecuteNonQuery();
            return this.Feed_Id;
        }
    }
}

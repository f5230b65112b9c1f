/*
 * Removes the link between a feed and a connector: both ids are captured at construction and
 * passed as they are to DB.Feeds_DeleteFeedConnector by Execute.
 */
using System;
using Privobex.Data;

namespace Privobex.ProGet.Data.StoredProcedures
{
	public class Feeds_DeleteFeedConnector
	{
		private System.Nullable<Int32> Feed_Id;
		private System.Nullable<Int32> Connector_Id;

		public Feeds_DeleteFeedConnector(System.Nullable<Int32> Feed_Id, System.Nullable<Int32> Connector_Id)
		{
			this.Feed_Id = Feed_Id;
			this.Connector_Id = Connector_Id;
		}

		public void Execute()
		{
			DB.Feeds_DeleteFeedConnector(Feed_Id, Connector_Id);
		}
	}
}

/*
 * Looks up the connectors of a feed identified by id, name or both, and returns them as extended
 * connector rows.
 */
using System;
using Privobex.Data;
using System.Collections.Generic;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
	public class Feeds_GetFeedConnectors
	{
		private System.Nullable<Int32> Feed_Id;
		private String Feed_Name;

		public Feeds_GetFeedConnectors(System.Nullable<Int32> Feed_Id, String Feed_Name)
		{
			this.Feed_Id = Feed_Id;
			this.Feed_Name = Feed_Name;
		}

		public IList<FeedConnectors_Extended> Execute()
		{
			return DB.Feeds_GetFeedConnectors(Feed_Id, Feed_Name);
		}

		/// <summary>
		/// Unlike Execute, which returns a list from the static DB call, this runs the same query
		/// through a new DB.Context created on each call.
		/// </summary>
		public IEnumerable<FeedConnectors_Extended> Enumerate()
		{
			DB.Context context = new DB.Context();
			return context.Feeds_GetFeedConnectors(Feed_Id, Feed_Name);
		}
	}
}

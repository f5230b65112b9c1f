/*
 * Holds the values for creating or updating a feed and forwards them in constructor order to
 * DB.Feeds_CreateOrUpdateProGetFeed, returning the nullable id that this call gives back.
 */
using System;
using Privobex.Data;

namespace Privobex.ProGet.Data.StoredProcedures
{
	public class Feeds_CreateOrUpdateProGetFeed
	{
		private System.Nullable<Int32> Feed_Id;
		private String Feed_Name;
		private String Feed_Description;
		private System.Nullable<Privobex.Data.YNIndicator> Active_Indicator;
		private System.Nullable<Privobex.Data.YNIndicator> Cache_Connectors_Indicator;
		private String DropPath_Text;

		public Feeds_CreateOrUpdateProGetFeed(System.Nullable<Int32> Feed_Id, String Feed_Name, String Feed_Description, System.Nullable<Privobex.Data.YNIndicator> Active_Indicator, System.Nullable<Privobex.Data.YNIndicator> Cache_Connectors_Indicator, String DropPath_Text)
		{
			this.Feed_Id = Feed_Id;
			this.Feed_Name = Feed_Name;
			this.Feed_Description = Feed_Description;
			this.Active_Indicator = Active_Indicator;
			this.Cache_Connectors_Indicator = Cache_Connectors_Indicator;
			this.DropPath_Text = DropPath_Text;
		}

		/// <summary>
		/// Because the attribute's error flag is true, any code that calls Execute fails to
		/// compile, although the constructor can still be used.
		/// </summary>
		[Obsolete("This method is only for API compatibility and will be removed in a future version. Use Feeds_CreateFeed instead.", true)]
		public System.Nullable<Int32> Execute()
		{
			return DB.Feeds_CreateOrUpdateProGetFeed(Feed_Id, Feed_Name, Feed_Description, Active_Indicator, Cache_Connectors_Indicator, DropPath_Text);
		}
	}
}

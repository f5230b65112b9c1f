/*
 * Lists package rows for a feed id and group name, either as a list through the static DB call or
 * as a sequence through a new DB.Context.
 */
using System;
using Privobex.Data;
using System.Collections.Generic;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
	public class ProGetPackages_GetPackages
	{
		private System.Nullable<Int32> Feed_Id;
		private String Group_Name;

		public ProGetPackages_GetPackages(System.Nullable<Int32> Feed_Id, String Group_Name)
		{
			this.Feed_Id = Feed_Id;
			this.Group_Name = Group_Name;
		}

		public IList<ProGetPackages> Execute()
		{
			return DB.ProGetPackages_GetPackages(Feed_Id, Group_Name);
		}

		public IEnumerable<ProGetPackages> Enumerate()
		{
			// Each call creates its own context.
			DB.Context context = new DB.Context();
			return context.ProGetPackages_GetPackages(Feed_Id, Group_Name);
		}
	}
}

/*
 * Fetches extended version rows for a package, filtered by feed id, group, name and version as
 * given, with nulls passed on to DB.ProGetPackages_GetPackageVersions unchanged.
 */
using System;
using Privobex.Data;
using System.Collections.Generic;
using Privobex.ProGet.Data.Tables;

namespace Privobex.ProGet.Data.StoredProcedures
{
	public class ProGetPackages_GetPackageVersions
	{
		private System.Nullable<Int32> Feed_Id;
		private String Group_Name;
		private String Package_Name;
		private String Version_Text;

		public ProGetPackages_GetPackageVersions(System.Nullable<Int32> Feed_Id, String Group_Name, String Package_Name, String Version_Text)
		{
			this.Feed_Id = Feed_Id;
			this.Group_Name = Group_Name;
			this.Package_Name = Package_Name;
			this.Version_Text = Version_Text;
		}

		public IList<ProGetPackageVersions_Extended> Execute()
		{
			return DB.ProGetPackages_GetPackageVersions(Feed_Id, Group_Name, Package_Name, Version_Text);
		}

		/// <summary>
		/// Runs the same query with the same arguments as Execute, but through a new DB.Context,
		/// and returns a sequence rather than a list.
		/// </summary>
		public IEnumerable<ProGetPackageVersions_Extended> Enumerate()
		{
			DB.Context context = new DB.Context();
			return context.ProGetPackages_GetPackageVersions(Feed_Id, Group_Name, Package_Name, Version_Text);
		}
	}
}

/*
 * Deletes one package version, identified by feed id, group, name and version, through
 * DB.ProGetPackages_DeletePackage.
 */
using System;
using Privobex.Data;

namespace Privobex.ProGet.Data.StoredProcedures
{
	public class ProGetPackages_DeletePackage
	{
		private System.Nullable<Int32> Feed_Id;
		private String Group_Name;
		private String Package_Name;
		private String Version_Text;

		public ProGetPackages_DeletePackage(System.Nullable<Int32> Feed_Id, String Group_Name, String Package_Name, String Version_Text)
		{
			this.Feed_Id = Feed_Id;
			this.Group_Name = Group_Name;
			this.Package_Name = Package_Name;
			this.Version_Text = Version_Text;
		}

		public void Execute()
		{
			// The fifth argument is always null, so this class never sets it.
			DB.ProGetPackages_DeletePackage(Feed_Id, Group_Name, Package_Name, Version_Text, null);
		}
	}
}

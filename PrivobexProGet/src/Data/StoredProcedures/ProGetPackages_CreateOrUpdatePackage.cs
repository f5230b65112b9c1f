/*
 * Captures every column needed to store one package version in a feed, keyed by feed id, group,
 * name and version, and sends them in one call to DB.ProGetPackages_CreateOrUpdatePackage when
 * Execute runs. The class does no checking of its own. The byte arrays are kept by reference, so
 * changing a caller's array before Execute changes what is sent.
 */
using System;
using Privobex.Data;

namespace Privobex.ProGet.Data.StoredProcedures
{
	public class ProGetPackages_CreateOrUpdatePackage
	{
		private System.Nullable<Int32> Feed_Id;
		private String Group_Name;
		private String Package_Name;
		private String Version_Text;
		private System.Byte[] PackageMetadata_Bytes;
		private System.Nullable<System.DateTime> Published_Date;
		private System.Byte[] PackageHash_Bytes;
		private System.Nullable<Privobex.Data.YNIndicator> Cached_Indicator;
		private System.Nullable<Int64> Package_Size;
		private String Title_Text;
		private String Description_Text;
		private String IconUrl_Text;
		private String LatestVersion_Text;

		public ProGetPackages_CreateOrUpdatePackage(System.Nullable<Int32> Feed_Id, String Group_Name, String Package_Name, String Version_Text, System.Byte[] PackageMetadata_Bytes, System.Nullable<System.DateTime> Published_Date, System.Byte[] PackageHash_Bytes, System.Nullable<Privobex.Data.YNIndicator> Cached_Indicator, System.Nullable<Int64> Package_Size, String Title_Text, String Description_Text, String IconUrl_Text, String LatestVersion_Text)
		{
			this.Feed_Id = Feed_Id;
			this.Group_Name = Group_Name;
			this.Package_Name = Package_Name;
			this.Version_Text = Version_Text;
			this.PackageMetadata_Bytes = PackageMetadata_Bytes;
			this.Published_Date = Published_Date;
			this.PackageHash_Bytes = PackageHash_Bytes;
			this.Cached_Indicator = Cached_Indicator;
			this.Package_Size = Package_Size;
			this.Title_Text = Title_Text;
			this.Description_Text = Description_Text;
			this.IconUrl_Text = IconUrl_Text;
			this.LatestVersion_Text = LatestVersion_Text;
		}

		public void Execute()
		{
			// Arguments go in the same order as the constructor parameters; adding a column means
			// keeping the fields, the constructor and this call in step with the DB signature.
			DB.ProGetPackages_CreateOrUpdatePackage(Feed_Id, Group_Name, Package_Name, Version_Text, PackageMetadata_Bytes, Published_Date, PackageHash_Bytes, Cached_Indicator, Package_Size, Title_Text, Description_Text, IconUrl_Text, LatestVersion_Text);
		}
	}
}

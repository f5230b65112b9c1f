/*
 * Records an index update time for a connector: the constructor captures both nullable values, and
 * Execute passes them unchanged to DB.Connectors_SetUpdated.
 */
using System;
using Privobex.Data;

namespace Privobex.ProGet.Data.StoredProcedures
{
	public class Connectors_SetUpdated
	{
		private System.Nullable<Int32> Connector_Id;
		private System.Nullable<System.DateTime> IndexUpdated_Date;

		public Connectors_SetUpdated(System.Nullable<Int32> Connector_Id, System.Nullable<System.DateTime> IndexUpdated_Date)
		{
			this.Connector_Id = Connector_Id;
			this.IndexUpdated_Date = IndexUpdated_Date;
		}

		public void Execute()
		{
			DB.Connectors_SetUpdated(Connector_Id, IndexUpdated_Date);
		}
	}
}

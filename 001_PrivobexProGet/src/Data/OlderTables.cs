using System;
using Privobex.Data;

namespace Privobex.ProGet.Data
{
    // Rows of the older data generation that the newer Tables do not have; columns as in TableDefs
    // or, where TableDefs has none, as their callers read them.
    namespace Tables
    {
        public class FeedLicenseUrls
        {
            public Int32 Feed_Id { get; set; }
            public String LicenseUrl_Text { get; set; }
        }
        public class ConnectorFilters
        {
            public Int32 Connector_Id { get; set; }
            public Int32 Sequence_Number { get; set; }
            public String Allow_Indicator { get; set; }
            public String Rule_Text { get; set; }
        }
    }
}

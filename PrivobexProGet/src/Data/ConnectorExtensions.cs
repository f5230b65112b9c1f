/*
 * Builds a display label for a connector from either of two connector row types: each overload
 * rejects a null row and passes its name and URL to one helper that prefers the name.
 */
using System;

namespace Privobex.ProGet.Data
{
    public static class ConnectorExtensions
    {
        public static string GetDisplayName(this Tables.Connectors connector)
        {
            if (connector == null)
                throw new ArgumentNullException("connector");

            return GetDisplayNameInternal(connector.Connector_Name, connector.Connector_Url);
        }
        public static string GetDisplayName(this Tables.FeedConnectors_Extended connector)
        {
            if (connector == null)
                throw new ArgumentNullException("connector");

            return GetDisplayNameInternal(connector.Connector_Name, connector.Connector_Url);
        }

        private static string GetDisplayNameInternal(string name, string url)
        {
            if (!string.IsNullOrEmpty(name))
                return name;

            // With an empty name, a null URL makes the Uri constructor throw, and a relative URL
            // throws UriFormatException.
            var uri = new Uri(url);
            return uri.Host;
        }
    }
}

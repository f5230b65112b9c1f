/*
 * Stand-in for WMI (System.Management), which Mono does not implement: a WQL query
 * "select * from Win32_UserAccount [where Prop='value']" lists this machine's local users from
 * /etc/passwd (Name, FullName from the comment field, Domain = the machine name).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementException : SystemException
    {
        public ManagementException(string message)
            : base(message)
        {
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            this.query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            var m = Regex.Match(this.query, @"^\s*select\s+\*\s+from\s+(\w+)(?:\s+where\s+(\w+)\s*=\s*'([^']*)')?\s*$", RegexOptions.IgnoreCase);
            if (!m.Success || !string.Equals(m.Groups[1].Value, "Win32_UserAccount", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Invalid query: " + this.query);

            var users = File.ReadAllLines("/etc/passwd")
                .Select(l => l.Split(':'))
                .Where(f => f.Length >= 5)
                .Select(f => new ManagementObject(new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
                {
                    { "Name", f[0] },
                    { "FullName", f[4].Split(',')[0] },
                    { "Domain", Environment.MachineName }
                }));

            // A filter on any property other than Name, FullName or Domain throws
            // ManagementException "Not found" while the list is built, whereas WMI's
            // Win32_UserAccount has many more properties to match on.
            if (m.Groups[2].Success)
                users = users.Where(u => string.Equals(Convert.ToString(u[m.Groups[2].Value]), m.Groups[3].Value, StringComparison.OrdinalIgnoreCase));

            return new ManagementObjectCollection(users.ToList());
        }
        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public IEnumerator GetEnumerator()
        {
            return this.items.GetEnumerator();
        }
        public void Dispose()
        {
        }
    }

    public class ManagementObject : IDisposable
    {
        private readonly IDictionary<string, object> properties;

        internal ManagementObject(IDictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            get
            {
                object value;
                if (!this.properties.TryGetValue(propertyName, out value))
                    throw new ManagementException("Not found: " + propertyName);

                return value;
            }
        }
        public void Dispose()
        {
        }
    }
}

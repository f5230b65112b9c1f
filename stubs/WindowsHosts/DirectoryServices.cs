/*
 * Stand-in for Active Directory and ADSI (System.DirectoryServices), which Mono only offers for
 * LDAP: this machine is in no domain, and has no ADSI provider (no IIS 6 metabase at IIS://, no
 * WinNT:// groups). Looking up a domain throws ActiveDirectoryObjectNotFoundException, and binding
 * a DirectoryEntry throws the COMException ADSI gives for a path it cannot find.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Runtime.InteropServices;

namespace System.DirectoryServices
{
    public class DirectoryEntry : IDisposable
    {
        private readonly string path;

        public DirectoryEntry(string path)
        {
            this.path = path;
        }

        public string Name { get { return this.Bind<string>(); } }
        public DirectoryEntries Children { get { return this.Bind<DirectoryEntries>(); } }
        public PropertyCollection Properties { get { return this.Bind<PropertyCollection>(); } }

        public object Invoke(string methodName, params object[] args)
        {
            return this.Bind<object>();
        }
        public void InvokeSet(string propertyName, params object[] args)
        {
            this.Bind<object>();
        }
        public void CommitChanges()
        {
            this.Bind<object>();
        }
        public void DeleteTree()
        {
            this.Bind<object>();
        }
        public void Dispose()
        {
        }

        private T Bind<T>()
        {
            // E_ADS_BAD_PATHNAME: no provider on this machine serves the path.
            throw new COMException("The directory path " + this.path + " cannot be bound on this machine.", unchecked((int)0x80005000));
        }
    }

    public class DirectoryEntries : IEnumerable
    {
        private DirectoryEntries()
        {
        }

        public DirectoryEntry Find(string name, string schemaClassName)
        {
            throw new COMException("There is no such object on the server: " + name, unchecked((int)0x80072030));
        }
        public DirectoryEntry Add(string name, string schemaClassName)
        {
            throw new COMException("There is no such object on the server: " + name, unchecked((int)0x80072030));
        }
        public IEnumerator GetEnumerator()
        {
            return new ArrayList().GetEnumerator();
        }
    }

    public class PropertyCollection
    {
        private readonly Hashtable values = new Hashtable(StringComparer.OrdinalIgnoreCase);

        private PropertyCollection()
        {
        }

        public ICollection PropertyNames { get { return this.values.Keys; } }
        public PropertyValueCollection this[string propertyName]
        {
            get { return (PropertyValueCollection)(this.values[propertyName] ?? (this.values[propertyName] = new PropertyValueCollection())); }
        }
    }

    public class PropertyValueCollection : CollectionBase
    {
        internal PropertyValueCollection()
        {
        }

        /// <summary>
        /// With two or more values, this returns the collection itself, unlike
        /// System.DirectoryServices, which returns a new object[] of the values.
        /// </summary>
        public object Value { get { return this.Count == 0 ? null : this.Count == 1 ? this.List[0] : this; } }

        public int Add(object value)
        {
            return this.List.Add(value);
        }
        public void Remove(object value)
        {
            this.List.Remove(value);
        }
    }

    public class DirectorySearcher : IDisposable
    {
        private readonly DirectoryEntry searchRoot;

        public DirectorySearcher(DirectoryEntry searchRoot)
        {
            this.searchRoot = searchRoot;
            this.PropertiesToLoad = new StringCollection();
        }

        /// <summary>
        /// Filter starts as null here, while in System.DirectoryServices it defaults to
        /// (objectClass=*).
        /// </summary>
        public string Filter { get; set; }
        public int PageSize { get; set; }
        public StringCollection PropertiesToLoad { get; private set; }

        public SearchResultCollection FindAll()
        {
            // Searching binds the root first, which fails as DirectoryEntry does.
            this.searchRoot.CommitChanges();
            return null;
        }
        public void Dispose()
        {
        }
    }

    public class SearchResultCollection : ReadOnlyCollectionBase, IDisposable
    {
        private SearchResultCollection()
        {
        }
        public void Dispose()
        {
        }
    }

    public class SearchResult
    {
        private SearchResult()
        {
        }

        public ResultPropertyCollection Properties { get; private set; }
    }

    public class ResultPropertyCollection : DictionaryBase
    {
        /// <summary>
        /// Names match with exact case, and a name that is not present gives null, unlike
        /// System.DirectoryServices, which matches without case and gives an empty collection for a
        /// missing name.
        /// </summary>
        public ResultPropertyValueCollection this[string name] { get { return (ResultPropertyValueCollection)this.Dictionary[name]; } }
    }

    public class ResultPropertyValueCollection : ReadOnlyCollectionBase
    {
        public object this[int index] { get { return this.InnerList[index]; } }
    }
}

namespace System.DirectoryServices.ActiveDirectory
{
    public enum DirectoryContextType
    {
        Domain = 0
    }

    public class DirectoryContext
    {
        /// <summary>
        /// contextType is dropped, unlike the library's DirectoryContext, which keeps it as
        /// ContextType.
        /// </summary>
        public DirectoryContext(DirectoryContextType contextType, string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
    }

    public class ActiveDirectoryObjectNotFoundException : Exception
    {
        public ActiveDirectoryObjectNotFoundException(string message)
            : base(message)
        {
        }
    }

    public class Domain
    {
        private Domain()
        {
        }

        public string Name { get; private set; }

        public static Domain GetComputerDomain()
        {
            throw new ActiveDirectoryObjectNotFoundException("The local computer is not joined to a domain or the domain cannot be contacted.");
        }
        public static Domain GetDomain(DirectoryContext context)
        {
            throw new ActiveDirectoryObjectNotFoundException("The specified domain does not exist or cannot be contacted: " + context.Name);
        }
        public DirectoryEntry GetDirectoryEntry()
        {
            return new DirectoryEntry("LDAP://" + this.Name);
        }
    }
}

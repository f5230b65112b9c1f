/*
 * Stand-in for IIS's Microsoft.Web.Administration (not served on NuGet): the members the installer
 * calls. Sites, bindings and application pools live in an applicationHost.config file
 * ($STANDIN_DIR/applicationHost.config, STANDIN_DIR defaulting to ~/.standin); IIS counts as
 * installed when that file exists. CommitChanges writes it back, so a later ServerManager sees them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    /// <summary>
    /// Only Integrated here; the library's ManagedPipelineMode also has Classic.
    /// </summary>
    public enum ManagedPipelineMode { Integrated }
    /// <summary>
    /// Lacks ApplicationPoolIdentity, which the library's enum has after SpecificUser.
    /// </summary>
    public enum ProcessModelIdentityType { LocalSystem, LocalService, NetworkService, SpecificUser }

    public sealed class ServerManager : IDisposable
    {
        private readonly string path;
        private readonly XDocument config;

        public ServerManager()
        {
            var dir = Environment.GetEnvironmentVariable("STANDIN_DIR") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".standin");
            this.path = Path.Combine(dir, "applicationHost.config");
            if (!File.Exists(this.path))
                throw new FileNotFoundException("IIS is not installed: " + this.path + " does not exist.", this.path);

            this.config = XDocument.Load(this.path);
            var host = Child(this.config.Root, "system.applicationHost");
            this.ApplicationPools = new ApplicationPoolCollection(Child(host, "applicationPools"));
            this.Sites = new SiteCollection(Child(host, "sites"));
        }

        public ApplicationPoolCollection ApplicationPools { get; private set; }
        public SiteCollection Sites { get; private set; }

        public void CommitChanges()
        {
            this.config.Save(this.path);
        }
        /// <summary>
        /// Empty in this stub; the library's ServerManager releases its configuration resources
        /// when disposed.
        /// </summary>
        public void Dispose()
        {
        }

        internal static XElement Child(XElement parent, string name)
        {
            var child = parent.Element(name);
            if (child == null)
                parent.Add(child = new XElement(name));

            return child;
        }
    }

    public abstract class ConfigurationElementCollectionBase<T> : IEnumerable<T>
    {
        protected readonly XElement element;
        private readonly string itemName;
        private readonly Func<XElement, T> wrap;

        protected ConfigurationElementCollectionBase(XElement element, string itemName, Func<XElement, T> wrap)
        {
            this.element = element;
            this.itemName = itemName;
            this.wrap = wrap;
        }

        public T this[string name]
        {
            get { return this.element.Elements(this.itemName).Where(e => (string)e.Attribute("name") == name).Select(this.wrap).FirstOrDefault(); }
        }

        protected XElement AddElement(string name)
        {
            if (this.element.Elements(this.itemName).Any(e => (string)e.Attribute("name") == name))
                throw new ArgumentException("Cannot add duplicate collection entry with name '" + name + "'.");

            var item = new XElement(this.itemName, new XAttribute("name", name));
            this.element.Add(item);
            return item;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return this.element.Elements(this.itemName).Select(this.wrap).ToList().GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    public sealed class ApplicationPoolCollection : ConfigurationElementCollectionBase<ApplicationPool>
    {
        internal ApplicationPoolCollection(XElement element)
            : base(element, "add", e => new ApplicationPool(e))
        {
        }

        public ApplicationPool Add(string name)
        {
            return new ApplicationPool(this.AddElement(name));
        }
        public void Remove(ApplicationPool pool)
        {
            pool.Element.Remove();
        }
    }

    public sealed class SiteCollection : ConfigurationElementCollectionBase<Site>
    {
        internal SiteCollection(XElement element)
            : base(element, "site", e => new Site(e))
        {
        }

        public Site Add(string name, string bindingProtocol, string bindingInformation, string physicalPath)
        {
            var site = this.AddElement(name);
            site.Add(new XAttribute("physicalPath", physicalPath),
                new XElement("bindings", new XElement("binding", new XAttribute("protocol", bindingProtocol), new XAttribute("bindingInformation", bindingInformation))));
            return new Site(site);
        }
        public void Remove(Site site)
        {
            site.Element.Remove();
        }
    }

    public sealed class ApplicationPool
    {
        internal readonly XElement Element;

        internal ApplicationPool(XElement element)
        {
            this.Element = element;
            this.ProcessModel = new ApplicationPoolProcessModel(ServerManager.Child(element, "processModel"));
        }

        public string Name { get { return (string)this.Element.Attribute("name"); } }
        /// <summary>
        /// Setter only here, like the other ApplicationPool and process model properties below; in
        /// the library they can be read as well.
        /// </summary>
        public ManagedPipelineMode ManagedPipelineMode
        {
            set { this.Element.SetAttributeValue("managedPipelineMode", value); }
        }
        public string ManagedRuntimeVersion
        {
            set { this.Element.SetAttributeValue("managedRuntimeVersion", value); }
        }
        public ApplicationPoolProcessModel ProcessModel { get; private set; }
    }

    public sealed class ApplicationPoolProcessModel
    {
        private readonly XElement element;

        internal ApplicationPoolProcessModel(XElement element)
        {
            this.element = element;
        }

        public TimeSpan IdleTimeout
        {
            set { this.element.SetAttributeValue("idleTimeout", value.ToString()); }
        }
        public ProcessModelIdentityType IdentityType
        {
            set { this.element.SetAttributeValue("identityType", value); }
        }
        public string UserName
        {
            set { this.element.SetAttributeValue("userName", value); }
        }
        public string Password
        {
            set { this.element.SetAttributeValue("password", value); }
        }
    }

    public sealed class Site
    {
        internal readonly XElement Element;

        internal Site(XElement element)
        {
            this.Element = element;
            this.ApplicationDefaults = new ApplicationDefaults(ServerManager.Child(element, "applicationDefaults"));
        }

        public string Name { get { return (string)this.Element.Attribute("name"); } }
        public ApplicationDefaults ApplicationDefaults { get; private set; }
        /// <summary>
        /// A fresh list on each read in this stub; the library returns a BindingCollection that can
        /// be added to and removed from.
        /// </summary>
        public IEnumerable<Binding> Bindings
        {
            get { return ServerManager.Child(this.Element, "bindings").Elements("binding").Select(e => new Binding((string)e.Attribute("bindingInformation"))).ToList(); }
        }
    }

    public sealed class ApplicationDefaults
    {
        private readonly XElement element;

        internal ApplicationDefaults(XElement element)
        {
            this.element = element;
        }

        public string ApplicationPoolName
        {
            set { this.element.SetAttributeValue("applicationPool", value); }
        }
    }

    /// <summary>
    /// Holds only BindingInformation; the library's Binding also exposes Protocol, Host and
    /// EndPoint.
    /// </summary>
    public sealed class Binding
    {
        internal Binding(string bindingInformation)
        {
            this.BindingInformation = bindingInformation;
        }

        public string BindingInformation { get; private set; }
    }
}

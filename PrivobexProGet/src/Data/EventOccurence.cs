using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Privobex.Data;

namespace Privobex.ProGet.Data
{
    /// <summary>
    /// Represents a specific instance of an event that 
    /// took place in ProGet.
    /// </summary>
    public abstract class EventOccurence
    {
        private Dictionary<string, object> details;
        
        /// <summary>
        /// Constructor for EventOccurence.
        /// </summary>
        protected EventOccurence()
        {
        }

        /// <summary>
        /// Gets the username of the person responsible for the event
        /// occurence.
        /// </summary>
        public string Occurence_UserName { get; private set; }
        /// <summary>
        /// Gets the date that the event occurence took place.
        /// </summary>
        public DateTime Occurence_Date { get; private set; }

        /// <summary>
        /// Gets the value of the specified detail.
        /// </summary>
        /// <typeparam name="TValue">Type of value.</typeparam>
        /// <param name="detailName">Name of the detail value to get.</param>
        /// <returns></returns>
        protected TValue GetDetailValue<TValue>(string detailName)
        {
            if (this.details == null)
                return default(TValue);

            object value;
            this.details.TryGetValue(detailName, out value);

            if (Convert.IsDBNull(value))
                return default(TValue);
            else
                return (TValue)value;
        }

        private static string GetDetailName<TOccurence>(System.Data.DataRow row) where TOccurence : EventOccurence, new()
        {
            return row["Detail_Name"].ToString();
        }

        private static object GetDetailRowValue<TOccurence>(System.Data.DataRow row) where TOccurence : EventOccurence, new()
        {
            return row["Detail_Value"];
        }
    }

    /// <summary>
    /// Supported event type constants.
    /// </summary>
    public static class EventTypes
    {
        /// <summary>
        /// Occurs when a connector is deleted.
        /// </summary>
        public sealed class CONDLC : EventOccurence
        {
            /// <summary>
            /// Event code for CONDLC.
            /// </summary>
            public const string Event_Code = "CONDLC";

            /// <summary>
            /// Constructor for CONDLC.
            /// </summary>
            public CONDLC()
            {
            }
            
            /// <summary>
            /// Gets the Connector_Name detail value.
            /// </summary>
            public string Connector_Name { get { return this.GetDetailValue<string>("Connector_Name"); } }
        }
        /// <summary>
        /// Occurs when a connector is modified.
        /// </summary>
        public sealed class CONMDC : EventOccurence
        {
            /// <summary>
            /// Event code for CONMDC.
            /// </summary>
            public const string Event_Code = "CONMDC";

            /// <summary>
            /// Constructor for CONMDC.
            /// </summary>
            public CONMDC()
            {
            }
            
            /// <summary>
            /// Gets the Connector_Id detail value.
            /// </summary>
            public int Connector_Id { get { return this.GetDetailValue<int>("Connector_Id"); } }
        }
        /// <summary>
        /// Connector event identified by CONMDF.
        /// </summary>
        public sealed class CONMDF : EventOccurence
        {
            /// <summary>
            /// Event code for CONMDF.
            /// </summary>
            public const string Event_Code = "CONMDF";

            /// <summary>
            /// Constructor for CONMDF.
            /// </summary>
            public CONMDF()
            {
            }
            
            /// <summary>
            /// Gets the Connector_Id detail value.
            /// </summary>
            public int Connector_Id { get { return this.GetDetailValue<int>("Connector_Id"); } }
        }
        /// <summary>
        /// Occurs when a connector is created.
        /// </summary>
        public sealed class CONNWC : EventOccurence
        {
            /// <summary>
            /// Event code for CONNWC.
            /// </summary>
            public const string Event_Code = "CONNWC";

            /// <summary>
            /// Constructor for CONNWC.
            /// </summary>
            public CONNWC()
            {
            }
            
            /// <summary>
            /// Gets the Connector_Id detail value.
            /// </summary>
            public int Connector_Id { get { return this.GetDetailValue<int>("Connector_Id"); } }
        }
        /// <summary>
        /// Occurs when an environment is modified.
        /// </summary>
        public sealed class ENVMOD : EventOccurence
        {
            /// <summary>
            /// Event code for ENVMOD.
            /// </summary>
            public const string Event_Code = "ENVMOD";

            /// <summary>
            /// Constructor for ENVMOD.
            /// </summary>
            public ENVMOD()
            {
            }
            
            /// <summary>
            /// Gets the Environment_Id detail value.
            /// </summary>
            public int Environment_Id { get { return this.GetDetailValue<int>("Environment_Id"); } }
        }
        /// <summary>
        /// Occurs when an environment is created.
        /// </summary>
        public sealed class ENVNEW : EventOccurence
        {
            /// <summary>
            /// Event code for ENVNEW.
            /// </summary>
            public const string Event_Code = "ENVNEW";

            /// <summary>
            /// Constructor for ENVNEW.
            /// </summary>
            public ENVNEW()
            {
            }
            
            /// <summary>
            /// Gets the Environment_Id detail value.
            /// </summary>
            public int Environment_Id { get { return this.GetDetailValue<int>("Environment_Id"); } }
        }
        /// <summary>
        /// Occurs when a feed is deleted.
        /// </summary>
        public sealed class FEDDLF : EventOccurence
        {
            /// <summary>
            /// Event code for FEDDLF.
            /// </summary>
            public const string Event_Code = "FEDDLF";

            /// <summary>
            /// Constructor for FEDDLF.
            /// </summary>
            public FEDDLF()
            {
            }
            
            /// <summary>
            /// Gets the Feed_Name detail value.
            /// </summary>
            public string Feed_Name { get { return this.GetDetailValue<string>("Feed_Name"); } }
        }
        /// <summary>
        /// Occurs when a feed is modified.
        /// </summary>
        public sealed class FEDMDF : EventOccurence
        {
            /// <summary>
            /// Event code for FEDMDF.
            /// </summary>
            public const string Event_Code = "FEDMDF";

            /// <summary>
            /// Constructor for FEDMDF.
            /// </summary>
            public FEDMDF()
            {
            }
            
            /// <summary>
            /// Gets the Feed_Id detail value.
            /// </summary>
            public int Feed_Id { get { return this.GetDetailValue<int>("Feed_Id"); } }
        }
        /// <summary>
        /// Occurs when a feed is created.
        /// </summary>
        public sealed class FEDNWF : EventOccurence
        {
            /// <summary>
            /// Event code for FEDNWF.
            /// </summary>
            public const string Event_Code = "FEDNWF";

            /// <summary>
            /// Constructor for FEDNWF.
            /// </summary>
            public FEDNWF()
            {
            }
            
            /// <summary>
            /// Gets the Feed_Id detail value.
            /// </summary>
            public int Feed_Id { get { return this.GetDetailValue<int>("Feed_Id"); } }
        }
        /// <summary>
        /// Occurs when a privilege is deleted from a role.
        /// </summary>
        public sealed class SECDLP : EventOccurence
        {
            /// <summary>
            /// Event code for SECDLP.
            /// </summary>
            public const string Event_Code = "SECDLP";

            /// <summary>
            /// Constructor for SECDLP.
            /// </summary>
            public SECDLP()
            {
            }
            
            /// <summary>
            /// Gets the Privilege_Id detail value.
            /// </summary>
            public int Privilege_Id { get { return this.GetDetailValue<int>("Privilege_Id"); } }
        }
        /// <summary>
        /// Occurs when a role gets deleted.
        /// </summary>
        public sealed class SECDLR : EventOccurence
        {
            /// <summary>
            /// Event code for SECDLR.
            /// </summary>
            public const string Event_Code = "SECDLR";

            /// <summary>
            /// Constructor for SECDLR.
            /// </summary>
            public SECDLR()
            {
            }
            
            /// <summary>
            /// Gets the Role_Name detail value.
            /// </summary>
            public string Role_Name { get { return this.GetDetailValue<string>("Role_Name"); } }
        }
        /// <summary>
        /// Occurs when a user gets deleted.
        /// </summary>
        public sealed class SECDLU : EventOccurence
        {
            /// <summary>
            /// Event code for SECDLU.
            /// </summary>
            public const string Event_Code = "SECDLU";

            /// <summary>
            /// Constructor for SECDLU.
            /// </summary>
            public SECDLU()
            {
            }
            
            /// <summary>
            /// Gets the User_Name detail value.
            /// </summary>
            public string User_Name { get { return this.GetDetailValue<string>("User_Name"); } }
        }
        /// <summary>
        /// Occurs when a role is modified.
        /// </summary>
        public sealed class SECMDR : EventOccurence
        {
            /// <summary>
            /// Event code for SECMDR.
            /// </summary>
            public const string Event_Code = "SECMDR";

            /// <summary>
            /// Constructor for SECMDR.
            /// </summary>
            public SECMDR()
            {
            }
            
            /// <summary>
            /// Gets the Role_Id detail value.
            /// </summary>
            public int Role_Id { get { return this.GetDetailValue<int>("Role_Id"); } }
        }
        /// <summary>
        /// Occurs when a privilege is added to a role.
        /// </summary>
        public sealed class SECNWP : EventOccurence
        {
            /// <summary>
            /// Event code for SECNWP.
            /// </summary>
            public const string Event_Code = "SECNWP";

            /// <summary>
            /// Constructor for SECNWP.
            /// </summary>
            public SECNWP()
            {
            }
            
            /// <summary>
            /// Gets the Privilege_Id detail value.
            /// </summary>
            public int Privilege_Id { get { return this.GetDetailValue<int>("Privilege_Id"); } }
        }
        /// <summary>
        /// Occurs when a role gets added.
        /// </summary>
        public sealed class SECNWR : EventOccurence
        {
            /// <summary>
            /// Event code for SECNWR.
            /// </summary>
            public const string Event_Code = "SECNWR";

            /// <summary>
            /// Constructor for SECNWR.
            /// </summary>
            public SECNWR()
            {
            }
            
            /// <summary>
            /// Gets the Role_Id detail value.
            /// </summary>
            public int Role_Id { get { return this.GetDetailValue<int>("Role_Id"); } }
        }
        /// <summary>
        /// Occurs when a user gets added.
        /// </summary>
        public sealed class SECNWU : EventOccurence
        {
            /// <summary>
            /// Event code for SECNWU.
            /// </summary>
            public const string Event_Code = "SECNWU";

            /// <summary>
            /// Constructor for SECNWU.
            /// </summary>
            public SECNWU()
            {
            }
            
            /// <summary>
            /// Gets the User_Name detail value.
            /// </summary>
            public string User_Name { get { return this.GetDetailValue<string>("User_Name"); } }
        }
        /// <summary>
        /// Occurs when a configuration value gets saved.
        /// </summary>
        public sealed class SYSCFG : EventOccurence
        {
            /// <summary>
            /// Event code for SYSCFG.
            /// </summary>
            public const string Event_Code = "SYSCFG";

            /// <summary>
            /// Constructor for SYSCFG.
            /// </summary>
            public SYSCFG()
            {
            }
            
            /// <summary>
            /// Gets the Key_Name detail value.
            /// </summary>
            public string Key_Name { get { return this.GetDetailValue<string>("Key_Name"); } }
        }
        /// <summary>
        /// Occurs when a group is deleted.
        /// </summary>
        public sealed class USRDLG : EventOccurence
        {
            /// <summary>
            /// Event code for USRDLG.
            /// </summary>
            public const string Event_Code = "USRDLG";

            /// <summary>
            /// Constructor for USRDLG.
            /// </summary>
            public USRDLG()
            {
            }
            
            /// <summary>
            /// Gets the Group_Name detail value.
            /// </summary>
            public string Group_Name { get { return this.GetDetailValue<string>("Group_Name"); } }
        }
        /// <summary>
        /// Occurs when a user is deleted.
        /// </summary>
        public sealed class USRDLU : EventOccurence
        {
            /// <summary>
            /// Event code for USRDLU.
            /// </summary>
            public const string Event_Code = "USRDLU";

            /// <summary>
            /// Constructor for USRDLU.
            /// </summary>
            public USRDLU()
            {
            }
            
            /// <summary>
            /// Gets the User_Name detail value.
            /// </summary>
            public string User_Name { get { return this.GetDetailValue<string>("User_Name"); } }
        }
        /// <summary>
        /// Occurs when a user is modified.
        /// </summary>
        public sealed class USRMDU : EventOccurence
        {
            /// <summary>
            /// Event code for USRMDU.
            /// </summary>
            public const string Event_Code = "USRMDU";

            /// <summary>
            /// Constructor for USRMDU.
            /// </summary>
            public USRMDU()
            {
            }
            
            /// <summary>
            /// Gets the User_Name detail value.
            /// </summary>
            public string User_Name { get { return this.GetDetailValue<string>("User_Name"); } }
        }
        /// <summary>
        /// Occurs when a group is created.
        /// </summary>
        public sealed class USRNWG : EventOccurence
        {
            /// <summary>
            /// Event code for USRNWG.
            /// </summary>
            public const string Event_Code = "USRNWG";

            /// <summary>
            /// Constructor for USRNWG.
            /// </summary>
            public USRNWG()
            {
            }
            
            /// <summary>
            /// Gets the Group_Name detail value.
            /// </summary>
            public string Group_Name { get { return this.GetDetailValue<string>("Group_Name"); } }
        }
        /// <summary>
        /// Occurs when a user is created.
        /// </summary>
        public sealed class USRNWU : EventOccurence
        {
            /// <summary>
            /// Event code for USRNWU.
            /// </summary>
            public const string Event_Code = "USRNWU";

            /// <summary>
            /// Constructor for USRNWU.
            /// </summary>
            public USRNWU()
            {
            }
            
            /// <summary>
            /// Gets the User_Name detail value.
            /// </summary>
            public string User_Name { get { return this.GetDetailValue<string>("User_Name"); } }
        }
    }
}

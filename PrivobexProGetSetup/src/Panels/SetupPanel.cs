/*
 * Base wizard page that holds a page's title and three flags the hosting wizard reads: whether
 * input is valid, whether cancel is allowed and whether the user may move between pages. Each
 * setter stores the new value and raises the matching change event only when the value actually
 * differs, so a host can subscribe once and refresh its buttons. Subclasses override NextPanel and
 * PreviousPanel to chain pages, Initialize and Commit to move data to and from the shared
 * InstallSettings, and OnNextClicked to veto navigation. ForcePanelChange lets a page ask the host
 * to jump to another page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Privobex.ProGet.Setup.Panels
{
#pragma warning disable
    public
#pragma warning restore
    class SetupPanel : UserControl
    {
        /// <summary>
        /// Title starts empty and every flag starts true, so a plain page is valid, cancellable and
        /// navigable until a subclass changes it.
        /// </summary>
        private string title = string.Empty;
        private bool isValid = true;
        private bool allowCancel = true;
        private bool allowPanelChange = true;

        public event EventHandler IsValidChanged;
        public event EventHandler AllowCancelChanged;
        public event EventHandler AllowPanelChangeChanged;
        public event EventHandler TitleChanged;
        public event EventHandler<PanelEventArgs> ForcePanelChange;
        public event CancelEventHandler NextClicked;

        public bool IsValid
        {
            get { return this.isValid; }
            // Only subclasses may change the flag, and setting the same value again raises no
            // event.
            protected set
            {
                if (this.isValid != value)
                {
                    this.isValid = value;
                    this.OnIsValidChanged(EventArgs.Empty);
                }
            }
        }
        public bool AllowCancel
        {
            get { return this.allowCancel; }
            protected set
            {
                if (this.allowCancel != value)
                {
                    this.allowCancel = value;
                    this.OnAllowCancelChanged(EventArgs.Empty);
                }
            }
        }
        public bool AllowPanelChange
        {
            get { return this.allowPanelChange; }
            protected set
            {
                if (this.allowPanelChange != value)
                {
                    this.allowPanelChange = value;
                    this.OnAllowPanelChangeChanged(EventArgs.Empty);
                }
            }
        }
        [Description("The title of the panel.")]
        [DefaultValue("")]
        [Category("Appearance")]
        public string Title
        {
            get { return this.title; }
            set
            {
                if (this.title != value)
                {
                    this.title = value;
                    this.OnTitleChanged(EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// The base page returns null for both neighbours and a fixed next-button caption;
        /// subclasses override these.
        /// </summary>
        public virtual SetupPanel NextPanel { get { return null; } }
        public virtual SetupPanel PreviousPanel { get { return null; } }
        public virtual string NextText { get { return "Next >"; } }

        /// <summary>
        /// Both hooks are empty by default; AdvancedUser reads the shared InstallSettings in
        /// Initialize and writes to the same object in Commit.
        /// </summary>
        public virtual void Initialize(InstallSettings settings)
        {
        }
        public virtual void Commit(InstallSettings settings)
        {
        }
        protected virtual void OnIsValidChanged(EventArgs e)
        {
            if (this.IsValidChanged != null)
                this.IsValidChanged(this, e);
        }
        protected virtual void OnAllowCancelChanged(EventArgs e)
        {
            if (this.AllowCancelChanged != null)
                this.AllowCancelChanged(this, e);
        }
        protected virtual void OnAllowPanelChangeChanged(EventArgs e)
        {
            if (this.AllowPanelChangeChanged != null)
                this.AllowPanelChangeChanged(this, e);
        }
        protected virtual void OnTitleChanged(EventArgs e)
        {
            if (this.TitleChanged != null)
                this.TitleChanged(this, e);
        }
        /// <summary>
        /// Raises ForcePanelChange with the target page carried in PanelEventArgs; nothing happens
        /// when no handler is attached.
        /// </summary>
        protected virtual void OnForcePanelChange(PanelEventArgs e)
        {
            if (this.ForcePanelChange != null)
                this.ForcePanelChange(this, e);
        }
        /// <summary>
        /// Indicates that the next button was clicked.  If this method sets <see cref="CancelEventArgs.Cancel"/>
        /// to true, the next panel will not be displayed.
        /// </summary>
        protected internal virtual void OnNextClicked(CancelEventArgs e)
        {
            if (this.NextClicked != null)
                this.NextClicked(this, e);
        }
    }
}

/*
 * A text box with a Browse button for typing or choosing a folder. Text reads and writes the inner
 * box, and every change to that box, whether typed or chosen, is raised as this control's
 * TextChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Privobex.ProGet.Setup
{
    [DefaultEvent("TextChanged")]
    public sealed class FolderPicker : UserControl
    {
        private IContainer components;
        private TextBox tbPath;
        private Button btnBrowse;
        private FolderBrowserDialog fbdBrowse;

        public FolderPicker()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Declared again so it shows in the designer and fires for every change in the inner box.
        /// </summary>
        [Browsable(true)]
        public event EventHandler TextChanged;
        [DefaultValue("")]
        public override string Text
        {
            get { return this.tbPath.Text; }
            set { this.tbPath.Text = value; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (this.TextChanged != null)
                this.TextChanged(this, e);

            base.OnTextChanged(e);
        }

        /// <summary>
        /// The dialog opens at the typed path, and a cancelled dialog leaves the text unchanged.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            this.fbdBrowse.SelectedPath = this.tbPath.Text;
            if (this.fbdBrowse.ShowDialog(this.ParentForm) == DialogResult.OK)
                this.tbPath.Text = this.fbdBrowse.SelectedPath;
        }

        private void tbPath_TextChanged(object sender, EventArgs e)
        {
            this.OnTextChanged(EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbPath = new TextBox();
            this.btnBrowse = new Button();
            this.fbdBrowse = new FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // tbPath
            // 
            this.tbPath.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tbPath.Location = new System.Drawing.Point(0, 0);
            this.tbPath.Name = "tbPath";
            this.tbPath.Size = new System.Drawing.Size(276, 20);
            this.tbPath.TabIndex = 0;
            this.tbPath.TextChanged += new EventHandler(this.tbPath_TextChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnBrowse.Location = new System.Drawing.Point(278, 0);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(67, 20);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // fbdBrowse
            // 
            this.fbdBrowse.Description = "Select a directory...";
            this.fbdBrowse.RootFolder = Environment.SpecialFolder.MyComputer;
            // 
            // FolderPicker
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.tbPath);
            this.Name = "FolderPicker";
            this.Size = new System.Drawing.Size(345, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

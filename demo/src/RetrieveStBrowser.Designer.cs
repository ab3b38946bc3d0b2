namespace demo {
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal partial class RetrieveStBrowser : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.TextBox _brwWebBrowser;

        [System.Diagnostics.DebuggerNonUserCode()]
        public RetrieveStBrowser()
        {
            Load += RetrieveStBrowser_Load;
            InitializeComponent();
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool Disposing)
        {
            if (Disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(Disposing);
        }

        public virtual System.Windows.Forms.TextBox brwWebBrowser {
            get { return _brwWebBrowser; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _brwWebBrowser = value; }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new global::System.Resources.ResourceManager(typeof(RetrieveStBrowser));
            components = new global::System.ComponentModel.Container();
            ToolTip1 = new System.Windows.Forms.ToolTip(components);
            brwWebBrowser = new System.Windows.Forms.TextBox();
            SuspendLayout();
            ToolTip1.Active = true;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Text = "Retrieve Statistics XML file view.";
            ClientSize = new System.Drawing.Size(489, 426);
            Location = new System.Drawing.Point(15, 49);
            MaximizeBox = false;
            MinimizeBox = false;
            Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            ControlBox = true;
            Enabled = true;
            KeyPreview = false;
            Cursor = System.Windows.Forms.Cursors.Default;
            RightToLeft = System.Windows.Forms.RightToLeft.No;
            ShowInTaskbar = true;
            HelpButton = false;
            WindowState = System.Windows.Forms.FormWindowState.Normal;
            Name = "RetrieveStBrowser";
            brwWebBrowser.Size = new System.Drawing.Size(489, 425);
            brwWebBrowser.Location = new System.Drawing.Point(0, 0);
            brwWebBrowser.TabIndex = 0;
            brwWebBrowser.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            brwWebBrowser.Dock = System.Windows.Forms.DockStyle.None;
            brwWebBrowser.BackColor = System.Drawing.SystemColors.Control;
            brwWebBrowser.CausesValidation = true;
            brwWebBrowser.Enabled = true;
            brwWebBrowser.ForeColor = System.Drawing.SystemColors.ControlText;
            brwWebBrowser.Cursor = System.Windows.Forms.Cursors.Default;
            brwWebBrowser.RightToLeft = System.Windows.Forms.RightToLeft.No;
            brwWebBrowser.TabStop = true;
            brwWebBrowser.Visible = true;
            brwWebBrowser.Multiline = true;
            brwWebBrowser.ReadOnly = true;
            brwWebBrowser.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            brwWebBrowser.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            brwWebBrowser.Name = "brwWebBrowser";
            Controls.Add(brwWebBrowser);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

namespace GraphicDisplay_SetupTool
{
    partial class SetContrastForm
    {
        private System.Windows.Forms.TextBox tbxContrast;
        private System.Windows.Forms.TrackBar ContrastTrackBar;
        private System.Windows.Forms.Label lblMinimumValue;
        private System.Windows.Forms.Label lblMaximumValue;
        private System.Windows.Forms.Label lblMiddleValue;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbxContrast = new System.Windows.Forms.TextBox();
            this.ContrastTrackBar = new System.Windows.Forms.TrackBar();
            this.lblMinimumValue = new System.Windows.Forms.Label();
            this.lblMaximumValue = new System.Windows.Forms.Label();
            this.lblMiddleValue = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ContrastTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // tbxContrast
            // 
            this.tbxContrast.Location = new System.Drawing.Point(261, 9);
            this.tbxContrast.MaxLength = 4;
            this.tbxContrast.Name = "tbxContrast";
            this.tbxContrast.Size = new System.Drawing.Size(53, 22);
            this.tbxContrast.TabIndex = 13;
            this.tbxContrast.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxContrast.TextChanged += new System.EventHandler(this.tbxContrast_TextChanged);
            this.tbxContrast.Leave += new System.EventHandler(this.tbxContrast_Leave);
            // 
            // ContrastTrackBar
            // 
            this.ContrastTrackBar.LargeChange = 10;
            this.ContrastTrackBar.Location = new System.Drawing.Point(9, 8);
            this.ContrastTrackBar.Maximum = 100;
            this.ContrastTrackBar.Minimum = -100;
            this.ContrastTrackBar.Name = "ContrastTrackBar";
            this.ContrastTrackBar.Size = new System.Drawing.Size(243, 45);
            this.ContrastTrackBar.TabIndex = 12;
            this.ContrastTrackBar.TickFrequency = 10;
            this.ContrastTrackBar.Scroll += new System.EventHandler(this.ContrastTrackBar_Scroll);
            this.ContrastTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ContrastTrackBar_MouseUp);
            // 
            // lblMinimumValue
            // 
            this.lblMinimumValue.Location = new System.Drawing.Point(5, 46);
            this.lblMinimumValue.Name = "lblMinimumValue";
            this.lblMinimumValue.Size = new System.Drawing.Size(36, 12);
            this.lblMinimumValue.TabIndex = 14;
            this.lblMinimumValue.Text = "-100";
            this.lblMinimumValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMaximumValue
            // 
            this.lblMaximumValue.Location = new System.Drawing.Point(221, 46);
            this.lblMaximumValue.Name = "lblMaximumValue";
            this.lblMaximumValue.Size = new System.Drawing.Size(36, 12);
            this.lblMaximumValue.TabIndex = 15;
            this.lblMaximumValue.Text = "100";
            this.lblMaximumValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMiddleValue
            // 
            this.lblMiddleValue.Location = new System.Drawing.Point(115, 46);
            this.lblMiddleValue.Name = "lblMiddleValue";
            this.lblMiddleValue.Size = new System.Drawing.Size(36, 12);
            this.lblMiddleValue.TabIndex = 16;
            this.lblMiddleValue.Text = "0";
            this.lblMiddleValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(320, 9);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(50, 23);
            this.btnApply.TabIndex = 17;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(320, 38);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(50, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SetContrastForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 68);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.lblMiddleValue);
            this.Controls.Add(this.lblMaximumValue);
            this.Controls.Add(this.lblMinimumValue);
            this.Controls.Add(this.tbxContrast);
            this.Controls.Add(this.ContrastTrackBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SetContrastForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Contrast";
            ((System.ComponentModel.ISupportInitialize)(this.ContrastTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

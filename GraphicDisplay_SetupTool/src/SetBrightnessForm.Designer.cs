namespace GraphicDisplay_SetupTool
{
    partial class SetBrightnessForm
    {
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblMiddleValue;
        private System.Windows.Forms.Label lblMaximumValue;
        private System.Windows.Forms.Label lblMinimumValue;
        private System.Windows.Forms.TextBox tbxBrightness;
        private System.Windows.Forms.TrackBar BrightnessTrackBar;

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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblMiddleValue = new System.Windows.Forms.Label();
            this.lblMaximumValue = new System.Windows.Forms.Label();
            this.lblMinimumValue = new System.Windows.Forms.Label();
            this.tbxBrightness = new System.Windows.Forms.TextBox();
            this.BrightnessTrackBar = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.BrightnessTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(320, 38);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(50, 23);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(320, 9);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(50, 23);
            this.btnApply.TabIndex = 24;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblMiddleValue
            // 
            this.lblMiddleValue.Location = new System.Drawing.Point(115, 46);
            this.lblMiddleValue.Name = "lblMiddleValue";
            this.lblMiddleValue.Size = new System.Drawing.Size(36, 12);
            this.lblMiddleValue.TabIndex = 23;
            this.lblMiddleValue.Text = "0";
            this.lblMiddleValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMaximumValue
            // 
            this.lblMaximumValue.Location = new System.Drawing.Point(221, 46);
            this.lblMaximumValue.Name = "lblMaximumValue";
            this.lblMaximumValue.Size = new System.Drawing.Size(36, 12);
            this.lblMaximumValue.TabIndex = 22;
            this.lblMaximumValue.Text = "250";
            this.lblMaximumValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMinimumValue
            // 
            this.lblMinimumValue.Location = new System.Drawing.Point(5, 46);
            this.lblMinimumValue.Name = "lblMinimumValue";
            this.lblMinimumValue.Size = new System.Drawing.Size(36, 12);
            this.lblMinimumValue.TabIndex = 21;
            this.lblMinimumValue.Text = "-250";
            this.lblMinimumValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbxBrightness
            // 
            this.tbxBrightness.Location = new System.Drawing.Point(261, 9);
            this.tbxBrightness.MaxLength = 4;
            this.tbxBrightness.Name = "tbxBrightness";
            this.tbxBrightness.Size = new System.Drawing.Size(53, 22);
            this.tbxBrightness.TabIndex = 20;
            this.tbxBrightness.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxBrightness.TextChanged += new System.EventHandler(this.tbxBrightness_TextChanged);
            this.tbxBrightness.Leave += new System.EventHandler(this.tbxBrightness_Leave);
            // 
            // BrightnessTrackBar
            // 
            this.BrightnessTrackBar.LargeChange = 25;
            this.BrightnessTrackBar.Location = new System.Drawing.Point(9, 8);
            this.BrightnessTrackBar.Maximum = 250;
            this.BrightnessTrackBar.Minimum = -250;
            this.BrightnessTrackBar.Name = "BrightnessTrackBar";
            this.BrightnessTrackBar.Size = new System.Drawing.Size(243, 45);
            this.BrightnessTrackBar.TabIndex = 19;
            this.BrightnessTrackBar.TickFrequency = 25;
            this.BrightnessTrackBar.Scroll += new System.EventHandler(this.BrightnessTrackBar_Scroll);
            this.BrightnessTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BrightnessTrackBar_MouseUp);
            // 
            // SetBrightnessForm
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
            this.Controls.Add(this.tbxBrightness);
            this.Controls.Add(this.BrightnessTrackBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SetBrightnessForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Brightness";
            ((System.ComponentModel.ISupportInitialize)(this.BrightnessTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

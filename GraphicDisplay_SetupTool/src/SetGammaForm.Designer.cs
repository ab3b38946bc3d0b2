namespace GraphicDisplay_SetupTool
{
    partial class SetGammaForm
    {
        /// <summary>
        /// Clean up resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblMiddleValue = new System.Windows.Forms.Label();
            this.lblMaximumValue = new System.Windows.Forms.Label();
            this.lblMinimumValue = new System.Windows.Forms.Label();
            this.tbxGamma = new System.Windows.Forms.TextBox();
            this.GammaTrackBar = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.GammaTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(320, 38);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(50, 23);
            this.btnCancel.TabIndex = 32;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(320, 9);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(50, 23);
            this.btnApply.TabIndex = 31;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblMiddleValue
            // 
            this.lblMiddleValue.Location = new System.Drawing.Point(42, 46);
            this.lblMiddleValue.Name = "lblMiddleValue";
            this.lblMiddleValue.Size = new System.Drawing.Size(36, 12);
            this.lblMiddleValue.TabIndex = 30;
            this.lblMiddleValue.Text = "1.0";
            this.lblMiddleValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMaximumValue
            // 
            this.lblMaximumValue.Location = new System.Drawing.Point(221, 46);
            this.lblMaximumValue.Name = "lblMaximumValue";
            this.lblMaximumValue.Size = new System.Drawing.Size(36, 12);
            this.lblMaximumValue.TabIndex = 29;
            this.lblMaximumValue.Text = "5.0";
            this.lblMaximumValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMinimumValue
            // 
            this.lblMinimumValue.Location = new System.Drawing.Point(5, 46);
            this.lblMinimumValue.Name = "lblMinimumValue";
            this.lblMinimumValue.Size = new System.Drawing.Size(36, 12);
            this.lblMinimumValue.TabIndex = 28;
            this.lblMinimumValue.Text = "0.2";
            this.lblMinimumValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbxGamma
            // 
            this.tbxGamma.Location = new System.Drawing.Point(261, 9);
            this.tbxGamma.MaxLength = 4;
            this.tbxGamma.Name = "tbxGamma";
            this.tbxGamma.Size = new System.Drawing.Size(53, 22);
            this.tbxGamma.TabIndex = 27;
            this.tbxGamma.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxGamma.TextChanged += new System.EventHandler(this.tbxGamma_TextChanged);
            this.tbxGamma.Leave += new System.EventHandler(this.tbxGamma_Leave);
            // 
            // GammaTrackBar
            // 
            this.GammaTrackBar.LargeChange = 2;
            this.GammaTrackBar.Location = new System.Drawing.Point(9, 8);
            this.GammaTrackBar.Maximum = 50;
            this.GammaTrackBar.Minimum = 2;
            this.GammaTrackBar.Name = "GammaTrackBar";
            this.GammaTrackBar.Size = new System.Drawing.Size(243, 45);
            this.GammaTrackBar.TabIndex = 26;
            this.GammaTrackBar.TickFrequency = 2;
            this.GammaTrackBar.Value = 10;
            this.GammaTrackBar.Scroll += new System.EventHandler(this.GammaTrackBar_Scroll);
            this.GammaTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GammaTrackBar_MouseUp);
            // 
            // SetGammaForm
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
            this.Controls.Add(this.tbxGamma);
            this.Controls.Add(this.GammaTrackBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SetGammaForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Gamma";
            ((System.ComponentModel.ISupportInitialize)(this.GammaTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblMiddleValue;
        private System.Windows.Forms.Label lblMaximumValue;
        private System.Windows.Forms.Label lblMinimumValue;
        private System.Windows.Forms.TextBox tbxGamma;
        private System.Windows.Forms.TrackBar GammaTrackBar;
    }
}

namespace GraphicDisplay_SetupTool
{
    partial class ColorFilterForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnRedFilter = new System.Windows.Forms.Button();
            this.btnGreenFilter = new System.Windows.Forms.Button();
            this.btnBlueFilter = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(232, 38);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(50, 23);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(232, 9);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(50, 23);
            this.btnApply.TabIndex = 19;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnRedFilter
            // 
            this.btnRedFilter.Location = new System.Drawing.Point(12, 9);
            this.btnRedFilter.Name = "btnRedFilter";
            this.btnRedFilter.Size = new System.Drawing.Size(66, 49);
            this.btnRedFilter.TabIndex = 21;
            this.btnRedFilter.Text = "RED";
            this.btnRedFilter.UseVisualStyleBackColor = true;
            this.btnRedFilter.Click += new System.EventHandler(this.btnRedFilter_Click);
            // 
            // btnGreenFilter
            // 
            this.btnGreenFilter.Location = new System.Drawing.Point(84, 9);
            this.btnGreenFilter.Name = "btnGreenFilter";
            this.btnGreenFilter.Size = new System.Drawing.Size(66, 49);
            this.btnGreenFilter.TabIndex = 22;
            this.btnGreenFilter.Text = "GREEN";
            this.btnGreenFilter.UseVisualStyleBackColor = true;
            this.btnGreenFilter.Click += new System.EventHandler(this.btnGreenFilter_Click);
            // 
            // btnBlueFilter
            // 
            this.btnBlueFilter.Location = new System.Drawing.Point(156, 9);
            this.btnBlueFilter.Name = "btnBlueFilter";
            this.btnBlueFilter.Size = new System.Drawing.Size(66, 49);
            this.btnBlueFilter.TabIndex = 23;
            this.btnBlueFilter.Text = "BLUE";
            this.btnBlueFilter.UseVisualStyleBackColor = true;
            this.btnBlueFilter.Click += new System.EventHandler(this.btnBlueFilter_Click);
            // 
            // ColorFilterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 68);
            this.ControlBox = false;
            this.Controls.Add(this.btnBlueFilter);
            this.Controls.Add(this.btnGreenFilter);
            this.Controls.Add(this.btnRedFilter);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ColorFilterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Color Filter";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnRedFilter;
        private System.Windows.Forms.Button btnGreenFilter;
        private System.Windows.Forms.Button btnBlueFilter;
    }
}

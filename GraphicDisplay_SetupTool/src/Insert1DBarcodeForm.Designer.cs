namespace GraphicDisplay_SetupTool
{
    partial class Insert1DBarcodeForm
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

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnPreview1DBarcode = new System.Windows.Forms.Button();
            this.lblHorizontalPosition = new System.Windows.Forms.Label();
            this.HorizontalPositionTrackBar = new System.Windows.Forms.TrackBar();
            this.lblVerticalPosition = new System.Windows.Forms.Label();
            this.VerticalPositionTrackBar = new System.Windows.Forms.TrackBar();
            this.lblBarcodeInfo = new System.Windows.Forms.Label();
            this.tbxBarcodeWidth = new System.Windows.Forms.TextBox();
            this.lblBarcodeWidth = new System.Windows.Forms.Label();
            this.comboBarcodeFormat = new System.Windows.Forms.ComboBox();
            this.lblBarcodeFormat = new System.Windows.Forms.Label();
            this.btnBackgroundColor = new System.Windows.Forms.Button();
            this.lblBackgroundColor = new System.Windows.Forms.Label();
            this.btnForeColor = new System.Windows.Forms.Button();
            this.lblForeColor = new System.Windows.Forms.Label();
            this.tbxBarcodeString = new System.Windows.Forms.TextBox();
            this.lblBarcodeString = new System.Windows.Forms.Label();
            this.tbxBarcodeHeight = new System.Windows.Forms.TextBox();
            this.lblBarcodeHeight = new System.Windows.Forms.Label();
            this.comboBarcodeAlignment = new System.Windows.Forms.ComboBox();
            this.lblBarcodeAlignment = new System.Windows.Forms.Label();
            this.tbxBarcodeMargin = new System.Windows.Forms.TextBox();
            this.lblBarcodeMargin = new System.Windows.Forms.Label();
            this.chkGenerateLabel = new System.Windows.Forms.CheckBox();
            this.comboLabelLocation = new System.Windows.Forms.ComboBox();
            this.SelectColorDialog = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalPositionTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalPositionTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(342, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 23);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(276, 8);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(60, 23);
            this.btnApply.TabIndex = 26;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnPreview1DBarcode
            // 
            this.btnPreview1DBarcode.Location = new System.Drawing.Point(172, 8);
            this.btnPreview1DBarcode.Name = "btnPreview1DBarcode";
            this.btnPreview1DBarcode.Size = new System.Drawing.Size(75, 23);
            this.btnPreview1DBarcode.TabIndex = 25;
            this.btnPreview1DBarcode.Text = "Preview";
            this.btnPreview1DBarcode.UseVisualStyleBackColor = true;
            this.btnPreview1DBarcode.Click += new System.EventHandler(this.btnPreview1DBarcode_Click);
            // 
            // lblHorizontalPosition
            // 
            this.lblHorizontalPosition.AutoSize = true;
            this.lblHorizontalPosition.Location = new System.Drawing.Point(83, 203);
            this.lblHorizontalPosition.Name = "lblHorizontalPosition";
            this.lblHorizontalPosition.Size = new System.Drawing.Size(94, 12);
            this.lblHorizontalPosition.TabIndex = 24;
            this.lblHorizontalPosition.Text = "Horizontal Position";
            // 
            // HorizontalPositionTrackBar
            // 
            this.HorizontalPositionTrackBar.LargeChange = 1;
            this.HorizontalPositionTrackBar.Location = new System.Drawing.Point(72, 218);
            this.HorizontalPositionTrackBar.Maximum = 16;
            this.HorizontalPositionTrackBar.Name = "HorizontalPositionTrackBar";
            this.HorizontalPositionTrackBar.Size = new System.Drawing.Size(330, 45);
            this.HorizontalPositionTrackBar.TabIndex = 23;
            this.HorizontalPositionTrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.HorizontalPositionTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ChangePositionTrackBar_MouseUp);
            // 
            // lblVerticalPosition
            // 
            this.lblVerticalPosition.AutoSize = true;
            this.lblVerticalPosition.Location = new System.Drawing.Point(5, 8);
            this.lblVerticalPosition.Name = "lblVerticalPosition";
            this.lblVerticalPosition.Size = new System.Drawing.Size(81, 12);
            this.lblVerticalPosition.TabIndex = 22;
            this.lblVerticalPosition.Text = "Vertical Position";
            // 
            // VerticalPositionTrackBar
            // 
            this.VerticalPositionTrackBar.LargeChange = 1;
            this.VerticalPositionTrackBar.Location = new System.Drawing.Point(20, 21);
            this.VerticalPositionTrackBar.Maximum = 16;
            this.VerticalPositionTrackBar.Name = "VerticalPositionTrackBar";
            this.VerticalPositionTrackBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.VerticalPositionTrackBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.VerticalPositionTrackBar.Size = new System.Drawing.Size(45, 242);
            this.VerticalPositionTrackBar.TabIndex = 21;
            this.VerticalPositionTrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.VerticalPositionTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ChangePositionTrackBar_MouseUp);
            // 
            // lblBarcodeInfo
            // 
            this.lblBarcodeInfo.AutoSize = true;
            this.lblBarcodeInfo.Location = new System.Drawing.Point(83, 182);
            this.lblBarcodeInfo.Name = "lblBarcodeInfo";
            this.lblBarcodeInfo.Size = new System.Drawing.Size(103, 12);
            this.lblBarcodeInfo.TabIndex = 38;
            this.lblBarcodeInfo.Text = "Barcode Information";
            // 
            // tbxBarcodeWidth
            // 
            this.tbxBarcodeWidth.Location = new System.Drawing.Point(121, 80);
            this.tbxBarcodeWidth.MaxLength = 4;
            this.tbxBarcodeWidth.Name = "tbxBarcodeWidth";
            this.tbxBarcodeWidth.Size = new System.Drawing.Size(52, 22);
            this.tbxBarcodeWidth.TabIndex = 37;
            this.tbxBarcodeWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBarcodeWidth
            // 
            this.lblBarcodeWidth.AutoSize = true;
            this.lblBarcodeWidth.Location = new System.Drawing.Point(83, 85);
            this.lblBarcodeWidth.Name = "lblBarcodeWidth";
            this.lblBarcodeWidth.Size = new System.Drawing.Size(34, 12);
            this.lblBarcodeWidth.TabIndex = 36;
            this.lblBarcodeWidth.Text = "Width";
            // 
            // comboBarcodeFormat
            // 
            this.comboBarcodeFormat.FormattingEnabled = true;
            this.comboBarcodeFormat.Location = new System.Drawing.Point(167, 108);
            this.comboBarcodeFormat.Name = "comboBarcodeFormat";
            this.comboBarcodeFormat.Size = new System.Drawing.Size(110, 20);
            this.comboBarcodeFormat.TabIndex = 35;
            // 
            // lblBarcodeFormat
            // 
            this.lblBarcodeFormat.AutoSize = true;
            this.lblBarcodeFormat.Location = new System.Drawing.Point(83, 112);
            this.lblBarcodeFormat.Name = "lblBarcodeFormat";
            this.lblBarcodeFormat.Size = new System.Drawing.Size(80, 12);
            this.lblBarcodeFormat.TabIndex = 34;
            this.lblBarcodeFormat.Text = "Barcode Format";
            // 
            // btnBackgroundColor
            // 
            this.btnBackgroundColor.BackColor = System.Drawing.Color.White;
            this.btnBackgroundColor.Location = new System.Drawing.Point(170, 152);
            this.btnBackgroundColor.Name = "btnBackgroundColor";
            this.btnBackgroundColor.Size = new System.Drawing.Size(80, 22);
            this.btnBackgroundColor.TabIndex = 33;
            this.btnBackgroundColor.UseVisualStyleBackColor = false;
            this.btnBackgroundColor.Click += new System.EventHandler(this.btnBackgroundColor_Click);
            // 
            // lblBackgroundColor
            // 
            this.lblBackgroundColor.AutoSize = true;
            this.lblBackgroundColor.Location = new System.Drawing.Point(170, 136);
            this.lblBackgroundColor.Name = "lblBackgroundColor";
            this.lblBackgroundColor.Size = new System.Drawing.Size(93, 12);
            this.lblBackgroundColor.TabIndex = 32;
            this.lblBackgroundColor.Text = "Background Color";
            // 
            // btnForeColor
            // 
            this.btnForeColor.BackColor = System.Drawing.Color.Black;
            this.btnForeColor.Location = new System.Drawing.Point(83, 152);
            this.btnForeColor.Name = "btnForeColor";
            this.btnForeColor.Size = new System.Drawing.Size(80, 22);
            this.btnForeColor.TabIndex = 31;
            this.btnForeColor.UseVisualStyleBackColor = false;
            this.btnForeColor.Click += new System.EventHandler(this.btnForeColor_Click);
            // 
            // lblForeColor
            // 
            this.lblForeColor.AutoSize = true;
            this.lblForeColor.Location = new System.Drawing.Point(83, 136);
            this.lblForeColor.Name = "lblForeColor";
            this.lblForeColor.Size = new System.Drawing.Size(56, 12);
            this.lblForeColor.TabIndex = 30;
            this.lblForeColor.Text = "Fore Color";
            // 
            // tbxBarcodeString
            // 
            this.tbxBarcodeString.Location = new System.Drawing.Point(83, 53);
            this.tbxBarcodeString.Name = "tbxBarcodeString";
            this.tbxBarcodeString.Size = new System.Drawing.Size(319, 22);
            this.tbxBarcodeString.TabIndex = 29;
            // 
            // lblBarcodeString
            // 
            this.lblBarcodeString.AutoSize = true;
            this.lblBarcodeString.Location = new System.Drawing.Point(83, 37);
            this.lblBarcodeString.Name = "lblBarcodeString";
            this.lblBarcodeString.Size = new System.Drawing.Size(75, 12);
            this.lblBarcodeString.TabIndex = 28;
            this.lblBarcodeString.Text = "Barcode String";
            // 
            // tbxBarcodeHeight
            // 
            this.tbxBarcodeHeight.Location = new System.Drawing.Point(225, 81);
            this.tbxBarcodeHeight.MaxLength = 4;
            this.tbxBarcodeHeight.Name = "tbxBarcodeHeight";
            this.tbxBarcodeHeight.Size = new System.Drawing.Size(52, 22);
            this.tbxBarcodeHeight.TabIndex = 40;
            this.tbxBarcodeHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBarcodeHeight
            // 
            this.lblBarcodeHeight.AutoSize = true;
            this.lblBarcodeHeight.Location = new System.Drawing.Point(185, 85);
            this.lblBarcodeHeight.Name = "lblBarcodeHeight";
            this.lblBarcodeHeight.Size = new System.Drawing.Size(36, 12);
            this.lblBarcodeHeight.TabIndex = 39;
            this.lblBarcodeHeight.Text = "Height";
            // 
            // comboBarcodeAlignment
            // 
            this.comboBarcodeAlignment.FormattingEnabled = true;
            this.comboBarcodeAlignment.Items.AddRange(new object[] {
            "Center",
            "Left",
            "Right"});
            this.comboBarcodeAlignment.Location = new System.Drawing.Point(338, 108);
            this.comboBarcodeAlignment.Name = "comboBarcodeAlignment";
            this.comboBarcodeAlignment.Size = new System.Drawing.Size(64, 20);
            this.comboBarcodeAlignment.TabIndex = 42;
            // 
            // lblBarcodeAlignment
            // 
            this.lblBarcodeAlignment.AutoSize = true;
            this.lblBarcodeAlignment.Location = new System.Drawing.Point(282, 112);
            this.lblBarcodeAlignment.Name = "lblBarcodeAlignment";
            this.lblBarcodeAlignment.Size = new System.Drawing.Size(54, 12);
            this.lblBarcodeAlignment.TabIndex = 41;
            this.lblBarcodeAlignment.Text = "Alignment";
            // 
            // tbxBarcodeMargin
            // 
            this.tbxBarcodeMargin.Location = new System.Drawing.Point(338, 80);
            this.tbxBarcodeMargin.MaxLength = 4;
            this.tbxBarcodeMargin.Name = "tbxBarcodeMargin";
            this.tbxBarcodeMargin.Size = new System.Drawing.Size(64, 22);
            this.tbxBarcodeMargin.TabIndex = 44;
            this.tbxBarcodeMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBarcodeMargin
            // 
            this.lblBarcodeMargin.AutoSize = true;
            this.lblBarcodeMargin.Location = new System.Drawing.Point(297, 85);
            this.lblBarcodeMargin.Name = "lblBarcodeMargin";
            this.lblBarcodeMargin.Size = new System.Drawing.Size(39, 12);
            this.lblBarcodeMargin.TabIndex = 43;
            this.lblBarcodeMargin.Text = "Margin";
            // 
            // chkGenerateLabel
            // 
            this.chkGenerateLabel.AutoSize = true;
            this.chkGenerateLabel.Location = new System.Drawing.Point(299, 134);
            this.chkGenerateLabel.Name = "chkGenerateLabel";
            this.chkGenerateLabel.Size = new System.Drawing.Size(94, 16);
            this.chkGenerateLabel.TabIndex = 45;
            this.chkGenerateLabel.Text = "Generate Label";
            this.chkGenerateLabel.UseVisualStyleBackColor = true;
            this.chkGenerateLabel.CheckedChanged += new System.EventHandler(this.chkGenerateLabel_CheckedChanged);
            // 
            // comboLabelLocation
            // 
            this.comboLabelLocation.FormattingEnabled = true;
            this.comboLabelLocation.Items.AddRange(new object[] {
            "BottomCenter",
            "BottomLeft",
            "BottomRight",
            "TopCenter",
            "TopLeft",
            "TopRight"});
            this.comboLabelLocation.Location = new System.Drawing.Point(298, 152);
            this.comboLabelLocation.Name = "comboLabelLocation";
            this.comboLabelLocation.Size = new System.Drawing.Size(104, 20);
            this.comboLabelLocation.TabIndex = 47;
            // 
            // SelectColorDialog
            // 
            this.SelectColorDialog.ShowHelp = true;
            // 
            // Insert1DBarcodeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 268);
            this.ControlBox = false;
            this.Controls.Add(this.comboLabelLocation);
            this.Controls.Add(this.chkGenerateLabel);
            this.Controls.Add(this.tbxBarcodeMargin);
            this.Controls.Add(this.lblBarcodeMargin);
            this.Controls.Add(this.comboBarcodeAlignment);
            this.Controls.Add(this.lblBarcodeAlignment);
            this.Controls.Add(this.tbxBarcodeHeight);
            this.Controls.Add(this.lblBarcodeHeight);
            this.Controls.Add(this.lblBarcodeInfo);
            this.Controls.Add(this.tbxBarcodeWidth);
            this.Controls.Add(this.lblBarcodeWidth);
            this.Controls.Add(this.comboBarcodeFormat);
            this.Controls.Add(this.lblBarcodeFormat);
            this.Controls.Add(this.btnBackgroundColor);
            this.Controls.Add(this.lblBackgroundColor);
            this.Controls.Add(this.btnForeColor);
            this.Controls.Add(this.lblForeColor);
            this.Controls.Add(this.tbxBarcodeString);
            this.Controls.Add(this.lblBarcodeString);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnPreview1DBarcode);
            this.Controls.Add(this.lblHorizontalPosition);
            this.Controls.Add(this.HorizontalPositionTrackBar);
            this.Controls.Add(this.lblVerticalPosition);
            this.Controls.Add(this.VerticalPositionTrackBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Insert1DBarcodeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Insert 1D Barcode";
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalPositionTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalPositionTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnPreview1DBarcode;
        private System.Windows.Forms.Label lblHorizontalPosition;
        private System.Windows.Forms.TrackBar HorizontalPositionTrackBar;
        private System.Windows.Forms.Label lblVerticalPosition;
        private System.Windows.Forms.TrackBar VerticalPositionTrackBar;
        private System.Windows.Forms.Label lblBarcodeInfo;
        private System.Windows.Forms.TextBox tbxBarcodeWidth;
        private System.Windows.Forms.Label lblBarcodeWidth;
        private System.Windows.Forms.ComboBox comboBarcodeFormat;
        private System.Windows.Forms.Label lblBarcodeFormat;
        private System.Windows.Forms.Button btnBackgroundColor;
        private System.Windows.Forms.Label lblBackgroundColor;
        private System.Windows.Forms.Button btnForeColor;
        private System.Windows.Forms.Label lblForeColor;
        private System.Windows.Forms.TextBox tbxBarcodeString;
        private System.Windows.Forms.Label lblBarcodeString;
        private System.Windows.Forms.TextBox tbxBarcodeHeight;
        private System.Windows.Forms.Label lblBarcodeHeight;
        private System.Windows.Forms.ComboBox comboBarcodeAlignment;
        private System.Windows.Forms.Label lblBarcodeAlignment;
        private System.Windows.Forms.TextBox tbxBarcodeMargin;
        private System.Windows.Forms.Label lblBarcodeMargin;
        private System.Windows.Forms.CheckBox chkGenerateLabel;
        private System.Windows.Forms.ComboBox comboLabelLocation;
        private System.Windows.Forms.ColorDialog SelectColorDialog;
    }
}

namespace GraphicDisplay_SetupTool
{
    partial class InsertTextForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.btnPreviewText = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblInsertTextPosition = new System.Windows.Forms.Label();
            this.tbxInsertPositionX = new System.Windows.Forms.TextBox();
            this.tbxInsertPositionY = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.comboFontSize = new System.Windows.Forms.ComboBox();
            this.lblSelectedFont = new System.Windows.Forms.Label();
            this.comboSelectedFont = new System.Windows.Forms.ComboBox();
            this.chkFontStyleBold = new System.Windows.Forms.CheckBox();
            this.chkFontStyleItalic = new System.Windows.Forms.CheckBox();
            this.chkFontStyleStrikeout = new System.Windows.Forms.CheckBox();
            this.chkFontStyleUnderline = new System.Windows.Forms.CheckBox();
            this.lblTextString = new System.Windows.Forms.Label();
            this.tbxTextString = new System.Windows.Forms.TextBox();
            this.lblFontColor1 = new System.Windows.Forms.Label();
            this.chkColorGradient = new System.Windows.Forms.CheckBox();
            this.comboFontColor1 = new System.Windows.Forms.ComboBox();
            this.comboFontColor2 = new System.Windows.Forms.ComboBox();
            this.comboGradientStyle = new System.Windows.Forms.ComboBox();
            this.lblGradientStyle = new System.Windows.Forms.Label();
            this.comboOutputAngle = new System.Windows.Forms.ComboBox();
            this.lblOutputAngle = new System.Windows.Forms.Label();
            this.lblColorOpacity = new System.Windows.Forms.Label();
            this.numericColorOpacity = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericColorOpacity)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPreviewText
            // 
            this.btnPreviewText.Location = new System.Drawing.Point(387, 12);
            this.btnPreviewText.Name = "btnPreviewText";
            this.btnPreviewText.Size = new System.Drawing.Size(75, 23);
            this.btnPreviewText.TabIndex = 13;
            this.btnPreviewText.Text = "Preview";
            this.btnPreviewText.UseVisualStyleBackColor = true;
            this.btnPreviewText.Click += new System.EventHandler(this.btnPreviewText_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(387, 41);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 14;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(387, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblInsertTextPosition
            // 
            this.lblInsertTextPosition.AutoSize = true;
            this.lblInsertTextPosition.Location = new System.Drawing.Point(13, 17);
            this.lblInsertTextPosition.Name = "lblInsertTextPosition";
            this.lblInsertTextPosition.Size = new System.Drawing.Size(71, 12);
            this.lblInsertTextPosition.TabIndex = 3;
            this.lblInsertTextPosition.Text = "Insert Position";
            // 
            // tbxInsertPositionX
            // 
            this.tbxInsertPositionX.Location = new System.Drawing.Point(86, 12);
            this.tbxInsertPositionX.MaxLength = 8;
            this.tbxInsertPositionX.Name = "tbxInsertPositionX";
            this.tbxInsertPositionX.Size = new System.Drawing.Size(60, 22);
            this.tbxInsertPositionX.TabIndex = 0;
            this.tbxInsertPositionX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbxInsertPositionY
            // 
            this.tbxInsertPositionY.Location = new System.Drawing.Point(150, 12);
            this.tbxInsertPositionY.MaxLength = 8;
            this.tbxInsertPositionY.Name = "tbxInsertPositionY";
            this.tbxInsertPositionY.Size = new System.Drawing.Size(60, 22);
            this.tbxInsertPositionY.TabIndex = 1;
            this.tbxInsertPositionY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS Mincho", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(110, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "X";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS Mincho", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(175, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Y";
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Location = new System.Drawing.Point(240, 58);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(48, 12);
            this.lblFontSize.TabIndex = 8;
            this.lblFontSize.Text = "Font Size";
            // 
            // comboFontSize
            // 
            this.comboFontSize.FormattingEnabled = true;
            this.comboFontSize.Items.AddRange(new object[] {
            "8 pt",
            "9 pt",
            "10 pt",
            "11 pt",
            "12 pt",
            "14 pt",
            "16 pt",
            "18 pt",
            "20 pt",
            "22 pt",
            "24 pt",
            "28 pt",
            "32 pt",
            "36 pt",
            "40 pt",
            "44 pt",
            "48 pt",
            "60 pt",
            "72 pt"});
            this.comboFontSize.Location = new System.Drawing.Point(290, 54);
            this.comboFontSize.Name = "comboFontSize";
            this.comboFontSize.Size = new System.Drawing.Size(88, 20);
            this.comboFontSize.TabIndex = 3;
            // 
            // lblSelectedFont
            // 
            this.lblSelectedFont.AutoSize = true;
            this.lblSelectedFont.Location = new System.Drawing.Point(13, 58);
            this.lblSelectedFont.Name = "lblSelectedFont";
            this.lblSelectedFont.Size = new System.Drawing.Size(56, 12);
            this.lblSelectedFont.TabIndex = 10;
            this.lblSelectedFont.Text = "Select Font";
            // 
            // comboSelectedFont
            // 
            this.comboSelectedFont.FormattingEnabled = true;
            this.comboSelectedFont.Location = new System.Drawing.Point(86, 54);
            this.comboSelectedFont.Name = "comboSelectedFont";
            this.comboSelectedFont.Size = new System.Drawing.Size(124, 20);
            this.comboSelectedFont.TabIndex = 2;
            // 
            // chkFontStyleBold
            // 
            this.chkFontStyleBold.AutoSize = true;
            this.chkFontStyleBold.Location = new System.Drawing.Point(86, 77);
            this.chkFontStyleBold.Name = "chkFontStyleBold";
            this.chkFontStyleBold.Size = new System.Drawing.Size(47, 16);
            this.chkFontStyleBold.TabIndex = 4;
            this.chkFontStyleBold.Text = "Bold";
            this.chkFontStyleBold.UseVisualStyleBackColor = true;
            // 
            // chkFontStyleItalic
            // 
            this.chkFontStyleItalic.AutoSize = true;
            this.chkFontStyleItalic.Location = new System.Drawing.Point(144, 77);
            this.chkFontStyleItalic.Name = "chkFontStyleItalic";
            this.chkFontStyleItalic.Size = new System.Drawing.Size(47, 16);
            this.chkFontStyleItalic.TabIndex = 5;
            this.chkFontStyleItalic.Text = "Italic";
            this.chkFontStyleItalic.UseVisualStyleBackColor = true;
            // 
            // chkFontStyleStrikeout
            // 
            this.chkFontStyleStrikeout.AutoSize = true;
            this.chkFontStyleStrikeout.Location = new System.Drawing.Point(202, 77);
            this.chkFontStyleStrikeout.Name = "chkFontStyleStrikeout";
            this.chkFontStyleStrikeout.Size = new System.Drawing.Size(66, 16);
            this.chkFontStyleStrikeout.TabIndex = 6;
            this.chkFontStyleStrikeout.Text = "Strikeout";
            this.chkFontStyleStrikeout.UseVisualStyleBackColor = true;
            // 
            // chkFontStyleUnderline
            // 
            this.chkFontStyleUnderline.AutoSize = true;
            this.chkFontStyleUnderline.Location = new System.Drawing.Point(279, 77);
            this.chkFontStyleUnderline.Name = "chkFontStyleUnderline";
            this.chkFontStyleUnderline.Size = new System.Drawing.Size(70, 16);
            this.chkFontStyleUnderline.TabIndex = 7;
            this.chkFontStyleUnderline.Text = "Underline";
            this.chkFontStyleUnderline.UseVisualStyleBackColor = true;
            // 
            // lblTextString
            // 
            this.lblTextString.AutoSize = true;
            this.lblTextString.Location = new System.Drawing.Point(13, 105);
            this.lblTextString.Name = "lblTextString";
            this.lblTextString.Size = new System.Drawing.Size(57, 12);
            this.lblTextString.TabIndex = 16;
            this.lblTextString.Text = "Text String";
            // 
            // tbxTextString
            // 
            this.tbxTextString.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbxTextString.Location = new System.Drawing.Point(86, 100);
            this.tbxTextString.Name = "tbxTextString";
            this.tbxTextString.Size = new System.Drawing.Size(375, 22);
            this.tbxTextString.TabIndex = 8;
            // 
            // lblFontColor1
            // 
            this.lblFontColor1.AutoSize = true;
            this.lblFontColor1.Location = new System.Drawing.Point(13, 132);
            this.lblFontColor1.Name = "lblFontColor1";
            this.lblFontColor1.Size = new System.Drawing.Size(65, 12);
            this.lblFontColor1.TabIndex = 18;
            this.lblFontColor1.Text = "Font Color 1";
            // 
            // chkColorGradient
            // 
            this.chkColorGradient.AutoSize = true;
            this.chkColorGradient.Location = new System.Drawing.Point(15, 157);
            this.chkColorGradient.Name = "chkColorGradient";
            this.chkColorGradient.Size = new System.Drawing.Size(141, 16);
            this.chkColorGradient.TabIndex = 10;
            this.chkColorGradient.Text = "Color Gradient (Color 2)";
            this.chkColorGradient.UseVisualStyleBackColor = true;
            this.chkColorGradient.CheckedChanged += new System.EventHandler(this.chkColorGradient_CheckedChanged);
            // 
            // comboFontColor1
            // 
            this.comboFontColor1.FormattingEnabled = true;
            this.comboFontColor1.Location = new System.Drawing.Point(86, 128);
            this.comboFontColor1.Name = "comboFontColor1";
            this.comboFontColor1.Size = new System.Drawing.Size(124, 20);
            this.comboFontColor1.TabIndex = 9;
            // 
            // comboFontColor2
            // 
            this.comboFontColor2.FormattingEnabled = true;
            this.comboFontColor2.Location = new System.Drawing.Point(158, 154);
            this.comboFontColor2.Name = "comboFontColor2";
            this.comboFontColor2.Size = new System.Drawing.Size(116, 20);
            this.comboFontColor2.TabIndex = 11;
            // 
            // comboGradientStyle
            // 
            this.comboGradientStyle.FormattingEnabled = true;
            this.comboGradientStyle.Items.AddRange(new object[] {
            "BackwardDiagonal",
            "ForwardDiagonal",
            "Horizontal",
            "Vertical"});
            this.comboGradientStyle.Location = new System.Drawing.Point(352, 154);
            this.comboGradientStyle.Name = "comboGradientStyle";
            this.comboGradientStyle.Size = new System.Drawing.Size(110, 20);
            this.comboGradientStyle.TabIndex = 12;
            // 
            // lblGradientStyle
            // 
            this.lblGradientStyle.AutoSize = true;
            this.lblGradientStyle.Location = new System.Drawing.Point(279, 158);
            this.lblGradientStyle.Name = "lblGradientStyle";
            this.lblGradientStyle.Size = new System.Drawing.Size(71, 12);
            this.lblGradientStyle.TabIndex = 23;
            this.lblGradientStyle.Text = "Gradient Style";
            // 
            // comboOutputAngle
            // 
            this.comboOutputAngle.FormattingEnabled = true;
            this.comboOutputAngle.Items.AddRange(new object[] {
            "0 (360)",
            "15",
            "30",
            "45",
            "60",
            "75",
            "90",
            "105",
            "120",
            "135",
            "150",
            "165",
            "180",
            "195",
            "210",
            "225",
            "240",
            "255",
            "270",
            "285",
            "300",
            "315",
            "330",
            "345"});
            this.comboOutputAngle.Location = new System.Drawing.Point(290, 14);
            this.comboOutputAngle.Name = "comboOutputAngle";
            this.comboOutputAngle.Size = new System.Drawing.Size(88, 20);
            this.comboOutputAngle.TabIndex = 16;
            // 
            // lblOutputAngle
            // 
            this.lblOutputAngle.AutoSize = true;
            this.lblOutputAngle.Location = new System.Drawing.Point(220, 18);
            this.lblOutputAngle.Name = "lblOutputAngle";
            this.lblOutputAngle.Size = new System.Drawing.Size(68, 12);
            this.lblOutputAngle.TabIndex = 25;
            this.lblOutputAngle.Text = "Output Angle";
            // 
            // lblColorOpacity
            // 
            this.lblColorOpacity.AutoSize = true;
            this.lblColorOpacity.Location = new System.Drawing.Point(220, 131);
            this.lblColorOpacity.Name = "lblColorOpacity";
            this.lblColorOpacity.Size = new System.Drawing.Size(90, 12);
            this.lblColorOpacity.TabIndex = 26;
            this.lblColorOpacity.Text = "Color Transparent";
            // 
            // numericColorOpacity
            // 
            this.numericColorOpacity.Location = new System.Drawing.Point(316, 127);
            this.numericColorOpacity.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericColorOpacity.Name = "numericColorOpacity";
            this.numericColorOpacity.Size = new System.Drawing.Size(75, 22);
            this.numericColorOpacity.TabIndex = 27;
            this.numericColorOpacity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericColorOpacity.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // InsertTextForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 184);
            this.ControlBox = false;
            this.Controls.Add(this.numericColorOpacity);
            this.Controls.Add(this.lblColorOpacity);
            this.Controls.Add(this.comboOutputAngle);
            this.Controls.Add(this.lblOutputAngle);
            this.Controls.Add(this.comboGradientStyle);
            this.Controls.Add(this.lblGradientStyle);
            this.Controls.Add(this.comboFontColor2);
            this.Controls.Add(this.comboFontColor1);
            this.Controls.Add(this.chkColorGradient);
            this.Controls.Add(this.lblFontColor1);
            this.Controls.Add(this.tbxTextString);
            this.Controls.Add(this.lblTextString);
            this.Controls.Add(this.chkFontStyleUnderline);
            this.Controls.Add(this.chkFontStyleStrikeout);
            this.Controls.Add(this.chkFontStyleItalic);
            this.Controls.Add(this.chkFontStyleBold);
            this.Controls.Add(this.comboSelectedFont);
            this.Controls.Add(this.lblSelectedFont);
            this.Controls.Add(this.comboFontSize);
            this.Controls.Add(this.lblFontSize);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxInsertPositionY);
            this.Controls.Add(this.tbxInsertPositionX);
            this.Controls.Add(this.lblInsertTextPosition);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnPreviewText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "InsertTextForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Insert Text";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.numericColorOpacity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnPreviewText;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblInsertTextPosition;
        private System.Windows.Forms.TextBox tbxInsertPositionX;
        private System.Windows.Forms.TextBox tbxInsertPositionY;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblFontSize;
        private System.Windows.Forms.ComboBox comboFontSize;
        private System.Windows.Forms.Label lblSelectedFont;
        private System.Windows.Forms.ComboBox comboSelectedFont;
        private System.Windows.Forms.CheckBox chkFontStyleBold;
        private System.Windows.Forms.CheckBox chkFontStyleItalic;
        private System.Windows.Forms.CheckBox chkFontStyleStrikeout;
        private System.Windows.Forms.CheckBox chkFontStyleUnderline;
        private System.Windows.Forms.Label lblTextString;
        private System.Windows.Forms.TextBox tbxTextString;
        private System.Windows.Forms.Label lblFontColor1;
        private System.Windows.Forms.CheckBox chkColorGradient;
        private System.Windows.Forms.ComboBox comboFontColor1;
        private System.Windows.Forms.ComboBox comboFontColor2;
        private System.Windows.Forms.ComboBox comboGradientStyle;
        private System.Windows.Forms.Label lblGradientStyle;
        private System.Windows.Forms.ComboBox comboOutputAngle;
        private System.Windows.Forms.Label lblOutputAngle;
        private System.Windows.Forms.Label lblColorOpacity;
        private System.Windows.Forms.NumericUpDown numericColorOpacity;
    }
}

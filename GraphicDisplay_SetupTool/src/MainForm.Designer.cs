using System;
using System.Threading;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MessagingToolkit.Barcode;

namespace GraphicDisplay_SetupTool
{
    /// <summary>
    /// Main setup form for the Graphics Display Support
    /// </summary>
    public partial class MainForm : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.lblComPort = new System.Windows.Forms.Label();
            this.cmbPortName = new System.Windows.Forms.ComboBox();
            this.comboBaudRate = new System.Windows.Forms.ComboBox();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.btnComPort = new System.Windows.Forms.Button();
            this.picCaldanexLogo = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabBasicSetting = new System.Windows.Forms.TabPage();
            this.panelBackgroundColor = new System.Windows.Forms.GroupBox();
            this.btnApplyBackgroundColor = new System.Windows.Forms.Button();
            this.btnBackgroundColorSelection = new System.Windows.Forms.Button();
            this.btnBackgroundColor = new System.Windows.Forms.Button();
            this.tbxBackgroungColorB = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbxBackgroungColorG = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tbxBackgroungColorR = new System.Windows.Forms.TextBox();
            this.lblGraphicBackgroundColor = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.panelPDFontColor = new System.Windows.Forms.GroupBox();
            this.btnApplyPDFontColor = new System.Windows.Forms.Button();
            this.btnPDFontColorSelection = new System.Windows.Forms.Button();
            this.btnPDFontColor = new System.Windows.Forms.Button();
            this.tbxPDFontColorB = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbxPDFontColorG = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbxPDFontColorR = new System.Windows.Forms.TextBox();
            this.lblDefaultPDFontColor = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.panelPDAreaColor = new System.Windows.Forms.GroupBox();
            this.btnApplyPDAreaColor = new System.Windows.Forms.Button();
            this.btnPDAreaColorSelection = new System.Windows.Forms.Button();
            this.btnPDAreaColor = new System.Windows.Forms.Button();
            this.tbxPDAreaColorB = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbxPDAreaColorG = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbxPDAreaColorR = new System.Windows.Forms.TextBox();
            this.lblDefaultPDBackColor = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.panelPDLineBackgroundColor = new System.Windows.Forms.GroupBox();
            this.btnApplyPDLineBackgroundColor = new System.Windows.Forms.Button();
            this.numericCurrentLineBackgroundNumber = new System.Windows.Forms.NumericUpDown();
            this.lblBackLineNumber = new System.Windows.Forms.Label();
            this.btnPDLineBackgroundColorSelection = new System.Windows.Forms.Button();
            this.btnPDLineBackgroundColor = new System.Windows.Forms.Button();
            this.tbxLineBackgroundColorB = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbxLineBackgroundColorG = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbxLineBackgroundColorR = new System.Windows.Forms.TextBox();
            this.lblPDLineBackgroundColor = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.panelPDLineFontColor = new System.Windows.Forms.GroupBox();
            this.btnApplyPDLineFontColor = new System.Windows.Forms.Button();
            this.numericCurrentLineFontNumber = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.btnPDLineFontColorSelection = new System.Windows.Forms.Button();
            this.btnPDLineFontColor = new System.Windows.Forms.Button();
            this.tbxPDLineFontColorB = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbxPDLineFontColorG = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxPDLineFontColorR = new System.Windows.Forms.TextBox();
            this.lblPDLineFontColor = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panelPDAreaParams = new System.Windows.Forms.GroupBox();
            this.tbxPDAreaPositionY = new System.Windows.Forms.TextBox();
            this.tbxPDAreaPositionX = new System.Windows.Forms.TextBox();
            this.tbxPDAreaHeight = new System.Windows.Forms.TextBox();
            this.tbxPDAreaWidth = new System.Windows.Forms.TextBox();
            this.btnApplyPDSetting = new System.Windows.Forms.Button();
            this.comboTextDisplaySizeMode = new System.Windows.Forms.ComboBox();
            this.numericLineCount = new System.Windows.Forms.NumericUpDown();
            this.numericCharCount = new System.Windows.Forms.NumericUpDown();
            this.lblDisplayCharacterCount = new System.Windows.Forms.Label();
            this.lblDisplayLineCount = new System.Windows.Forms.Label();
            this.lblTextDisplaySizeMode = new System.Windows.Forms.Label();
            this.tabGraphicSetting = new System.Windows.Forms.TabPage();
            this.lblImageFileInformation = new System.Windows.Forms.Label();
            this.panelGraphicDefaultImageGroup = new System.Windows.Forms.GroupBox();
            this.btnDownloadDefaultImage = new System.Windows.Forms.Button();
            this.btnPreviewDefaultImage = new System.Windows.Forms.Button();
            this.btnDeleteDefaultLogo = new System.Windows.Forms.Button();
            this.btnSelectNewDefaultImage = new System.Windows.Forms.Button();
            this.lblImageResolutionHeight = new System.Windows.Forms.Label();
            this.lblImageResolutionWidth = new System.Windows.Forms.Label();
            this.lblTransferItemsCount = new System.Windows.Forms.Label();
            this.FileTransferProgressBar = new System.Windows.Forms.ProgressBar();
            this.GrobalTransferProgressBar = new System.Windows.Forms.ProgressBar();
            this.PicturePreviewBox = new System.Windows.Forms.PictureBox();
            this.panelGraphicImageGroup = new System.Windows.Forms.GroupBox();
            this.btnImageProcessing = new System.Windows.Forms.Button();
            this.btnShowSelectedImageOnDevice = new System.Windows.Forms.Button();
            this.btnSelectRemoveImage = new System.Windows.Forms.Button();
            this.btnSelectAddImage = new System.Windows.Forms.Button();
            this.listUserImages = new System.Windows.Forms.ListBox();
            this.panelGraphicAlbumGroup = new System.Windows.Forms.GroupBox();
            this.btnDownloadAlbumImages = new System.Windows.Forms.Button();
            this.comboUserAlbums = new System.Windows.Forms.ComboBox();
            this.tabAdvancedSetting = new System.Windows.Forms.TabPage();
            this.btnExportSetting = new System.Windows.Forms.Button();
            this.chkImmediateConfiguration = new System.Windows.Forms.CheckBox();
            this.chkApplicationAutomaticMode = new System.Windows.Forms.CheckBox();
            this.panelDownloadFirmwareGroup = new System.Windows.Forms.GroupBox();
            this.FirmwareTransferProgressBar = new System.Windows.Forms.ProgressBar();
            this.tbxFirmwareFileName = new System.Windows.Forms.TextBox();
            this.btnDownloadFirmwareFile = new System.Windows.Forms.Button();
            this.btnSelectFirmwareFile = new System.Windows.Forms.Button();
            this.panelScreenSaverGroup = new System.Windows.Forms.GroupBox();
            this.btnApplyScreenSaverGroup = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.comboScreenSaverScaleMode = new System.Windows.Forms.ComboBox();
            this.lblScreenSaverScaleMode = new System.Windows.Forms.Label();
            this.tbxScreenSaverWaitTime = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblScreenSaverWaitTime = new System.Windows.Forms.Label();
            this.tbxScreenSaverSlideShowSpeed = new System.Windows.Forms.TextBox();
            this.lblScreenSaverSlideShowSpeed = new System.Windows.Forms.Label();
            this.radioScreenSaverRunningOff = new System.Windows.Forms.RadioButton();
            this.radioScreenSaverRunningOn = new System.Windows.Forms.RadioButton();
            this.lblScreenSaverSlideShowSwitch = new System.Windows.Forms.Label();
            this.panelPictureDisplayGroup = new System.Windows.Forms.GroupBox();
            this.btnApplyPictureDisplayGroup = new System.Windows.Forms.Button();
            this.comboPictureScaleMode = new System.Windows.Forms.ComboBox();
            this.lblPictureScaleMode = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxPictureSlideShowSpeed = new System.Windows.Forms.TextBox();
            this.lblPictureSlideShowSpeed = new System.Windows.Forms.Label();
            this.radioPictureRunningOff = new System.Windows.Forms.RadioButton();
            this.radioPictureRunningOn = new System.Windows.Forms.RadioButton();
            this.lblPictureSlideShowSwitch = new System.Windows.Forms.Label();
            this.panelCharacterCodeGroup = new System.Windows.Forms.GroupBox();
            this.btnApplyCharacterCodeGroup = new System.Windows.Forms.Button();
            this.comboInternationalChar = new System.Windows.Forms.ComboBox();
            this.lblInternationalCharacter = new System.Windows.Forms.Label();
            this.comboCodePage = new System.Windows.Forms.ComboBox();
            this.lblCodePage = new System.Windows.Forms.Label();
            this.panelAdvancedGroup = new System.Windows.Forms.GroupBox();
            this.btnApplyAdvancedGroup = new System.Windows.Forms.Button();
            this.comboDeviceBaudRate = new System.Windows.Forms.ComboBox();
            this.lblDeviceBaudRate = new System.Windows.Forms.Label();
            this.comboCommandMode = new System.Windows.Forms.ComboBox();
            this.lblCommandMode = new System.Windows.Forms.Label();
            this.tabDisplayControl = new System.Windows.Forms.TabPage();
            this.panelMovingSignControlGroup = new System.Windows.Forms.GroupBox();
            this.btnSendMovingSignString = new System.Windows.Forms.Button();
            this.tbxMovingSignString = new System.Windows.Forms.TextBox();
            this.panelDynamicTextControlGroup = new System.Windows.Forms.GroupBox();
            this.btnSendDisplayTextString = new System.Windows.Forms.Button();
            this.tbxDisplayTextString = new System.Windows.Forms.TextBox();
            this.lblDynamicTextString = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.btnDynamicTextBackColorSelection = new System.Windows.Forms.Button();
            this.btnDynamicTextBackColor = new System.Windows.Forms.Button();
            this.tbxDynamicTextBackColorB = new System.Windows.Forms.TextBox();
            this.tbxDynamicTextBackColorG = new System.Windows.Forms.TextBox();
            this.tbxDynamicTextBackColorR = new System.Windows.Forms.TextBox();
            this.lblDynamicTextBackColor = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.btnDynamicTextFontColorSelection = new System.Windows.Forms.Button();
            this.btnDynamicTextFontColor = new System.Windows.Forms.Button();
            this.tbxDynamicTextFontColorB = new System.Windows.Forms.TextBox();
            this.tbxDynamicTextFontColorG = new System.Windows.Forms.TextBox();
            this.tbxDynamicTextFontColorR = new System.Windows.Forms.TextBox();
            this.lblDynamicTextFontColor = new System.Windows.Forms.Label();
            this.btnChangeTextPosition = new System.Windows.Forms.Button();
            this.tbxTextPositionY = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbxTextPositionX = new System.Windows.Forms.TextBox();
            this.lblDynamicTextPosition = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panelScreenControlGroup = new System.Windows.Forms.GroupBox();
            this.btnClearCursorLine = new System.Windows.Forms.Button();
            this.btnClearDisplayScreen = new System.Windows.Forms.Button();
            this.btnHorizontalScrollMode = new System.Windows.Forms.Button();
            this.btnVerticalScrollMode = new System.Windows.Forms.Button();
            this.btnOverwriteMode = new System.Windows.Forms.Button();
            this.panelCursorControlGroup = new System.Windows.Forms.GroupBox();
            this.btnCursorMoveDown = new System.Windows.Forms.Button();
            this.btnCursorMoveRight = new System.Windows.Forms.Button();
            this.btnCursorMoveLeft = new System.Windows.Forms.Button();
            this.btnCursorMoveUp = new System.Windows.Forms.Button();
            this.btnCursorOff = new System.Windows.Forms.Button();
            this.btnCursorMoveRightMost = new System.Windows.Forms.Button();
            this.btnCursorMoveLeftMost = new System.Windows.Forms.Button();
            this.btnCursorMoveHome = new System.Windows.Forms.Button();
            this.btnCursorOn = new System.Windows.Forms.Button();
            this.btnReadDeviceConfiguration = new System.Windows.Forms.Button();
            this.btnResetDefaultConfiguration = new System.Windows.Forms.Button();
            this.btnExitApplication = new System.Windows.Forms.Button();
            this.lblStatusBar = new System.Windows.Forms.Label();
            this.tmrCheckComPorts = new System.Windows.Forms.Timer(this.components);
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tmrXModemSendNextPacket = new System.Windows.Forms.Timer(this.components);
            this.tmrCheckFinalAnswered = new System.Windows.Forms.Timer(this.components);
            this.comboDeviceLanguageFont = new System.Windows.Forms.ComboBox();
            this.lblDeviceLanguageFont = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picCaldanexLogo)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabBasicSetting.SuspendLayout();
            this.panelBackgroundColor.SuspendLayout();
            this.panelPDFontColor.SuspendLayout();
            this.panelPDAreaColor.SuspendLayout();
            this.panelPDLineBackgroundColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericCurrentLineBackgroundNumber)).BeginInit();
            this.panelPDLineFontColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericCurrentLineFontNumber)).BeginInit();
            this.panelPDAreaParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericLineCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCharCount)).BeginInit();
            this.tabGraphicSetting.SuspendLayout();
            this.panelGraphicDefaultImageGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicturePreviewBox)).BeginInit();
            this.panelGraphicImageGroup.SuspendLayout();
            this.panelGraphicAlbumGroup.SuspendLayout();
            this.tabAdvancedSetting.SuspendLayout();
            this.panelDownloadFirmwareGroup.SuspendLayout();
            this.panelScreenSaverGroup.SuspendLayout();
            this.panelPictureDisplayGroup.SuspendLayout();
            this.panelCharacterCodeGroup.SuspendLayout();
            this.panelAdvancedGroup.SuspendLayout();
            this.tabDisplayControl.SuspendLayout();
            this.panelMovingSignControlGroup.SuspendLayout();
            this.panelDynamicTextControlGroup.SuspendLayout();
            this.panelScreenControlGroup.SuspendLayout();
            this.panelCursorControlGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblComPort
            // 
            this.lblComPort.AutoSize = true;
            this.lblComPort.Location = new System.Drawing.Point(13, 12);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new System.Drawing.Size(56, 12);
            this.lblComPort.TabIndex = 0;
            this.lblComPort.Text = "COM Port:";
            // 
            // cmbPortName
            // 
            this.cmbPortName.FormattingEnabled = true;
            this.cmbPortName.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4",
            "COM5",
            "COM6"});
            this.cmbPortName.Location = new System.Drawing.Point(75, 8);
            this.cmbPortName.Name = "cmbPortName";
            this.cmbPortName.Size = new System.Drawing.Size(94, 20);
            this.cmbPortName.TabIndex = 1;
            // 
            // comboBaudRate
            // 
            this.comboBaudRate.FormattingEnabled = true;
            this.comboBaudRate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "115200"});
            this.comboBaudRate.Location = new System.Drawing.Point(75, 31);
            this.comboBaudRate.Name = "comboBaudRate";
            this.comboBaudRate.Size = new System.Drawing.Size(94, 20);
            this.comboBaudRate.TabIndex = 3;
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.Location = new System.Drawing.Point(13, 35);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(57, 12);
            this.lblBaudRate.TabIndex = 2;
            this.lblBaudRate.Text = "Baud Rate:";
            // 
            // btnComPort
            // 
            this.btnComPort.Location = new System.Drawing.Point(176, 8);
            this.btnComPort.Name = "btnComPort";
            this.btnComPort.Size = new System.Drawing.Size(103, 43);
            this.btnComPort.TabIndex = 4;
            this.btnComPort.Text = "Open Serial Port";
            this.btnComPort.UseVisualStyleBackColor = true;
            this.btnComPort.Click += new System.EventHandler(this.btnComPort_Click);
            // 
            // picCaldanexLogo
            // 
            this.picCaldanexLogo.Image = global::GraphicDisplay_SetupTool.Properties.Resources.Caldanex;
            this.picCaldanexLogo.Location = new System.Drawing.Point(448, 12);
            this.picCaldanexLogo.Name = "picCaldanexLogo";
            this.picCaldanexLogo.Size = new System.Drawing.Size(170, 35);
            this.picCaldanexLogo.TabIndex = 5;
            this.picCaldanexLogo.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabBasicSetting);
            this.tabControl1.Controls.Add(this.tabGraphicSetting);
            this.tabControl1.Controls.Add(this.tabAdvancedSetting);
            this.tabControl1.Controls.Add(this.tabDisplayControl);
            this.tabControl1.Location = new System.Drawing.Point(15, 62);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(603, 317);
            this.tabControl1.TabIndex = 6;
            // 
            // tabBasicSetting
            // 
            this.tabBasicSetting.Controls.Add(this.panelBackgroundColor);
            this.tabBasicSetting.Controls.Add(this.panelPDFontColor);
            this.tabBasicSetting.Controls.Add(this.panelPDAreaColor);
            this.tabBasicSetting.Controls.Add(this.panelPDLineBackgroundColor);
            this.tabBasicSetting.Controls.Add(this.panelPDLineFontColor);
            this.tabBasicSetting.Controls.Add(this.panelPDAreaParams);
            this.tabBasicSetting.Location = new System.Drawing.Point(4, 21);
            this.tabBasicSetting.Name = "tabBasicSetting";
            this.tabBasicSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasicSetting.Size = new System.Drawing.Size(595, 292);
            this.tabBasicSetting.TabIndex = 0;
            this.tabBasicSetting.Text = "Basic Setting";
            this.tabBasicSetting.UseVisualStyleBackColor = true;
            // 
            // panelBackgroundColor
            // 
            this.panelBackgroundColor.Controls.Add(this.btnApplyBackgroundColor);
            this.panelBackgroundColor.Controls.Add(this.btnBackgroundColorSelection);
            this.panelBackgroundColor.Controls.Add(this.btnBackgroundColor);
            this.panelBackgroundColor.Controls.Add(this.tbxBackgroungColorB);
            this.panelBackgroundColor.Controls.Add(this.label18);
            this.panelBackgroundColor.Controls.Add(this.tbxBackgroungColorG);
            this.panelBackgroundColor.Controls.Add(this.label23);
            this.panelBackgroundColor.Controls.Add(this.tbxBackgroungColorR);
            this.panelBackgroundColor.Controls.Add(this.lblGraphicBackgroundColor);
            this.panelBackgroundColor.Controls.Add(this.label25);
            this.panelBackgroundColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.panelBackgroundColor.Location = new System.Drawing.Point(10, 6);
            this.panelBackgroundColor.Name = "panelBackgroundColor";
            this.panelBackgroundColor.Size = new System.Drawing.Size(176, 106);
            this.panelBackgroundColor.TabIndex = 5;
            this.panelBackgroundColor.TabStop = false;
            // 
            // btnApplyBackgroundColor
            // 
            this.btnApplyBackgroundColor.Location = new System.Drawing.Point(89, 77);
            this.btnApplyBackgroundColor.Name = "btnApplyBackgroundColor";
            this.btnApplyBackgroundColor.Size = new System.Drawing.Size(81, 23);
            this.btnApplyBackgroundColor.TabIndex = 13;
            this.btnApplyBackgroundColor.Text = "Apply Setting";
            this.btnApplyBackgroundColor.UseVisualStyleBackColor = true;
            this.btnApplyBackgroundColor.Click += new System.EventHandler(this.btnApplyBackgroundColor_Click);
            // 
            // btnBackgroundColorSelection
            // 
            this.btnBackgroundColorSelection.Location = new System.Drawing.Point(138, 53);
            this.btnBackgroundColorSelection.Name = "btnBackgroundColorSelection";
            this.btnBackgroundColorSelection.Size = new System.Drawing.Size(32, 22);
            this.btnBackgroundColorSelection.TabIndex = 10;
            this.btnBackgroundColorSelection.Text = "....";
            this.btnBackgroundColorSelection.UseVisualStyleBackColor = true;
            this.btnBackgroundColorSelection.Click += new System.EventHandler(this.btnColorSelection_Click);
            // 
            // btnBackgroundColor
            // 
            this.btnBackgroundColor.Location = new System.Drawing.Point(138, 26);
            this.btnBackgroundColor.Name = "btnBackgroundColor";
            this.btnBackgroundColor.Size = new System.Drawing.Size(32, 26);
            this.btnBackgroundColor.TabIndex = 9;
            this.btnBackgroundColor.UseVisualStyleBackColor = true;
            this.btnBackgroundColor.Click += new System.EventHandler(this.btnBackgroundColor_Click);
            // 
            // tbxBackgroungColorB
            // 
            this.tbxBackgroungColorB.Location = new System.Drawing.Point(96, 30);
            this.tbxBackgroungColorB.MaxLength = 3;
            this.tbxBackgroungColorB.Name = "tbxBackgroungColorB";
            this.tbxBackgroungColorB.Size = new System.Drawing.Size(34, 22);
            this.tbxBackgroungColorB.TabIndex = 7;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Blue;
            this.label18.Location = new System.Drawing.Point(107, 52);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(16, 16);
            this.label18.TabIndex = 8;
            this.label18.Text = "B";
            // 
            // tbxBackgroungColorG
            // 
            this.tbxBackgroungColorG.Location = new System.Drawing.Point(53, 30);
            this.tbxBackgroungColorG.MaxLength = 3;
            this.tbxBackgroungColorG.Name = "tbxBackgroungColorG";
            this.tbxBackgroungColorG.Size = new System.Drawing.Size(34, 22);
            this.tbxBackgroungColorG.TabIndex = 5;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.Green;
            this.label23.Location = new System.Drawing.Point(63, 52);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(16, 16);
            this.label23.TabIndex = 6;
            this.label23.Text = "G";
            // 
            // tbxBackgroungColorR
            // 
            this.tbxBackgroungColorR.Location = new System.Drawing.Point(10, 30);
            this.tbxBackgroungColorR.MaxLength = 3;
            this.tbxBackgroungColorR.Name = "tbxBackgroungColorR";
            this.tbxBackgroungColorR.Size = new System.Drawing.Size(34, 22);
            this.tbxBackgroungColorR.TabIndex = 3;
            // 
            // lblGraphicBackgroundColor
            // 
            this.lblGraphicBackgroundColor.AutoSize = true;
            this.lblGraphicBackgroundColor.ForeColor = System.Drawing.Color.Purple;
            this.lblGraphicBackgroundColor.Location = new System.Drawing.Point(5, 12);
            this.lblGraphicBackgroundColor.Name = "lblGraphicBackgroundColor";
            this.lblGraphicBackgroundColor.Size = new System.Drawing.Size(131, 12);
            this.lblGraphicBackgroundColor.TabIndex = 2;
            this.lblGraphicBackgroundColor.Text = "Display Background Color";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.Red;
            this.label25.Location = new System.Drawing.Point(20, 52);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(17, 16);
            this.label25.TabIndex = 4;
            this.label25.Text = "R";
            // 
            // panelPDFontColor
            // 
            this.panelPDFontColor.Controls.Add(this.btnApplyPDFontColor);
            this.panelPDFontColor.Controls.Add(this.btnPDFontColorSelection);
            this.panelPDFontColor.Controls.Add(this.btnPDFontColor);
            this.panelPDFontColor.Controls.Add(this.tbxPDFontColorB);
            this.panelPDFontColor.Controls.Add(this.label13);
            this.panelPDFontColor.Controls.Add(this.tbxPDFontColorG);
            this.panelPDFontColor.Controls.Add(this.label16);
            this.panelPDFontColor.Controls.Add(this.tbxPDFontColorR);
            this.panelPDFontColor.Controls.Add(this.lblDefaultPDFontColor);
            this.panelPDFontColor.Controls.Add(this.label21);
            this.panelPDFontColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.panelPDFontColor.Location = new System.Drawing.Point(209, 6);
            this.panelPDFontColor.Name = "panelPDFontColor";
            this.panelPDFontColor.Size = new System.Drawing.Size(176, 106);
            this.panelPDFontColor.TabIndex = 4;
            this.panelPDFontColor.TabStop = false;
            // 
            // btnApplyPDFontColor
            // 
            this.btnApplyPDFontColor.Location = new System.Drawing.Point(89, 77);
            this.btnApplyPDFontColor.Name = "btnApplyPDFontColor";
            this.btnApplyPDFontColor.Size = new System.Drawing.Size(81, 23);
            this.btnApplyPDFontColor.TabIndex = 13;
            this.btnApplyPDFontColor.Text = "Apply Setting";
            this.btnApplyPDFontColor.UseVisualStyleBackColor = true;
            this.btnApplyPDFontColor.Click += new System.EventHandler(this.btnApplyPDFontColor_Click);
            // 
            // btnPDFontColorSelection
            // 
            this.btnPDFontColorSelection.Location = new System.Drawing.Point(138, 53);
            this.btnPDFontColorSelection.Name = "btnPDFontColorSelection";
            this.btnPDFontColorSelection.Size = new System.Drawing.Size(32, 22);
            this.btnPDFontColorSelection.TabIndex = 10;
            this.btnPDFontColorSelection.Text = "....";
            this.btnPDFontColorSelection.UseVisualStyleBackColor = true;
            this.btnPDFontColorSelection.Click += new System.EventHandler(this.btnColorSelection_Click);
            // 
            // btnPDFontColor
            // 
            this.btnPDFontColor.Location = new System.Drawing.Point(138, 26);
            this.btnPDFontColor.Name = "btnPDFontColor";
            this.btnPDFontColor.Size = new System.Drawing.Size(32, 26);
            this.btnPDFontColor.TabIndex = 9;
            this.btnPDFontColor.UseVisualStyleBackColor = true;
            this.btnPDFontColor.Click += new System.EventHandler(this.btnPDFontColor_Click);
            // 
            // tbxPDFontColorB
            // 
            this.tbxPDFontColorB.Location = new System.Drawing.Point(96, 30);
            this.tbxPDFontColorB.MaxLength = 3;
            this.tbxPDFontColorB.Name = "tbxPDFontColorB";
            this.tbxPDFontColorB.Size = new System.Drawing.Size(34, 22);
            this.tbxPDFontColorB.TabIndex = 7;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Blue;
            this.label13.Location = new System.Drawing.Point(107, 52);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(16, 16);
            this.label13.TabIndex = 8;
            this.label13.Text = "B";
            // 
            // tbxPDFontColorG
            // 
            this.tbxPDFontColorG.Location = new System.Drawing.Point(53, 30);
            this.tbxPDFontColorG.MaxLength = 3;
            this.tbxPDFontColorG.Name = "tbxPDFontColorG";
            this.tbxPDFontColorG.Size = new System.Drawing.Size(34, 22);
            this.tbxPDFontColorG.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Green;
            this.label16.Location = new System.Drawing.Point(63, 52);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(16, 16);
            this.label16.TabIndex = 6;
            this.label16.Text = "G";
            // 
            // tbxPDFontColorR
            // 
            this.tbxPDFontColorR.Location = new System.Drawing.Point(10, 30);
            this.tbxPDFontColorR.MaxLength = 3;
            this.tbxPDFontColorR.Name = "tbxPDFontColorR";
            this.tbxPDFontColorR.Size = new System.Drawing.Size(34, 22);
            this.tbxPDFontColorR.TabIndex = 3;
            // 
            // lblDefaultPDFontColor
            // 
            this.lblDefaultPDFontColor.AutoSize = true;
            this.lblDefaultPDFontColor.ForeColor = System.Drawing.Color.Purple;
            this.lblDefaultPDFontColor.Location = new System.Drawing.Point(5, 12);
            this.lblDefaultPDFontColor.Name = "lblDefaultPDFontColor";
            this.lblDefaultPDFontColor.Size = new System.Drawing.Size(80, 12);
            this.lblDefaultPDFontColor.TabIndex = 2;
            this.lblDefaultPDFontColor.Text = "Text Font Color";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.Red;
            this.label21.Location = new System.Drawing.Point(20, 52);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(17, 16);
            this.label21.TabIndex = 4;
            this.label21.Text = "R";
            // 
            // panelPDAreaColor
            // 
            this.panelPDAreaColor.Controls.Add(this.btnApplyPDAreaColor);
            this.panelPDAreaColor.Controls.Add(this.btnPDAreaColorSelection);
            this.panelPDAreaColor.Controls.Add(this.btnPDAreaColor);
            this.panelPDAreaColor.Controls.Add(this.tbxPDAreaColorB);
            this.panelPDAreaColor.Controls.Add(this.label14);
            this.panelPDAreaColor.Controls.Add(this.tbxPDAreaColorG);
            this.panelPDAreaColor.Controls.Add(this.label15);
            this.panelPDAreaColor.Controls.Add(this.tbxPDAreaColorR);
            this.panelPDAreaColor.Controls.Add(this.lblDefaultPDBackColor);
            this.panelPDAreaColor.Controls.Add(this.label17);
            this.panelPDAreaColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.panelPDAreaColor.Location = new System.Drawing.Point(410, 6);
            this.panelPDAreaColor.Name = "panelPDAreaColor";
            this.panelPDAreaColor.Size = new System.Drawing.Size(176, 106);
            this.panelPDAreaColor.TabIndex = 3;
            this.panelPDAreaColor.TabStop = false;
            // 
            // btnApplyPDAreaColor
            // 
            this.btnApplyPDAreaColor.Location = new System.Drawing.Point(89, 77);
            this.btnApplyPDAreaColor.Name = "btnApplyPDAreaColor";
            this.btnApplyPDAreaColor.Size = new System.Drawing.Size(81, 23);
            this.btnApplyPDAreaColor.TabIndex = 13;
            this.btnApplyPDAreaColor.Text = "Apply Setting";
            this.btnApplyPDAreaColor.UseVisualStyleBackColor = true;
            this.btnApplyPDAreaColor.Click += new System.EventHandler(this.btnApplyPDAreaColor_Click);
            // 
            // btnPDAreaColorSelection
            // 
            this.btnPDAreaColorSelection.Location = new System.Drawing.Point(138, 53);
            this.btnPDAreaColorSelection.Name = "btnPDAreaColorSelection";
            this.btnPDAreaColorSelection.Size = new System.Drawing.Size(32, 22);
            this.btnPDAreaColorSelection.TabIndex = 10;
            this.btnPDAreaColorSelection.Text = "....";
            this.btnPDAreaColorSelection.UseVisualStyleBackColor = true;
            this.btnPDAreaColorSelection.Click += new System.EventHandler(this.btnColorSelection_Click);
            // 
            // btnPDAreaColor
            // 
            this.btnPDAreaColor.Location = new System.Drawing.Point(138, 26);
            this.btnPDAreaColor.Name = "btnPDAreaColor";
            this.btnPDAreaColor.Size = new System.Drawing.Size(32, 26);
            this.btnPDAreaColor.TabIndex = 9;
            this.btnPDAreaColor.UseVisualStyleBackColor = true;
            this.btnPDAreaColor.Click += new System.EventHandler(this.btnPDAreaColor_Click);
            // 
            // tbxPDAreaColorB
            // 
            this.tbxPDAreaColorB.Location = new System.Drawing.Point(96, 30);
            this.tbxPDAreaColorB.MaxLength = 3;
            this.tbxPDAreaColorB.Name = "tbxPDAreaColorB";
            this.tbxPDAreaColorB.Size = new System.Drawing.Size(34, 22);
            this.tbxPDAreaColorB.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Blue;
            this.label14.Location = new System.Drawing.Point(107, 52);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(16, 16);
            this.label14.TabIndex = 8;
            this.label14.Text = "B";
            // 
            // tbxPDAreaColorG
            // 
            this.tbxPDAreaColorG.Location = new System.Drawing.Point(53, 30);
            this.tbxPDAreaColorG.MaxLength = 3;
            this.tbxPDAreaColorG.Name = "tbxPDAreaColorG";
            this.tbxPDAreaColorG.Size = new System.Drawing.Size(34, 22);
            this.tbxPDAreaColorG.TabIndex = 5;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Green;
            this.label15.Location = new System.Drawing.Point(63, 52);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(16, 16);
            this.label15.TabIndex = 6;
            this.label15.Text = "G";
            // 
            // tbxPDAreaColorR
            // 
            this.tbxPDAreaColorR.Location = new System.Drawing.Point(10, 30);
            this.tbxPDAreaColorR.MaxLength = 3;
            this.tbxPDAreaColorR.Name = "tbxPDAreaColorR";
            this.tbxPDAreaColorR.Size = new System.Drawing.Size(34, 22);
            this.tbxPDAreaColorR.TabIndex = 3;
            // 
            // lblDefaultPDBackColor
            // 
            this.lblDefaultPDBackColor.AutoSize = true;
            this.lblDefaultPDBackColor.ForeColor = System.Drawing.Color.Purple;
            this.lblDefaultPDBackColor.Location = new System.Drawing.Point(5, 12);
            this.lblDefaultPDBackColor.Name = "lblDefaultPDBackColor";
            this.lblDefaultPDBackColor.Size = new System.Drawing.Size(117, 12);
            this.lblDefaultPDBackColor.TabIndex = 2;
            this.lblDefaultPDBackColor.Text = "Text Background Color";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(20, 52);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(17, 16);
            this.label17.TabIndex = 4;
            this.label17.Text = "R";
            // 
            // panelPDLineBackgroundColor
            // 
            this.panelPDLineBackgroundColor.Controls.Add(this.btnApplyPDLineBackgroundColor);
            this.panelPDLineBackgroundColor.Controls.Add(this.numericCurrentLineBackgroundNumber);
            this.panelPDLineBackgroundColor.Controls.Add(this.lblBackLineNumber);
            this.panelPDLineBackgroundColor.Controls.Add(this.btnPDLineBackgroundColorSelection);
            this.panelPDLineBackgroundColor.Controls.Add(this.btnPDLineBackgroundColor);
            this.panelPDLineBackgroundColor.Controls.Add(this.tbxLineBackgroundColorB);
            this.panelPDLineBackgroundColor.Controls.Add(this.label19);
            this.panelPDLineBackgroundColor.Controls.Add(this.tbxLineBackgroundColorG);
            this.panelPDLineBackgroundColor.Controls.Add(this.label20);
            this.panelPDLineBackgroundColor.Controls.Add(this.tbxLineBackgroundColorR);
            this.panelPDLineBackgroundColor.Controls.Add(this.lblPDLineBackgroundColor);
            this.panelPDLineBackgroundColor.Controls.Add(this.label22);
            this.panelPDLineBackgroundColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.panelPDLineBackgroundColor.Location = new System.Drawing.Point(410, 127);
            this.panelPDLineBackgroundColor.Name = "panelPDLineBackgroundColor";
            this.panelPDLineBackgroundColor.Size = new System.Drawing.Size(176, 130);
            this.panelPDLineBackgroundColor.TabIndex = 2;
            this.panelPDLineBackgroundColor.TabStop = false;
            // 
            // btnApplyPDLineBackgroundColor
            // 
            this.btnApplyPDLineBackgroundColor.Location = new System.Drawing.Point(88, 102);
            this.btnApplyPDLineBackgroundColor.Name = "btnApplyPDLineBackgroundColor";
            this.btnApplyPDLineBackgroundColor.Size = new System.Drawing.Size(81, 23);
            this.btnApplyPDLineBackgroundColor.TabIndex = 13;
            this.btnApplyPDLineBackgroundColor.Text = "Apply Setting";
            this.btnApplyPDLineBackgroundColor.UseVisualStyleBackColor = true;
            this.btnApplyPDLineBackgroundColor.Click += new System.EventHandler(this.btnApplyPDLineBackgroundColor_Click);
            // 
            // numericCurrentLineBackgroundNumber
            // 
            this.numericCurrentLineBackgroundNumber.Location = new System.Drawing.Point(88, 77);
            this.numericCurrentLineBackgroundNumber.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericCurrentLineBackgroundNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericCurrentLineBackgroundNumber.Name = "numericCurrentLineBackgroundNumber";
            this.numericCurrentLineBackgroundNumber.Size = new System.Drawing.Size(81, 22);
            this.numericCurrentLineBackgroundNumber.TabIndex = 12;
            this.numericCurrentLineBackgroundNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericCurrentLineBackgroundNumber.ValueChanged += new System.EventHandler(this.numericCurrentLineBackgroundNumber_ValueChanged);
            // 
            // lblBackLineNumber
            // 
            this.lblBackLineNumber.AutoSize = true;
            this.lblBackLineNumber.ForeColor = System.Drawing.Color.Purple;
            this.lblBackLineNumber.Location = new System.Drawing.Point(8, 82);
            this.lblBackLineNumber.Name = "lblBackLineNumber";
            this.lblBackLineNumber.Size = new System.Drawing.Size(74, 12);
            this.lblBackLineNumber.TabIndex = 11;
            this.lblBackLineNumber.Text = "Row Number :";
            // 
            // btnPDLineBackgroundColorSelection
            // 
            this.btnPDLineBackgroundColorSelection.Location = new System.Drawing.Point(138, 53);
            this.btnPDLineBackgroundColorSelection.Name = "btnPDLineBackgroundColorSelection";
            this.btnPDLineBackgroundColorSelection.Size = new System.Drawing.Size(32, 22);
            this.btnPDLineBackgroundColorSelection.TabIndex = 10;
            this.btnPDLineBackgroundColorSelection.Text = "....";
            this.btnPDLineBackgroundColorSelection.UseVisualStyleBackColor = true;
            this.btnPDLineBackgroundColorSelection.Click += new System.EventHandler(this.btnColorSelection_Click);
            // 
            // btnPDLineBackgroundColor
            // 
            this.btnPDLineBackgroundColor.Location = new System.Drawing.Point(138, 26);
            this.btnPDLineBackgroundColor.Name = "btnPDLineBackgroundColor";
            this.btnPDLineBackgroundColor.Size = new System.Drawing.Size(32, 26);
            this.btnPDLineBackgroundColor.TabIndex = 9;
            this.btnPDLineBackgroundColor.UseVisualStyleBackColor = true;
            this.btnPDLineBackgroundColor.Click += new System.EventHandler(this.btnPDLineBackgroundColor_Click);
            // 
            // tbxLineBackgroundColorB
            // 
            this.tbxLineBackgroundColorB.Location = new System.Drawing.Point(96, 30);
            this.tbxLineBackgroundColorB.MaxLength = 3;
            this.tbxLineBackgroundColorB.Name = "tbxLineBackgroundColorB";
            this.tbxLineBackgroundColorB.Size = new System.Drawing.Size(34, 22);
            this.tbxLineBackgroundColorB.TabIndex = 7;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.Blue;
            this.label19.Location = new System.Drawing.Point(107, 52);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(16, 16);
            this.label19.TabIndex = 8;
            this.label19.Text = "B";
            // 
            // tbxLineBackgroundColorG
            // 
            this.tbxLineBackgroundColorG.Location = new System.Drawing.Point(53, 30);
            this.tbxLineBackgroundColorG.MaxLength = 3;
            this.tbxLineBackgroundColorG.Name = "tbxLineBackgroundColorG";
            this.tbxLineBackgroundColorG.Size = new System.Drawing.Size(34, 22);
            this.tbxLineBackgroundColorG.TabIndex = 5;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.Green;
            this.label20.Location = new System.Drawing.Point(63, 52);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(16, 16);
            this.label20.TabIndex = 6;
            this.label20.Text = "G";
            // 
            // tbxLineBackgroundColorR
            // 
            this.tbxLineBackgroundColorR.Location = new System.Drawing.Point(10, 30);
            this.tbxLineBackgroundColorR.MaxLength = 3;
            this.tbxLineBackgroundColorR.Name = "tbxLineBackgroundColorR";
            this.tbxLineBackgroundColorR.Size = new System.Drawing.Size(34, 22);
            this.tbxLineBackgroundColorR.TabIndex = 3;
            // 
            // lblPDLineBackgroundColor
            // 
            this.lblPDLineBackgroundColor.AutoSize = true;
            this.lblPDLineBackgroundColor.ForeColor = System.Drawing.Color.Purple;
            this.lblPDLineBackgroundColor.Location = new System.Drawing.Point(5, 12);
            this.lblPDLineBackgroundColor.Name = "lblPDLineBackgroundColor";
            this.lblPDLineBackgroundColor.Size = new System.Drawing.Size(167, 12);
            this.lblPDLineBackgroundColor.TabIndex = 2;
            this.lblPDLineBackgroundColor.Text = "Text Background Color (By Row)";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.Red;
            this.label22.Location = new System.Drawing.Point(20, 52);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(17, 16);
            this.label22.TabIndex = 4;
            this.label22.Text = "R";
            // 
            // panelPDLineFontColor
            // 
            this.panelPDLineFontColor.Controls.Add(this.btnApplyPDLineFontColor);
            this.panelPDLineFontColor.Controls.Add(this.numericCurrentLineFontNumber);
            this.panelPDLineFontColor.Controls.Add(this.label7);
            this.panelPDLineFontColor.Controls.Add(this.btnPDLineFontColorSelection);
            this.panelPDLineFontColor.Controls.Add(this.btnPDLineFontColor);
            this.panelPDLineFontColor.Controls.Add(this.tbxPDLineFontColorB);
            this.panelPDLineFontColor.Controls.Add(this.label6);
            this.panelPDLineFontColor.Controls.Add(this.tbxPDLineFontColorG);
            this.panelPDLineFontColor.Controls.Add(this.label5);
            this.panelPDLineFontColor.Controls.Add(this.tbxPDLineFontColorR);
            this.panelPDLineFontColor.Controls.Add(this.lblPDLineFontColor);
            this.panelPDLineFontColor.Controls.Add(this.label4);
            this.panelPDLineFontColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.panelPDLineFontColor.Location = new System.Drawing.Point(238, 127);
            this.panelPDLineFontColor.Name = "panelPDLineFontColor";
            this.panelPDLineFontColor.Size = new System.Drawing.Size(164, 130);
            this.panelPDLineFontColor.TabIndex = 1;
            this.panelPDLineFontColor.TabStop = false;
            // 
            // btnApplyPDLineFontColor
            // 
            this.btnApplyPDLineFontColor.Location = new System.Drawing.Point(78, 102);
            this.btnApplyPDLineFontColor.Name = "btnApplyPDLineFontColor";
            this.btnApplyPDLineFontColor.Size = new System.Drawing.Size(79, 23);
            this.btnApplyPDLineFontColor.TabIndex = 14;
            this.btnApplyPDLineFontColor.Text = "Apply Setting";
            this.btnApplyPDLineFontColor.UseVisualStyleBackColor = true;
            this.btnApplyPDLineFontColor.Click += new System.EventHandler(this.btnApplyPDLineFontColor_Click);
            // 
            // numericCurrentLineFontNumber
            // 
            this.numericCurrentLineFontNumber.Location = new System.Drawing.Point(78, 77);
            this.numericCurrentLineFontNumber.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericCurrentLineFontNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericCurrentLineFontNumber.Name = "numericCurrentLineFontNumber";
            this.numericCurrentLineFontNumber.Size = new System.Drawing.Size(79, 22);
            this.numericCurrentLineFontNumber.TabIndex = 12;
            this.numericCurrentLineFontNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericCurrentLineFontNumber.ValueChanged += new System.EventHandler(this.numericCurrentLineFontNumber_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Purple;
            this.label7.Location = new System.Drawing.Point(3, 82);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 12);
            this.label7.TabIndex = 11;
            this.label7.Text = "Row Number :";
            // 
            // btnPDLineFontColorSelection
            // 
            this.btnPDLineFontColorSelection.Location = new System.Drawing.Point(126, 53);
            this.btnPDLineFontColorSelection.Name = "btnPDLineFontColorSelection";
            this.btnPDLineFontColorSelection.Size = new System.Drawing.Size(32, 22);
            this.btnPDLineFontColorSelection.TabIndex = 10;
            this.btnPDLineFontColorSelection.Text = "....";
            this.btnPDLineFontColorSelection.UseVisualStyleBackColor = true;
            this.btnPDLineFontColorSelection.Click += new System.EventHandler(this.btnColorSelection_Click);
            // 
            // btnPDLineFontColor
            // 
            this.btnPDLineFontColor.Location = new System.Drawing.Point(126, 26);
            this.btnPDLineFontColor.Name = "btnPDLineFontColor";
            this.btnPDLineFontColor.Size = new System.Drawing.Size(32, 26);
            this.btnPDLineFontColor.TabIndex = 9;
            this.btnPDLineFontColor.UseVisualStyleBackColor = true;
            this.btnPDLineFontColor.Click += new System.EventHandler(this.btnPDLineFontColor_Click);
            // 
            // tbxPDLineFontColorB
            // 
            this.tbxPDLineFontColorB.Location = new System.Drawing.Point(87, 30);
            this.tbxPDLineFontColorB.MaxLength = 3;
            this.tbxPDLineFontColorB.Name = "tbxPDLineFontColorB";
            this.tbxPDLineFontColorB.Size = new System.Drawing.Size(34, 22);
            this.tbxPDLineFontColorB.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(98, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 16);
            this.label6.TabIndex = 8;
            this.label6.Text = "B";
            // 
            // tbxPDLineFontColorG
            // 
            this.tbxPDLineFontColorG.Location = new System.Drawing.Point(47, 30);
            this.tbxPDLineFontColorG.MaxLength = 3;
            this.tbxPDLineFontColorG.Name = "tbxPDLineFontColorG";
            this.tbxPDLineFontColorG.Size = new System.Drawing.Size(34, 22);
            this.tbxPDLineFontColorG.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Green;
            this.label5.Location = new System.Drawing.Point(57, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 16);
            this.label5.TabIndex = 6;
            this.label5.Text = "G";
            // 
            // tbxPDLineFontColorR
            // 
            this.tbxPDLineFontColorR.Location = new System.Drawing.Point(7, 30);
            this.tbxPDLineFontColorR.MaxLength = 3;
            this.tbxPDLineFontColorR.Name = "tbxPDLineFontColorR";
            this.tbxPDLineFontColorR.Size = new System.Drawing.Size(34, 22);
            this.tbxPDLineFontColorR.TabIndex = 3;
            // 
            // lblPDLineFontColor
            // 
            this.lblPDLineFontColor.AutoSize = true;
            this.lblPDLineFontColor.ForeColor = System.Drawing.Color.Purple;
            this.lblPDLineFontColor.Location = new System.Drawing.Point(5, 12);
            this.lblPDLineFontColor.Name = "lblPDLineFontColor";
            this.lblPDLineFontColor.Size = new System.Drawing.Size(130, 12);
            this.lblPDLineFontColor.TabIndex = 2;
            this.lblPDLineFontColor.Text = "Text Font Color (By Row)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(17, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "R";
            // 
            // panelPDAreaParams
            // 
            this.panelPDAreaParams.Controls.Add(this.tbxPDAreaPositionY);
            this.panelPDAreaParams.Controls.Add(this.tbxPDAreaPositionX);
            this.panelPDAreaParams.Controls.Add(this.tbxPDAreaHeight);
            this.panelPDAreaParams.Controls.Add(this.tbxPDAreaWidth);
            this.panelPDAreaParams.Controls.Add(this.btnApplyPDSetting);
            this.panelPDAreaParams.Controls.Add(this.comboTextDisplaySizeMode);
            this.panelPDAreaParams.Controls.Add(this.numericLineCount);
            this.panelPDAreaParams.Controls.Add(this.numericCharCount);
            this.panelPDAreaParams.Controls.Add(this.lblDisplayCharacterCount);
            this.panelPDAreaParams.Controls.Add(this.lblDisplayLineCount);
            this.panelPDAreaParams.Controls.Add(this.lblTextDisplaySizeMode);
            this.panelPDAreaParams.Location = new System.Drawing.Point(10, 127);
            this.panelPDAreaParams.Name = "panelPDAreaParams";
            this.panelPDAreaParams.Size = new System.Drawing.Size(220, 130);
            this.panelPDAreaParams.TabIndex = 0;
            this.panelPDAreaParams.TabStop = false;
            // 
            // tbxPDAreaPositionY
            // 
            this.tbxPDAreaPositionY.Location = new System.Drawing.Point(82, 100);
            this.tbxPDAreaPositionY.Name = "tbxPDAreaPositionY";
            this.tbxPDAreaPositionY.Size = new System.Drawing.Size(18, 22);
            this.tbxPDAreaPositionY.TabIndex = 13;
            this.tbxPDAreaPositionY.Visible = false;
            // 
            // tbxPDAreaPositionX
            // 
            this.tbxPDAreaPositionX.Location = new System.Drawing.Point(58, 100);
            this.tbxPDAreaPositionX.Name = "tbxPDAreaPositionX";
            this.tbxPDAreaPositionX.Size = new System.Drawing.Size(18, 22);
            this.tbxPDAreaPositionX.TabIndex = 12;
            this.tbxPDAreaPositionX.Visible = false;
            // 
            // tbxPDAreaHeight
            // 
            this.tbxPDAreaHeight.Location = new System.Drawing.Point(34, 100);
            this.tbxPDAreaHeight.Name = "tbxPDAreaHeight";
            this.tbxPDAreaHeight.Size = new System.Drawing.Size(18, 22);
            this.tbxPDAreaHeight.TabIndex = 11;
            this.tbxPDAreaHeight.Visible = false;
            // 
            // tbxPDAreaWidth
            // 
            this.tbxPDAreaWidth.Location = new System.Drawing.Point(10, 100);
            this.tbxPDAreaWidth.Name = "tbxPDAreaWidth";
            this.tbxPDAreaWidth.Size = new System.Drawing.Size(18, 22);
            this.tbxPDAreaWidth.TabIndex = 10;
            this.tbxPDAreaWidth.Visible = false;
            // 
            // btnApplyPDSetting
            // 
            this.btnApplyPDSetting.Location = new System.Drawing.Point(119, 100);
            this.btnApplyPDSetting.Name = "btnApplyPDSetting";
            this.btnApplyPDSetting.Size = new System.Drawing.Size(95, 23);
            this.btnApplyPDSetting.TabIndex = 7;
            this.btnApplyPDSetting.Text = "Apply Setting";
            this.btnApplyPDSetting.UseVisualStyleBackColor = true;
            this.btnApplyPDSetting.Click += new System.EventHandler(this.btnApplyPDSetting_Click);
            // 
            // comboTextDisplaySizeMode
            // 
            this.comboTextDisplaySizeMode.FormattingEnabled = true;
            this.comboTextDisplaySizeMode.Location = new System.Drawing.Point(91, 15);
            this.comboTextDisplaySizeMode.Name = "comboTextDisplaySizeMode";
            this.comboTextDisplaySizeMode.Size = new System.Drawing.Size(123, 20);
            this.comboTextDisplaySizeMode.TabIndex = 6;
            this.comboTextDisplaySizeMode.SelectedIndexChanged += new System.EventHandler(this.comboTextDisplaySizeMode_SelectedIndexChanged);
            // 
            // numericLineCount
            // 
            this.numericLineCount.Location = new System.Drawing.Point(119, 42);
            this.numericLineCount.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericLineCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericLineCount.Name = "numericLineCount";
            this.numericLineCount.Size = new System.Drawing.Size(95, 22);
            this.numericLineCount.TabIndex = 5;
            this.numericLineCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericCharCount
            // 
            this.numericCharCount.Location = new System.Drawing.Point(119, 71);
            this.numericCharCount.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numericCharCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericCharCount.Name = "numericCharCount";
            this.numericCharCount.Size = new System.Drawing.Size(95, 22);
            this.numericCharCount.TabIndex = 4;
            this.numericCharCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblDisplayCharacterCount
            // 
            this.lblDisplayCharacterCount.AutoSize = true;
            this.lblDisplayCharacterCount.ForeColor = System.Drawing.Color.Purple;
            this.lblDisplayCharacterCount.Location = new System.Drawing.Point(6, 74);
            this.lblDisplayCharacterCount.Name = "lblDisplayCharacterCount";
            this.lblDisplayCharacterCount.Size = new System.Drawing.Size(88, 12);
            this.lblDisplayCharacterCount.TabIndex = 3;
            this.lblDisplayCharacterCount.Text = "Display Character";
            // 
            // lblDisplayLineCount
            // 
            this.lblDisplayLineCount.AutoSize = true;
            this.lblDisplayLineCount.ForeColor = System.Drawing.Color.Purple;
            this.lblDisplayLineCount.Location = new System.Drawing.Point(6, 46);
            this.lblDisplayLineCount.Name = "lblDisplayLineCount";
            this.lblDisplayLineCount.Size = new System.Drawing.Size(64, 12);
            this.lblDisplayLineCount.TabIndex = 2;
            this.lblDisplayLineCount.Text = "Display Line";
            // 
            // lblTextDisplaySizeMode
            // 
            this.lblTextDisplaySizeMode.AutoSize = true;
            this.lblTextDisplaySizeMode.ForeColor = System.Drawing.Color.Purple;
            this.lblTextDisplaySizeMode.Location = new System.Drawing.Point(4, 19);
            this.lblTextDisplaySizeMode.Name = "lblTextDisplaySizeMode";
            this.lblTextDisplaySizeMode.Size = new System.Drawing.Size(81, 12);
            this.lblTextDisplaySizeMode.TabIndex = 1;
            this.lblTextDisplaySizeMode.Text = "Text Area Mode";
            // 
            // tabGraphicSetting
            // 
            this.tabGraphicSetting.Controls.Add(this.lblImageFileInformation);
            this.tabGraphicSetting.Controls.Add(this.panelGraphicDefaultImageGroup);
            this.tabGraphicSetting.Controls.Add(this.panelGraphicImageGroup);
            this.tabGraphicSetting.Controls.Add(this.panelGraphicAlbumGroup);
            this.tabGraphicSetting.Location = new System.Drawing.Point(4, 21);
            this.tabGraphicSetting.Name = "tabGraphicSetting";
            this.tabGraphicSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabGraphicSetting.Size = new System.Drawing.Size(595, 292);
            this.tabGraphicSetting.TabIndex = 1;
            this.tabGraphicSetting.Text = "Graphic Setting";
            this.tabGraphicSetting.UseVisualStyleBackColor = true;
            // 
            // lblImageFileInformation
            // 
            this.lblImageFileInformation.Location = new System.Drawing.Point(306, 34);
            this.lblImageFileInformation.Name = "lblImageFileInformation";
            this.lblImageFileInformation.Size = new System.Drawing.Size(40, 12);
            this.lblImageFileInformation.TabIndex = 5;
            this.lblImageFileInformation.Visible = false;
            // 
            // panelGraphicDefaultImageGroup
            // 
            this.panelGraphicDefaultImageGroup.Controls.Add(this.btnDownloadDefaultImage);
            this.panelGraphicDefaultImageGroup.Controls.Add(this.btnPreviewDefaultImage);
            this.panelGraphicDefaultImageGroup.Controls.Add(this.btnDeleteDefaultLogo);
            this.panelGraphicDefaultImageGroup.Controls.Add(this.btnSelectNewDefaultImage);
            this.panelGraphicDefaultImageGroup.Controls.Add(this.lblImageResolutionHeight);
            this.panelGraphicDefaultImageGroup.Controls.Add(this.lblImageResolutionWidth);
            this.panelGraphicDefaultImageGroup.Controls.Add(this.lblTransferItemsCount);
            this.panelGraphicDefaultImageGroup.Controls.Add(this.FileTransferProgressBar);
            this.panelGraphicDefaultImageGroup.Controls.Add(this.GrobalTransferProgressBar);
            this.panelGraphicDefaultImageGroup.Controls.Add(this.PicturePreviewBox);
            this.panelGraphicDefaultImageGroup.Location = new System.Drawing.Point(308, 50);
            this.panelGraphicDefaultImageGroup.Name = "panelGraphicDefaultImageGroup";
            this.panelGraphicDefaultImageGroup.Size = new System.Drawing.Size(266, 234);
            this.panelGraphicDefaultImageGroup.TabIndex = 2;
            this.panelGraphicDefaultImageGroup.TabStop = false;
            this.panelGraphicDefaultImageGroup.Text = "Logo";
            // 
            // btnDownloadDefaultImage
            // 
            this.btnDownloadDefaultImage.Location = new System.Drawing.Point(161, 120);
            this.btnDownloadDefaultImage.Name = "btnDownloadDefaultImage";
            this.btnDownloadDefaultImage.Size = new System.Drawing.Size(96, 23);
            this.btnDownloadDefaultImage.TabIndex = 8;
            this.btnDownloadDefaultImage.Text = "Download Logo";
            this.btnDownloadDefaultImage.UseVisualStyleBackColor = true;
            this.btnDownloadDefaultImage.Click += new System.EventHandler(this.btnDownloadDefaultImage_Click);
            // 
            // btnPreviewDefaultImage
            // 
            this.btnPreviewDefaultImage.Location = new System.Drawing.Point(161, 86);
            this.btnPreviewDefaultImage.Name = "btnPreviewDefaultImage";
            this.btnPreviewDefaultImage.Size = new System.Drawing.Size(96, 23);
            this.btnPreviewDefaultImage.TabIndex = 7;
            this.btnPreviewDefaultImage.Text = "Preview Logo";
            this.btnPreviewDefaultImage.UseVisualStyleBackColor = true;
            this.btnPreviewDefaultImage.Click += new System.EventHandler(this.btnPreviewDefaultImage_Click);
            // 
            // btnDeleteDefaultLogo
            // 
            this.btnDeleteDefaultLogo.Location = new System.Drawing.Point(161, 52);
            this.btnDeleteDefaultLogo.Name = "btnDeleteDefaultLogo";
            this.btnDeleteDefaultLogo.Size = new System.Drawing.Size(96, 23);
            this.btnDeleteDefaultLogo.TabIndex = 6;
            this.btnDeleteDefaultLogo.Text = "Delete Logo";
            this.btnDeleteDefaultLogo.UseVisualStyleBackColor = true;
            this.btnDeleteDefaultLogo.Click += new System.EventHandler(this.btnDeleteDefaultLogo_Click);
            // 
            // btnSelectNewDefaultImage
            // 
            this.btnSelectNewDefaultImage.Location = new System.Drawing.Point(161, 18);
            this.btnSelectNewDefaultImage.Name = "btnSelectNewDefaultImage";
            this.btnSelectNewDefaultImage.Size = new System.Drawing.Size(96, 23);
            this.btnSelectNewDefaultImage.TabIndex = 4;
            this.btnSelectNewDefaultImage.Text = "Select Logo";
            this.btnSelectNewDefaultImage.UseVisualStyleBackColor = true;
            this.btnSelectNewDefaultImage.Click += new System.EventHandler(this.btnSelectNewDefaultImage_Click);
            // 
            // lblImageResolutionHeight
            // 
            this.lblImageResolutionHeight.Location = new System.Drawing.Point(80, 166);
            this.lblImageResolutionHeight.Name = "lblImageResolutionHeight";
            this.lblImageResolutionHeight.Size = new System.Drawing.Size(40, 12);
            this.lblImageResolutionHeight.TabIndex = 5;
            this.lblImageResolutionHeight.Visible = false;
            // 
            // lblImageResolutionWidth
            // 
            this.lblImageResolutionWidth.Location = new System.Drawing.Point(16, 166);
            this.lblImageResolutionWidth.Name = "lblImageResolutionWidth";
            this.lblImageResolutionWidth.Size = new System.Drawing.Size(40, 12);
            this.lblImageResolutionWidth.TabIndex = 4;
            this.lblImageResolutionWidth.Visible = false;
            // 
            // lblTransferItemsCount
            // 
            this.lblTransferItemsCount.Location = new System.Drawing.Point(189, 164);
            this.lblTransferItemsCount.Name = "lblTransferItemsCount";
            this.lblTransferItemsCount.Size = new System.Drawing.Size(71, 14);
            this.lblTransferItemsCount.TabIndex = 3;
            this.lblTransferItemsCount.Visible = false;
            // 
            // FileTransferProgressBar
            // 
            this.FileTransferProgressBar.Location = new System.Drawing.Point(9, 206);
            this.FileTransferProgressBar.Name = "FileTransferProgressBar";
            this.FileTransferProgressBar.Size = new System.Drawing.Size(247, 23);
            this.FileTransferProgressBar.TabIndex = 2;
            this.FileTransferProgressBar.Visible = false;
            // 
            // GrobalTransferProgressBar
            // 
            this.GrobalTransferProgressBar.Location = new System.Drawing.Point(9, 180);
            this.GrobalTransferProgressBar.Name = "GrobalTransferProgressBar";
            this.GrobalTransferProgressBar.Size = new System.Drawing.Size(247, 23);
            this.GrobalTransferProgressBar.TabIndex = 1;
            this.GrobalTransferProgressBar.Visible = false;
            // 
            // PicturePreviewBox
            // 
            this.PicturePreviewBox.Location = new System.Drawing.Point(13, 18);
            this.PicturePreviewBox.Name = "PicturePreviewBox";
            this.PicturePreviewBox.Size = new System.Drawing.Size(140, 140);
            this.PicturePreviewBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicturePreviewBox.TabIndex = 0;
            this.PicturePreviewBox.TabStop = false;
            this.PicturePreviewBox.Paint += new System.Windows.Forms.PaintEventHandler(this.PictureBoxBorderPaint);
            // 
            // panelGraphicImageGroup
            // 
            this.panelGraphicImageGroup.Controls.Add(this.btnImageProcessing);
            this.panelGraphicImageGroup.Controls.Add(this.btnShowSelectedImageOnDevice);
            this.panelGraphicImageGroup.Controls.Add(this.btnSelectRemoveImage);
            this.panelGraphicImageGroup.Controls.Add(this.btnSelectAddImage);
            this.panelGraphicImageGroup.Controls.Add(this.listUserImages);
            this.panelGraphicImageGroup.Location = new System.Drawing.Point(20, 50);
            this.panelGraphicImageGroup.Name = "panelGraphicImageGroup";
            this.panelGraphicImageGroup.Size = new System.Drawing.Size(270, 234);
            this.panelGraphicImageGroup.TabIndex = 1;
            this.panelGraphicImageGroup.TabStop = false;
            this.panelGraphicImageGroup.Text = "File";
            // 
            // btnImageProcessing
            // 
            this.btnImageProcessing.Location = new System.Drawing.Point(157, 120);
            this.btnImageProcessing.Name = "btnImageProcessing";
            this.btnImageProcessing.Size = new System.Drawing.Size(103, 23);
            this.btnImageProcessing.TabIndex = 4;
            this.btnImageProcessing.Text = "Image Processing";
            this.btnImageProcessing.UseVisualStyleBackColor = true;
            this.btnImageProcessing.Visible = false;
            this.btnImageProcessing.Click += new System.EventHandler(this.btnImageProcessing_Click);
            // 
            // btnShowSelectedImageOnDevice
            // 
            this.btnShowSelectedImageOnDevice.Location = new System.Drawing.Point(157, 86);
            this.btnShowSelectedImageOnDevice.Name = "btnShowSelectedImageOnDevice";
            this.btnShowSelectedImageOnDevice.Size = new System.Drawing.Size(103, 23);
            this.btnShowSelectedImageOnDevice.TabIndex = 3;
            this.btnShowSelectedImageOnDevice.Text = "Show Selected";
            this.btnShowSelectedImageOnDevice.UseVisualStyleBackColor = true;
            this.btnShowSelectedImageOnDevice.Click += new System.EventHandler(this.btnShowSelectedImageOnDevice_Click);
            // 
            // btnSelectRemoveImage
            // 
            this.btnSelectRemoveImage.Location = new System.Drawing.Point(157, 52);
            this.btnSelectRemoveImage.Name = "btnSelectRemoveImage";
            this.btnSelectRemoveImage.Size = new System.Drawing.Size(103, 23);
            this.btnSelectRemoveImage.TabIndex = 2;
            this.btnSelectRemoveImage.Text = "Delete";
            this.btnSelectRemoveImage.UseVisualStyleBackColor = true;
            this.btnSelectRemoveImage.Click += new System.EventHandler(this.btnSelectRemoveImage_Click);
            // 
            // btnSelectAddImage
            // 
            this.btnSelectAddImage.Location = new System.Drawing.Point(157, 18);
            this.btnSelectAddImage.Name = "btnSelectAddImage";
            this.btnSelectAddImage.Size = new System.Drawing.Size(103, 23);
            this.btnSelectAddImage.TabIndex = 1;
            this.btnSelectAddImage.Text = "Add";
            this.btnSelectAddImage.UseVisualStyleBackColor = true;
            this.btnSelectAddImage.Click += new System.EventHandler(this.btnSelectAddImage_Click);
            // 
            // listUserImages
            // 
            this.listUserImages.FormattingEnabled = true;
            this.listUserImages.ItemHeight = 12;
            this.listUserImages.Location = new System.Drawing.Point(9, 18);
            this.listUserImages.Name = "listUserImages";
            this.listUserImages.Size = new System.Drawing.Size(141, 208);
            this.listUserImages.TabIndex = 0;
            this.listUserImages.SelectedIndexChanged += new System.EventHandler(this.listUserImages_SelectedIndexChanged);
            // 
            // panelGraphicAlbumGroup
            // 
            this.panelGraphicAlbumGroup.Controls.Add(this.btnDownloadAlbumImages);
            this.panelGraphicAlbumGroup.Controls.Add(this.comboUserAlbums);
            this.panelGraphicAlbumGroup.Location = new System.Drawing.Point(20, 2);
            this.panelGraphicAlbumGroup.Name = "panelGraphicAlbumGroup";
            this.panelGraphicAlbumGroup.Size = new System.Drawing.Size(270, 44);
            this.panelGraphicAlbumGroup.TabIndex = 0;
            this.panelGraphicAlbumGroup.TabStop = false;
            // 
            // btnDownloadAlbumImages
            // 
            this.btnDownloadAlbumImages.Location = new System.Drawing.Point(157, 15);
            this.btnDownloadAlbumImages.Name = "btnDownloadAlbumImages";
            this.btnDownloadAlbumImages.Size = new System.Drawing.Size(103, 20);
            this.btnDownloadAlbumImages.TabIndex = 1;
            this.btnDownloadAlbumImages.Text = "Download Album";
            this.btnDownloadAlbumImages.UseVisualStyleBackColor = true;
            this.btnDownloadAlbumImages.Click += new System.EventHandler(this.btnDownloadAlbumImages_Click);
            // 
            // comboUserAlbums
            // 
            this.comboUserAlbums.FormattingEnabled = true;
            this.comboUserAlbums.Location = new System.Drawing.Point(9, 15);
            this.comboUserAlbums.Name = "comboUserAlbums";
            this.comboUserAlbums.Size = new System.Drawing.Size(141, 20);
            this.comboUserAlbums.TabIndex = 0;
            this.comboUserAlbums.SelectedIndexChanged += new System.EventHandler(this.comboUserAlbums_SelectedIndexChanged);
            // 
            // tabAdvancedSetting
            // 
            this.tabAdvancedSetting.Controls.Add(this.btnExportSetting);
            this.tabAdvancedSetting.Controls.Add(this.chkImmediateConfiguration);
            this.tabAdvancedSetting.Controls.Add(this.chkApplicationAutomaticMode);
            this.tabAdvancedSetting.Controls.Add(this.panelDownloadFirmwareGroup);
            this.tabAdvancedSetting.Controls.Add(this.panelScreenSaverGroup);
            this.tabAdvancedSetting.Controls.Add(this.panelPictureDisplayGroup);
            this.tabAdvancedSetting.Controls.Add(this.panelCharacterCodeGroup);
            this.tabAdvancedSetting.Controls.Add(this.panelAdvancedGroup);
            this.tabAdvancedSetting.Location = new System.Drawing.Point(4, 21);
            this.tabAdvancedSetting.Name = "tabAdvancedSetting";
            this.tabAdvancedSetting.Size = new System.Drawing.Size(595, 292);
            this.tabAdvancedSetting.TabIndex = 2;
            this.tabAdvancedSetting.Text = "Advanced Setting";
            this.tabAdvancedSetting.UseVisualStyleBackColor = true;
            // 
            // btnExportSetting
            // 
            this.btnExportSetting.Location = new System.Drawing.Point(300, 190);
            this.btnExportSetting.Name = "btnExportSetting";
            this.btnExportSetting.Size = new System.Drawing.Size(199, 22);
            this.btnExportSetting.TabIndex = 7;
            this.btnExportSetting.Text = "Export Setting for Rapid Clone Tool";
            this.btnExportSetting.UseVisualStyleBackColor = true;
            this.btnExportSetting.Visible = false;
            // 
            // chkImmediateConfiguration
            // 
            this.chkImmediateConfiguration.AutoSize = true;
            this.chkImmediateConfiguration.Checked = true;
            this.chkImmediateConfiguration.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImmediateConfiguration.Location = new System.Drawing.Point(398, 246);
            this.chkImmediateConfiguration.Name = "chkImmediateConfiguration";
            this.chkImmediateConfiguration.Size = new System.Drawing.Size(175, 16);
            this.chkImmediateConfiguration.TabIndex = 6;
            this.chkImmediateConfiguration.Text = "ChangeConfigurationImmediate";
            this.chkImmediateConfiguration.UseVisualStyleBackColor = true;
            this.chkImmediateConfiguration.Visible = false;
            // 
            // chkApplicationAutomaticMode
            // 
            this.chkApplicationAutomaticMode.AutoSize = true;
            this.chkApplicationAutomaticMode.Checked = true;
            this.chkApplicationAutomaticMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkApplicationAutomaticMode.Location = new System.Drawing.Point(293, 246);
            this.chkApplicationAutomaticMode.Name = "chkApplicationAutomaticMode";
            this.chkApplicationAutomaticMode.Size = new System.Drawing.Size(99, 16);
            this.chkApplicationAutomaticMode.TabIndex = 5;
            this.chkApplicationAutomaticMode.Text = "AutomaticMode";
            this.chkApplicationAutomaticMode.UseVisualStyleBackColor = true;
            this.chkApplicationAutomaticMode.Visible = false;
            // 
            // panelDownloadFirmwareGroup
            // 
            this.panelDownloadFirmwareGroup.Controls.Add(this.FirmwareTransferProgressBar);
            this.panelDownloadFirmwareGroup.Controls.Add(this.tbxFirmwareFileName);
            this.panelDownloadFirmwareGroup.Controls.Add(this.btnDownloadFirmwareFile);
            this.panelDownloadFirmwareGroup.Controls.Add(this.btnSelectFirmwareFile);
            this.panelDownloadFirmwareGroup.Location = new System.Drawing.Point(293, 90);
            this.panelDownloadFirmwareGroup.Name = "panelDownloadFirmwareGroup";
            this.panelDownloadFirmwareGroup.Size = new System.Drawing.Size(292, 94);
            this.panelDownloadFirmwareGroup.TabIndex = 4;
            this.panelDownloadFirmwareGroup.TabStop = false;
            // 
            // FirmwareTransferProgressBar
            // 
            this.FirmwareTransferProgressBar.Location = new System.Drawing.Point(7, 64);
            this.FirmwareTransferProgressBar.Name = "FirmwareTransferProgressBar";
            this.FirmwareTransferProgressBar.Size = new System.Drawing.Size(277, 23);
            this.FirmwareTransferProgressBar.TabIndex = 11;
            // 
            // tbxFirmwareFileName
            // 
            this.tbxFirmwareFileName.Location = new System.Drawing.Point(7, 38);
            this.tbxFirmwareFileName.Name = "tbxFirmwareFileName";
            this.tbxFirmwareFileName.Size = new System.Drawing.Size(277, 22);
            this.tbxFirmwareFileName.TabIndex = 10;
            // 
            // btnDownloadFirmwareFile
            // 
            this.btnDownloadFirmwareFile.Location = new System.Drawing.Point(123, 12);
            this.btnDownloadFirmwareFile.Name = "btnDownloadFirmwareFile";
            this.btnDownloadFirmwareFile.Size = new System.Drawing.Size(110, 23);
            this.btnDownloadFirmwareFile.TabIndex = 1;
            this.btnDownloadFirmwareFile.Text = "Download Firmware";
            this.btnDownloadFirmwareFile.UseVisualStyleBackColor = true;
            this.btnDownloadFirmwareFile.Click += new System.EventHandler(this.btnDownloadFirmwareFile_Click);
            // 
            // btnSelectFirmwareFile
            // 
            this.btnSelectFirmwareFile.Location = new System.Drawing.Point(7, 12);
            this.btnSelectFirmwareFile.Name = "btnSelectFirmwareFile";
            this.btnSelectFirmwareFile.Size = new System.Drawing.Size(110, 23);
            this.btnSelectFirmwareFile.TabIndex = 0;
            this.btnSelectFirmwareFile.Text = "Select Firmware";
            this.btnSelectFirmwareFile.UseVisualStyleBackColor = true;
            this.btnSelectFirmwareFile.Click += new System.EventHandler(this.btnSelectFirmwareFile_Click);
            // 
            // panelScreenSaverGroup
            // 
            this.panelScreenSaverGroup.Controls.Add(this.btnApplyScreenSaverGroup);
            this.panelScreenSaverGroup.Controls.Add(this.label2);
            this.panelScreenSaverGroup.Controls.Add(this.comboScreenSaverScaleMode);
            this.panelScreenSaverGroup.Controls.Add(this.lblScreenSaverScaleMode);
            this.panelScreenSaverGroup.Controls.Add(this.tbxScreenSaverWaitTime);
            this.panelScreenSaverGroup.Controls.Add(this.label3);
            this.panelScreenSaverGroup.Controls.Add(this.lblScreenSaverWaitTime);
            this.panelScreenSaverGroup.Controls.Add(this.tbxScreenSaverSlideShowSpeed);
            this.panelScreenSaverGroup.Controls.Add(this.lblScreenSaverSlideShowSpeed);
            this.panelScreenSaverGroup.Controls.Add(this.radioScreenSaverRunningOff);
            this.panelScreenSaverGroup.Controls.Add(this.radioScreenSaverRunningOn);
            this.panelScreenSaverGroup.Controls.Add(this.lblScreenSaverSlideShowSwitch);
            this.panelScreenSaverGroup.Location = new System.Drawing.Point(9, 150);
            this.panelScreenSaverGroup.Name = "panelScreenSaverGroup";
            this.panelScreenSaverGroup.Size = new System.Drawing.Size(278, 112);
            this.panelScreenSaverGroup.TabIndex = 3;
            this.panelScreenSaverGroup.TabStop = false;
            // 
            // btnApplyScreenSaverGroup
            // 
            this.btnApplyScreenSaverGroup.Location = new System.Drawing.Point(216, 60);
            this.btnApplyScreenSaverGroup.Name = "btnApplyScreenSaverGroup";
            this.btnApplyScreenSaverGroup.Size = new System.Drawing.Size(54, 44);
            this.btnApplyScreenSaverGroup.TabIndex = 11;
            this.btnApplyScreenSaverGroup.Text = "Apply Setting";
            this.btnApplyScreenSaverGroup.UseVisualStyleBackColor = true;
            this.btnApplyScreenSaverGroup.Click += new System.EventHandler(this.btnApplyScreenSaverGroup_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Purple;
            this.label2.Location = new System.Drawing.Point(190, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "sec";
            // 
            // comboScreenSaverScaleMode
            // 
            this.comboScreenSaverScaleMode.FormattingEnabled = true;
            this.comboScreenSaverScaleMode.Location = new System.Drawing.Point(103, 32);
            this.comboScreenSaverScaleMode.Name = "comboScreenSaverScaleMode";
            this.comboScreenSaverScaleMode.Size = new System.Drawing.Size(106, 20);
            this.comboScreenSaverScaleMode.TabIndex = 7;
            // 
            // lblScreenSaverScaleMode
            // 
            this.lblScreenSaverScaleMode.AutoSize = true;
            this.lblScreenSaverScaleMode.ForeColor = System.Drawing.Color.Purple;
            this.lblScreenSaverScaleMode.Location = new System.Drawing.Point(9, 38);
            this.lblScreenSaverScaleMode.Name = "lblScreenSaverScaleMode";
            this.lblScreenSaverScaleMode.Size = new System.Drawing.Size(92, 12);
            this.lblScreenSaverScaleMode.TabIndex = 6;
            this.lblScreenSaverScaleMode.Text = "Screen Saver Scale";
            // 
            // tbxScreenSaverWaitTime
            // 
            this.tbxScreenSaverWaitTime.Location = new System.Drawing.Point(103, 56);
            this.tbxScreenSaverWaitTime.Name = "tbxScreenSaverWaitTime";
            this.tbxScreenSaverWaitTime.Size = new System.Drawing.Size(85, 22);
            this.tbxScreenSaverWaitTime.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Purple;
            this.label3.Location = new System.Drawing.Point(190, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "sec";
            // 
            // lblScreenSaverWaitTime
            // 
            this.lblScreenSaverWaitTime.AutoSize = true;
            this.lblScreenSaverWaitTime.ForeColor = System.Drawing.Color.Purple;
            this.lblScreenSaverWaitTime.Location = new System.Drawing.Point(9, 62);
            this.lblScreenSaverWaitTime.Name = "lblScreenSaverWaitTime";
            this.lblScreenSaverWaitTime.Size = new System.Drawing.Size(27, 12);
            this.lblScreenSaverWaitTime.TabIndex = 8;
            this.lblScreenSaverWaitTime.Text = "Wait";
            // 
            // tbxScreenSaverSlideShowSpeed
            // 
            this.tbxScreenSaverSlideShowSpeed.Location = new System.Drawing.Point(103, 82);
            this.tbxScreenSaverSlideShowSpeed.Name = "tbxScreenSaverSlideShowSpeed";
            this.tbxScreenSaverSlideShowSpeed.Size = new System.Drawing.Size(85, 22);
            this.tbxScreenSaverSlideShowSpeed.TabIndex = 4;
            // 
            // lblScreenSaverSlideShowSpeed
            // 
            this.lblScreenSaverSlideShowSpeed.AutoSize = true;
            this.lblScreenSaverSlideShowSpeed.ForeColor = System.Drawing.Color.Purple;
            this.lblScreenSaverSlideShowSpeed.Location = new System.Drawing.Point(9, 88);
            this.lblScreenSaverSlideShowSpeed.Name = "lblScreenSaverSlideShowSpeed";
            this.lblScreenSaverSlideShowSpeed.Size = new System.Drawing.Size(88, 12);
            this.lblScreenSaverSlideShowSpeed.TabIndex = 3;
            this.lblScreenSaverSlideShowSpeed.Text = "Slide Show Speed";
            // 
            // radioScreenSaverRunningOff
            // 
            this.radioScreenSaverRunningOff.AutoSize = true;
            this.radioScreenSaverRunningOff.Location = new System.Drawing.Point(155, 13);
            this.radioScreenSaverRunningOff.Name = "radioScreenSaverRunningOff";
            this.radioScreenSaverRunningOff.Size = new System.Drawing.Size(39, 16);
            this.radioScreenSaverRunningOff.TabIndex = 2;
            this.radioScreenSaverRunningOff.TabStop = true;
            this.radioScreenSaverRunningOff.Text = "Off";
            this.radioScreenSaverRunningOff.UseVisualStyleBackColor = true;
            // 
            // radioScreenSaverRunningOn
            // 
            this.radioScreenSaverRunningOn.AutoSize = true;
            this.radioScreenSaverRunningOn.Location = new System.Drawing.Point(104, 13);
            this.radioScreenSaverRunningOn.Name = "radioScreenSaverRunningOn";
            this.radioScreenSaverRunningOn.Size = new System.Drawing.Size(37, 16);
            this.radioScreenSaverRunningOn.TabIndex = 1;
            this.radioScreenSaverRunningOn.TabStop = true;
            this.radioScreenSaverRunningOn.Text = "On";
            this.radioScreenSaverRunningOn.UseVisualStyleBackColor = true;
            this.radioScreenSaverRunningOn.CheckedChanged += new System.EventHandler(this.radioScreenSaverRunningSwitch_CheckedChanged);
            // 
            // lblScreenSaverSlideShowSwitch
            // 
            this.lblScreenSaverSlideShowSwitch.AutoSize = true;
            this.lblScreenSaverSlideShowSwitch.ForeColor = System.Drawing.Color.Purple;
            this.lblScreenSaverSlideShowSwitch.Location = new System.Drawing.Point(9, 15);
            this.lblScreenSaverSlideShowSwitch.Name = "lblScreenSaverSlideShowSwitch";
            this.lblScreenSaverSlideShowSwitch.Size = new System.Drawing.Size(65, 12);
            this.lblScreenSaverSlideShowSwitch.TabIndex = 0;
            this.lblScreenSaverSlideShowSwitch.Text = "Screen Saver";
            // 
            // panelPictureDisplayGroup
            // 
            this.panelPictureDisplayGroup.Controls.Add(this.btnApplyPictureDisplayGroup);
            this.panelPictureDisplayGroup.Controls.Add(this.comboPictureScaleMode);
            this.panelPictureDisplayGroup.Controls.Add(this.lblPictureScaleMode);
            this.panelPictureDisplayGroup.Controls.Add(this.label1);
            this.panelPictureDisplayGroup.Controls.Add(this.tbxPictureSlideShowSpeed);
            this.panelPictureDisplayGroup.Controls.Add(this.lblPictureSlideShowSpeed);
            this.panelPictureDisplayGroup.Controls.Add(this.radioPictureRunningOff);
            this.panelPictureDisplayGroup.Controls.Add(this.radioPictureRunningOn);
            this.panelPictureDisplayGroup.Controls.Add(this.lblPictureSlideShowSwitch);
            this.panelPictureDisplayGroup.Location = new System.Drawing.Point(9, 65);
            this.panelPictureDisplayGroup.Name = "panelPictureDisplayGroup";
            this.panelPictureDisplayGroup.Size = new System.Drawing.Size(278, 84);
            this.panelPictureDisplayGroup.TabIndex = 2;
            this.panelPictureDisplayGroup.TabStop = false;
            // 
            // btnApplyPictureDisplayGroup
            // 
            this.btnApplyPictureDisplayGroup.Location = new System.Drawing.Point(216, 34);
            this.btnApplyPictureDisplayGroup.Name = "btnApplyPictureDisplayGroup";
            this.btnApplyPictureDisplayGroup.Size = new System.Drawing.Size(54, 44);
            this.btnApplyPictureDisplayGroup.TabIndex = 7;
            this.btnApplyPictureDisplayGroup.Text = "Apply Setting";
            this.btnApplyPictureDisplayGroup.UseVisualStyleBackColor = true;
            this.btnApplyPictureDisplayGroup.Click += new System.EventHandler(this.btnApplyPictureDisplayGroup_Click);
            // 
            // comboPictureScaleMode
            // 
            this.comboPictureScaleMode.FormattingEnabled = true;
            this.comboPictureScaleMode.Location = new System.Drawing.Point(103, 32);
            this.comboPictureScaleMode.Name = "comboPictureScaleMode";
            this.comboPictureScaleMode.Size = new System.Drawing.Size(106, 20);
            this.comboPictureScaleMode.TabIndex = 7;
            // 
            // lblPictureScaleMode
            // 
            this.lblPictureScaleMode.AutoSize = true;
            this.lblPictureScaleMode.ForeColor = System.Drawing.Color.Purple;
            this.lblPictureScaleMode.Location = new System.Drawing.Point(9, 38);
            this.lblPictureScaleMode.Name = "lblPictureScaleMode";
            this.lblPictureScaleMode.Size = new System.Drawing.Size(64, 12);
            this.lblPictureScaleMode.TabIndex = 6;
            this.lblPictureScaleMode.Text = "Picture Scale";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Purple;
            this.label1.Location = new System.Drawing.Point(190, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "sec";
            // 
            // tbxPictureSlideShowSpeed
            // 
            this.tbxPictureSlideShowSpeed.Location = new System.Drawing.Point(103, 56);
            this.tbxPictureSlideShowSpeed.Name = "tbxPictureSlideShowSpeed";
            this.tbxPictureSlideShowSpeed.Size = new System.Drawing.Size(85, 22);
            this.tbxPictureSlideShowSpeed.TabIndex = 4;
            // 
            // lblPictureSlideShowSpeed
            // 
            this.lblPictureSlideShowSpeed.AutoSize = true;
            this.lblPictureSlideShowSpeed.ForeColor = System.Drawing.Color.Purple;
            this.lblPictureSlideShowSpeed.Location = new System.Drawing.Point(9, 61);
            this.lblPictureSlideShowSpeed.Name = "lblPictureSlideShowSpeed";
            this.lblPictureSlideShowSpeed.Size = new System.Drawing.Size(88, 12);
            this.lblPictureSlideShowSpeed.TabIndex = 3;
            this.lblPictureSlideShowSpeed.Text = "Slide Show Speed";
            // 
            // radioPictureRunningOff
            // 
            this.radioPictureRunningOff.AutoSize = true;
            this.radioPictureRunningOff.Location = new System.Drawing.Point(210, 13);
            this.radioPictureRunningOff.Name = "radioPictureRunningOff";
            this.radioPictureRunningOff.Size = new System.Drawing.Size(39, 16);
            this.radioPictureRunningOff.TabIndex = 2;
            this.radioPictureRunningOff.TabStop = true;
            this.radioPictureRunningOff.Text = "Off";
            this.radioPictureRunningOff.UseVisualStyleBackColor = true;
            // 
            // radioPictureRunningOn
            // 
            this.radioPictureRunningOn.AutoSize = true;
            this.radioPictureRunningOn.Location = new System.Drawing.Point(155, 13);
            this.radioPictureRunningOn.Name = "radioPictureRunningOn";
            this.radioPictureRunningOn.Size = new System.Drawing.Size(37, 16);
            this.radioPictureRunningOn.TabIndex = 1;
            this.radioPictureRunningOn.TabStop = true;
            this.radioPictureRunningOn.Text = "On";
            this.radioPictureRunningOn.UseVisualStyleBackColor = true;
            this.radioPictureRunningOn.CheckedChanged += new System.EventHandler(this.radioPictureSlideShowSwitch_CheckedChanged);
            // 
            // lblPictureSlideShowSwitch
            // 
            this.lblPictureSlideShowSwitch.AutoSize = true;
            this.lblPictureSlideShowSwitch.ForeColor = System.Drawing.Color.Purple;
            this.lblPictureSlideShowSwitch.Location = new System.Drawing.Point(9, 15);
            this.lblPictureSlideShowSwitch.Name = "lblPictureSlideShowSwitch";
            this.lblPictureSlideShowSwitch.Size = new System.Drawing.Size(131, 12);
            this.lblPictureSlideShowSwitch.TabIndex = 0;
            this.lblPictureSlideShowSwitch.Text = "Product Picture Slide Show";
            // 
            // panelCharacterCodeGroup
            // 
            this.panelCharacterCodeGroup.Controls.Add(this.comboDeviceLanguageFont);
            this.panelCharacterCodeGroup.Controls.Add(this.lblDeviceLanguageFont);
            this.panelCharacterCodeGroup.Controls.Add(this.btnApplyCharacterCodeGroup);
            this.panelCharacterCodeGroup.Controls.Add(this.comboInternationalChar);
            this.panelCharacterCodeGroup.Controls.Add(this.lblInternationalCharacter);
            this.panelCharacterCodeGroup.Controls.Add(this.comboCodePage);
            this.panelCharacterCodeGroup.Controls.Add(this.lblCodePage);
            this.panelCharacterCodeGroup.Location = new System.Drawing.Point(293, 3);
            this.panelCharacterCodeGroup.Name = "panelCharacterCodeGroup";
            this.panelCharacterCodeGroup.Size = new System.Drawing.Size(292, 86);
            this.panelCharacterCodeGroup.TabIndex = 1;
            this.panelCharacterCodeGroup.TabStop = false;
            // 
            // btnApplyCharacterCodeGroup
            // 
            this.btnApplyCharacterCodeGroup.Location = new System.Drawing.Point(230, 12);
            this.btnApplyCharacterCodeGroup.Name = "btnApplyCharacterCodeGroup";
            this.btnApplyCharacterCodeGroup.Size = new System.Drawing.Size(54, 44);
            this.btnApplyCharacterCodeGroup.TabIndex = 5;
            this.btnApplyCharacterCodeGroup.Text = "Apply Setting";
            this.btnApplyCharacterCodeGroup.UseVisualStyleBackColor = true;
            this.btnApplyCharacterCodeGroup.Click += new System.EventHandler(this.btnApplyCharacterCodeGroup_Click);
            // 
            // comboInternationalChar
            // 
            this.comboInternationalChar.FormattingEnabled = true;
            this.comboInternationalChar.Location = new System.Drawing.Point(124, 36);
            this.comboInternationalChar.Name = "comboInternationalChar";
            this.comboInternationalChar.Size = new System.Drawing.Size(100, 20);
            this.comboInternationalChar.TabIndex = 3;
            // 
            // lblInternationalCharacter
            // 
            this.lblInternationalCharacter.AutoSize = true;
            this.lblInternationalCharacter.ForeColor = System.Drawing.Color.Purple;
            this.lblInternationalCharacter.Location = new System.Drawing.Point(7, 40);
            this.lblInternationalCharacter.Name = "lblInternationalCharacter";
            this.lblInternationalCharacter.Size = new System.Drawing.Size(112, 12);
            this.lblInternationalCharacter.TabIndex = 2;
            this.lblInternationalCharacter.Text = "International Character";
            // 
            // comboCodePage
            // 
            this.comboCodePage.FormattingEnabled = true;
            this.comboCodePage.Location = new System.Drawing.Point(124, 12);
            this.comboCodePage.Name = "comboCodePage";
            this.comboCodePage.Size = new System.Drawing.Size(100, 20);
            this.comboCodePage.TabIndex = 1;
            // 
            // lblCodePage
            // 
            this.lblCodePage.AutoSize = true;
            this.lblCodePage.ForeColor = System.Drawing.Color.Purple;
            this.lblCodePage.Location = new System.Drawing.Point(7, 16);
            this.lblCodePage.Name = "lblCodePage";
            this.lblCodePage.Size = new System.Drawing.Size(55, 12);
            this.lblCodePage.TabIndex = 0;
            this.lblCodePage.Text = "Code Page";
            // 
            // panelAdvancedGroup
            // 
            this.panelAdvancedGroup.Controls.Add(this.btnApplyAdvancedGroup);
            this.panelAdvancedGroup.Controls.Add(this.comboDeviceBaudRate);
            this.panelAdvancedGroup.Controls.Add(this.lblDeviceBaudRate);
            this.panelAdvancedGroup.Controls.Add(this.comboCommandMode);
            this.panelAdvancedGroup.Controls.Add(this.lblCommandMode);
            this.panelAdvancedGroup.Location = new System.Drawing.Point(9, 3);
            this.panelAdvancedGroup.Name = "panelAdvancedGroup";
            this.panelAdvancedGroup.Size = new System.Drawing.Size(278, 61);
            this.panelAdvancedGroup.TabIndex = 0;
            this.panelAdvancedGroup.TabStop = false;
            // 
            // btnApplyAdvancedGroup
            // 
            this.btnApplyAdvancedGroup.Location = new System.Drawing.Point(216, 12);
            this.btnApplyAdvancedGroup.Name = "btnApplyAdvancedGroup";
            this.btnApplyAdvancedGroup.Size = new System.Drawing.Size(54, 44);
            this.btnApplyAdvancedGroup.TabIndex = 4;
            this.btnApplyAdvancedGroup.Text = "Apply Setting";
            this.btnApplyAdvancedGroup.UseVisualStyleBackColor = true;
            this.btnApplyAdvancedGroup.Click += new System.EventHandler(this.btnApplyAdvancedGroup_Click);
            // 
            // comboDeviceBaudRate
            // 
            this.comboDeviceBaudRate.FormattingEnabled = true;
            this.comboDeviceBaudRate.Location = new System.Drawing.Point(103, 36);
            this.comboDeviceBaudRate.Name = "comboDeviceBaudRate";
            this.comboDeviceBaudRate.Size = new System.Drawing.Size(106, 20);
            this.comboDeviceBaudRate.TabIndex = 3;
            // 
            // lblDeviceBaudRate
            // 
            this.lblDeviceBaudRate.AutoSize = true;
            this.lblDeviceBaudRate.ForeColor = System.Drawing.Color.Purple;
            this.lblDeviceBaudRate.Location = new System.Drawing.Point(7, 40);
            this.lblDeviceBaudRate.Name = "lblDeviceBaudRate";
            this.lblDeviceBaudRate.Size = new System.Drawing.Size(89, 12);
            this.lblDeviceBaudRate.TabIndex = 2;
            this.lblDeviceBaudRate.Text = "Device Baud Rate";
            // 
            // comboCommandMode
            // 
            this.comboCommandMode.FormattingEnabled = true;
            this.comboCommandMode.Location = new System.Drawing.Point(103, 12);
            this.comboCommandMode.Name = "comboCommandMode";
            this.comboCommandMode.Size = new System.Drawing.Size(106, 20);
            this.comboCommandMode.TabIndex = 1;
            // 
            // lblCommandMode
            // 
            this.lblCommandMode.AutoSize = true;
            this.lblCommandMode.ForeColor = System.Drawing.Color.Purple;
            this.lblCommandMode.Location = new System.Drawing.Point(7, 16);
            this.lblCommandMode.Name = "lblCommandMode";
            this.lblCommandMode.Size = new System.Drawing.Size(84, 12);
            this.lblCommandMode.TabIndex = 0;
            this.lblCommandMode.Text = "Command Mode";
            // 
            // tabDisplayControl
            // 
            this.tabDisplayControl.Controls.Add(this.panelMovingSignControlGroup);
            this.tabDisplayControl.Controls.Add(this.panelDynamicTextControlGroup);
            this.tabDisplayControl.Controls.Add(this.panelScreenControlGroup);
            this.tabDisplayControl.Controls.Add(this.panelCursorControlGroup);
            this.tabDisplayControl.Location = new System.Drawing.Point(4, 21);
            this.tabDisplayControl.Name = "tabDisplayControl";
            this.tabDisplayControl.Size = new System.Drawing.Size(595, 292);
            this.tabDisplayControl.TabIndex = 3;
            this.tabDisplayControl.Text = "Demo Setting";
            this.tabDisplayControl.UseVisualStyleBackColor = true;
            // 
            // panelMovingSignControlGroup
            // 
            this.panelMovingSignControlGroup.Controls.Add(this.btnSendMovingSignString);
            this.panelMovingSignControlGroup.Controls.Add(this.tbxMovingSignString);
            this.panelMovingSignControlGroup.Location = new System.Drawing.Point(14, 240);
            this.panelMovingSignControlGroup.Name = "panelMovingSignControlGroup";
            this.panelMovingSignControlGroup.Size = new System.Drawing.Size(566, 42);
            this.panelMovingSignControlGroup.TabIndex = 3;
            this.panelMovingSignControlGroup.TabStop = false;
            this.panelMovingSignControlGroup.Text = "Moving Sign String";
            // 
            // btnSendMovingSignString
            // 
            this.btnSendMovingSignString.Location = new System.Drawing.Point(493, 13);
            this.btnSendMovingSignString.Name = "btnSendMovingSignString";
            this.btnSendMovingSignString.Size = new System.Drawing.Size(65, 23);
            this.btnSendMovingSignString.TabIndex = 33;
            this.btnSendMovingSignString.Text = "Send Text";
            this.btnSendMovingSignString.UseVisualStyleBackColor = true;
            this.btnSendMovingSignString.Click += new System.EventHandler(this.btnSendMovingSignString_Click);
            // 
            // tbxMovingSignString
            // 
            this.tbxMovingSignString.Location = new System.Drawing.Point(19, 14);
            this.tbxMovingSignString.Name = "tbxMovingSignString";
            this.tbxMovingSignString.Size = new System.Drawing.Size(468, 22);
            this.tbxMovingSignString.TabIndex = 32;
            // 
            // panelDynamicTextControlGroup
            // 
            this.panelDynamicTextControlGroup.Controls.Add(this.btnSendDisplayTextString);
            this.panelDynamicTextControlGroup.Controls.Add(this.tbxDisplayTextString);
            this.panelDynamicTextControlGroup.Controls.Add(this.lblDynamicTextString);
            this.panelDynamicTextControlGroup.Controls.Add(this.label10);
            this.panelDynamicTextControlGroup.Controls.Add(this.label26);
            this.panelDynamicTextControlGroup.Controls.Add(this.label27);
            this.panelDynamicTextControlGroup.Controls.Add(this.btnDynamicTextBackColorSelection);
            this.panelDynamicTextControlGroup.Controls.Add(this.btnDynamicTextBackColor);
            this.panelDynamicTextControlGroup.Controls.Add(this.tbxDynamicTextBackColorB);
            this.panelDynamicTextControlGroup.Controls.Add(this.tbxDynamicTextBackColorG);
            this.panelDynamicTextControlGroup.Controls.Add(this.tbxDynamicTextBackColorR);
            this.panelDynamicTextControlGroup.Controls.Add(this.lblDynamicTextBackColor);
            this.panelDynamicTextControlGroup.Controls.Add(this.label11);
            this.panelDynamicTextControlGroup.Controls.Add(this.label12);
            this.panelDynamicTextControlGroup.Controls.Add(this.label24);
            this.panelDynamicTextControlGroup.Controls.Add(this.btnDynamicTextFontColorSelection);
            this.panelDynamicTextControlGroup.Controls.Add(this.btnDynamicTextFontColor);
            this.panelDynamicTextControlGroup.Controls.Add(this.tbxDynamicTextFontColorB);
            this.panelDynamicTextControlGroup.Controls.Add(this.tbxDynamicTextFontColorG);
            this.panelDynamicTextControlGroup.Controls.Add(this.tbxDynamicTextFontColorR);
            this.panelDynamicTextControlGroup.Controls.Add(this.lblDynamicTextFontColor);
            this.panelDynamicTextControlGroup.Controls.Add(this.btnChangeTextPosition);
            this.panelDynamicTextControlGroup.Controls.Add(this.tbxTextPositionY);
            this.panelDynamicTextControlGroup.Controls.Add(this.label9);
            this.panelDynamicTextControlGroup.Controls.Add(this.tbxTextPositionX);
            this.panelDynamicTextControlGroup.Controls.Add(this.lblDynamicTextPosition);
            this.panelDynamicTextControlGroup.Controls.Add(this.label8);
            this.panelDynamicTextControlGroup.Location = new System.Drawing.Point(14, 127);
            this.panelDynamicTextControlGroup.Name = "panelDynamicTextControlGroup";
            this.panelDynamicTextControlGroup.Size = new System.Drawing.Size(566, 106);
            this.panelDynamicTextControlGroup.TabIndex = 2;
            this.panelDynamicTextControlGroup.TabStop = false;
            this.panelDynamicTextControlGroup.Text = "Dynamic Text Control";
            // 
            // btnSendDisplayTextString
            // 
            this.btnSendDisplayTextString.Location = new System.Drawing.Point(493, 78);
            this.btnSendDisplayTextString.Name = "btnSendDisplayTextString";
            this.btnSendDisplayTextString.Size = new System.Drawing.Size(65, 23);
            this.btnSendDisplayTextString.TabIndex = 31;
            this.btnSendDisplayTextString.Text = "Send Text";
            this.btnSendDisplayTextString.UseVisualStyleBackColor = true;
            this.btnSendDisplayTextString.Click += new System.EventHandler(this.btnSendDisplayTextString_Click);
            // 
            // tbxDisplayTextString
            // 
            this.tbxDisplayTextString.Location = new System.Drawing.Point(89, 79);
            this.tbxDisplayTextString.Name = "tbxDisplayTextString";
            this.tbxDisplayTextString.Size = new System.Drawing.Size(398, 22);
            this.tbxDisplayTextString.TabIndex = 30;
            // 
            // lblDynamicTextString
            // 
            this.lblDynamicTextString.AutoSize = true;
            this.lblDynamicTextString.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblDynamicTextString.Location = new System.Drawing.Point(7, 84);
            this.lblDynamicTextString.Name = "lblDynamicTextString";
            this.lblDynamicTextString.Size = new System.Drawing.Size(80, 12);
            this.lblDynamicTextString.TabIndex = 29;
            this.lblDynamicTextString.Text = "4.Display String";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Location = new System.Drawing.Point(502, 54);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 16);
            this.label10.TabIndex = 28;
            this.label10.Text = "B";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.Green;
            this.label26.Location = new System.Drawing.Point(464, 54);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(16, 16);
            this.label26.TabIndex = 27;
            this.label26.Text = "G";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Red;
            this.label27.Location = new System.Drawing.Point(425, 54);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(17, 16);
            this.label27.TabIndex = 26;
            this.label27.Text = "R";
            // 
            // btnDynamicTextBackColorSelection
            // 
            this.btnDynamicTextBackColorSelection.Location = new System.Drawing.Point(528, 55);
            this.btnDynamicTextBackColorSelection.Name = "btnDynamicTextBackColorSelection";
            this.btnDynamicTextBackColorSelection.Size = new System.Drawing.Size(30, 20);
            this.btnDynamicTextBackColorSelection.TabIndex = 25;
            this.btnDynamicTextBackColorSelection.Text = "....";
            this.btnDynamicTextBackColorSelection.UseVisualStyleBackColor = true;
            this.btnDynamicTextBackColorSelection.Click += new System.EventHandler(this.btnColorSelection_Click);
            // 
            // btnDynamicTextBackColor
            // 
            this.btnDynamicTextBackColor.Location = new System.Drawing.Point(528, 30);
            this.btnDynamicTextBackColor.Name = "btnDynamicTextBackColor";
            this.btnDynamicTextBackColor.Size = new System.Drawing.Size(30, 24);
            this.btnDynamicTextBackColor.TabIndex = 24;
            this.btnDynamicTextBackColor.UseVisualStyleBackColor = true;
            this.btnDynamicTextBackColor.Click += new System.EventHandler(this.btnDynamicTextBackColor_Click);
            // 
            // tbxDynamicTextBackColorB
            // 
            this.tbxDynamicTextBackColorB.Location = new System.Drawing.Point(491, 32);
            this.tbxDynamicTextBackColorB.MaxLength = 3;
            this.tbxDynamicTextBackColorB.Name = "tbxDynamicTextBackColorB";
            this.tbxDynamicTextBackColorB.Size = new System.Drawing.Size(34, 22);
            this.tbxDynamicTextBackColorB.TabIndex = 23;
            // 
            // tbxDynamicTextBackColorG
            // 
            this.tbxDynamicTextBackColorG.Location = new System.Drawing.Point(453, 32);
            this.tbxDynamicTextBackColorG.MaxLength = 3;
            this.tbxDynamicTextBackColorG.Name = "tbxDynamicTextBackColorG";
            this.tbxDynamicTextBackColorG.Size = new System.Drawing.Size(34, 22);
            this.tbxDynamicTextBackColorG.TabIndex = 22;
            // 
            // tbxDynamicTextBackColorR
            // 
            this.tbxDynamicTextBackColorR.Location = new System.Drawing.Point(415, 32);
            this.tbxDynamicTextBackColorR.MaxLength = 3;
            this.tbxDynamicTextBackColorR.Name = "tbxDynamicTextBackColorR";
            this.tbxDynamicTextBackColorR.Size = new System.Drawing.Size(34, 22);
            this.tbxDynamicTextBackColorR.TabIndex = 21;
            // 
            // lblDynamicTextBackColor
            // 
            this.lblDynamicTextBackColor.AutoSize = true;
            this.lblDynamicTextBackColor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblDynamicTextBackColor.Location = new System.Drawing.Point(413, 14);
            this.lblDynamicTextBackColor.Name = "lblDynamicTextBackColor";
            this.lblDynamicTextBackColor.Size = new System.Drawing.Size(92, 12);
            this.lblDynamicTextBackColor.TabIndex = 20;
            this.lblDynamicTextBackColor.Text = "3.Text Back Color";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Blue;
            this.label11.Location = new System.Drawing.Point(347, 54);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(16, 16);
            this.label11.TabIndex = 19;
            this.label11.Text = "B";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Green;
            this.label12.Location = new System.Drawing.Point(309, 54);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 16);
            this.label12.TabIndex = 18;
            this.label12.Text = "G";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.Red;
            this.label24.Location = new System.Drawing.Point(270, 54);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(17, 16);
            this.label24.TabIndex = 17;
            this.label24.Text = "R";
            // 
            // btnDynamicTextFontColorSelection
            // 
            this.btnDynamicTextFontColorSelection.Location = new System.Drawing.Point(373, 55);
            this.btnDynamicTextFontColorSelection.Name = "btnDynamicTextFontColorSelection";
            this.btnDynamicTextFontColorSelection.Size = new System.Drawing.Size(30, 20);
            this.btnDynamicTextFontColorSelection.TabIndex = 16;
            this.btnDynamicTextFontColorSelection.Text = "....";
            this.btnDynamicTextFontColorSelection.UseVisualStyleBackColor = true;
            this.btnDynamicTextFontColorSelection.Click += new System.EventHandler(this.btnColorSelection_Click);
            // 
            // btnDynamicTextFontColor
            // 
            this.btnDynamicTextFontColor.Location = new System.Drawing.Point(373, 30);
            this.btnDynamicTextFontColor.Name = "btnDynamicTextFontColor";
            this.btnDynamicTextFontColor.Size = new System.Drawing.Size(30, 24);
            this.btnDynamicTextFontColor.TabIndex = 15;
            this.btnDynamicTextFontColor.UseVisualStyleBackColor = true;
            this.btnDynamicTextFontColor.Click += new System.EventHandler(this.btnDynamicTextFontColor_Click);
            // 
            // tbxDynamicTextFontColorB
            // 
            this.tbxDynamicTextFontColorB.Location = new System.Drawing.Point(336, 32);
            this.tbxDynamicTextFontColorB.MaxLength = 3;
            this.tbxDynamicTextFontColorB.Name = "tbxDynamicTextFontColorB";
            this.tbxDynamicTextFontColorB.Size = new System.Drawing.Size(34, 22);
            this.tbxDynamicTextFontColorB.TabIndex = 14;
            // 
            // tbxDynamicTextFontColorG
            // 
            this.tbxDynamicTextFontColorG.Location = new System.Drawing.Point(298, 32);
            this.tbxDynamicTextFontColorG.MaxLength = 3;
            this.tbxDynamicTextFontColorG.Name = "tbxDynamicTextFontColorG";
            this.tbxDynamicTextFontColorG.Size = new System.Drawing.Size(34, 22);
            this.tbxDynamicTextFontColorG.TabIndex = 13;
            // 
            // tbxDynamicTextFontColorR
            // 
            this.tbxDynamicTextFontColorR.Location = new System.Drawing.Point(260, 32);
            this.tbxDynamicTextFontColorR.MaxLength = 3;
            this.tbxDynamicTextFontColorR.Name = "tbxDynamicTextFontColorR";
            this.tbxDynamicTextFontColorR.Size = new System.Drawing.Size(34, 22);
            this.tbxDynamicTextFontColorR.TabIndex = 12;
            // 
            // lblDynamicTextFontColor
            // 
            this.lblDynamicTextFontColor.AutoSize = true;
            this.lblDynamicTextFontColor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblDynamicTextFontColor.Location = new System.Drawing.Point(258, 14);
            this.lblDynamicTextFontColor.Name = "lblDynamicTextFontColor";
            this.lblDynamicTextFontColor.Size = new System.Drawing.Size(89, 12);
            this.lblDynamicTextFontColor.TabIndex = 11;
            this.lblDynamicTextFontColor.Text = "2.Text Font Color";
            // 
            // btnChangeTextPosition
            // 
            this.btnChangeTextPosition.Location = new System.Drawing.Point(157, 15);
            this.btnChangeTextPosition.Name = "btnChangeTextPosition";
            this.btnChangeTextPosition.Size = new System.Drawing.Size(90, 23);
            this.btnChangeTextPosition.TabIndex = 8;
            this.btnChangeTextPosition.Text = "Change Position";
            this.btnChangeTextPosition.UseVisualStyleBackColor = true;
            this.btnChangeTextPosition.Click += new System.EventHandler(this.btnChangeTextPosition_Click);
            // 
            // tbxTextPositionY
            // 
            this.tbxTextPositionY.Location = new System.Drawing.Point(123, 16);
            this.tbxTextPositionY.MaxLength = 2;
            this.tbxTextPositionY.Name = "tbxTextPositionY";
            this.tbxTextPositionY.Size = new System.Drawing.Size(32, 22);
            this.tbxTextPositionY.TabIndex = 6;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(133, 38);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 16);
            this.label9.TabIndex = 7;
            this.label9.Text = "Y";
            // 
            // tbxTextPositionX
            // 
            this.tbxTextPositionX.Location = new System.Drawing.Point(89, 16);
            this.tbxTextPositionX.MaxLength = 2;
            this.tbxTextPositionX.Name = "tbxTextPositionX";
            this.tbxTextPositionX.Size = new System.Drawing.Size(32, 22);
            this.tbxTextPositionX.TabIndex = 1;
            // 
            // lblDynamicTextPosition
            // 
            this.lblDynamicTextPosition.AutoSize = true;
            this.lblDynamicTextPosition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblDynamicTextPosition.Location = new System.Drawing.Point(7, 22);
            this.lblDynamicTextPosition.Name = "lblDynamicTextPosition";
            this.lblDynamicTextPosition.Size = new System.Drawing.Size(75, 12);
            this.lblDynamicTextPosition.TabIndex = 0;
            this.lblDynamicTextPosition.Text = "1.Text Position";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(99, 38);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 16);
            this.label8.TabIndex = 5;
            this.label8.Text = "X";
            // 
            // panelScreenControlGroup
            // 
            this.panelScreenControlGroup.Controls.Add(this.btnClearCursorLine);
            this.panelScreenControlGroup.Controls.Add(this.btnClearDisplayScreen);
            this.panelScreenControlGroup.Controls.Add(this.btnHorizontalScrollMode);
            this.panelScreenControlGroup.Controls.Add(this.btnVerticalScrollMode);
            this.panelScreenControlGroup.Controls.Add(this.btnOverwriteMode);
            this.panelScreenControlGroup.Location = new System.Drawing.Point(244, 7);
            this.panelScreenControlGroup.Name = "panelScreenControlGroup";
            this.panelScreenControlGroup.Size = new System.Drawing.Size(208, 92);
            this.panelScreenControlGroup.TabIndex = 1;
            this.panelScreenControlGroup.TabStop = false;
            this.panelScreenControlGroup.Text = "Text Area Screen Control";
            // 
            // btnClearCursorLine
            // 
            this.btnClearCursorLine.Location = new System.Drawing.Point(10, 39);
            this.btnClearCursorLine.Name = "btnClearCursorLine";
            this.btnClearCursorLine.Size = new System.Drawing.Size(78, 23);
            this.btnClearCursorLine.TabIndex = 7;
            this.btnClearCursorLine.Text = "Clear Line";
            this.btnClearCursorLine.UseVisualStyleBackColor = true;
            this.btnClearCursorLine.Click += new System.EventHandler(this.btnClearCursorLine_Click);
            // 
            // btnClearDisplayScreen
            // 
            this.btnClearDisplayScreen.Location = new System.Drawing.Point(10, 15);
            this.btnClearDisplayScreen.Name = "btnClearDisplayScreen";
            this.btnClearDisplayScreen.Size = new System.Drawing.Size(78, 23);
            this.btnClearDisplayScreen.TabIndex = 6;
            this.btnClearDisplayScreen.Text = "Clear Screen";
            this.btnClearDisplayScreen.UseVisualStyleBackColor = true;
            this.btnClearDisplayScreen.Click += new System.EventHandler(this.btnClearDisplayScreen_Click);
            // 
            // btnHorizontalScrollMode
            // 
            this.btnHorizontalScrollMode.Location = new System.Drawing.Point(94, 63);
            this.btnHorizontalScrollMode.Name = "btnHorizontalScrollMode";
            this.btnHorizontalScrollMode.Size = new System.Drawing.Size(106, 23);
            this.btnHorizontalScrollMode.TabIndex = 5;
            this.btnHorizontalScrollMode.Text = "Horizontal Scroll";
            this.btnHorizontalScrollMode.UseVisualStyleBackColor = true;
            this.btnHorizontalScrollMode.Click += new System.EventHandler(this.btnHorizontalScrollMode_Click);
            // 
            // btnVerticalScrollMode
            // 
            this.btnVerticalScrollMode.Location = new System.Drawing.Point(94, 39);
            this.btnVerticalScrollMode.Name = "btnVerticalScrollMode";
            this.btnVerticalScrollMode.Size = new System.Drawing.Size(106, 23);
            this.btnVerticalScrollMode.TabIndex = 4;
            this.btnVerticalScrollMode.Text = "Vertical Scroll";
            this.btnVerticalScrollMode.UseVisualStyleBackColor = true;
            this.btnVerticalScrollMode.Click += new System.EventHandler(this.btnVerticalScrollMode_Click);
            // 
            // btnOverwriteMode
            // 
            this.btnOverwriteMode.Location = new System.Drawing.Point(94, 15);
            this.btnOverwriteMode.Name = "btnOverwriteMode";
            this.btnOverwriteMode.Size = new System.Drawing.Size(106, 23);
            this.btnOverwriteMode.TabIndex = 3;
            this.btnOverwriteMode.Text = "Overwrite Mode";
            this.btnOverwriteMode.UseVisualStyleBackColor = true;
            this.btnOverwriteMode.Click += new System.EventHandler(this.btnOverwriteMode_Click);
            // 
            // panelCursorControlGroup
            // 
            this.panelCursorControlGroup.Controls.Add(this.btnCursorMoveDown);
            this.panelCursorControlGroup.Controls.Add(this.btnCursorMoveRight);
            this.panelCursorControlGroup.Controls.Add(this.btnCursorMoveLeft);
            this.panelCursorControlGroup.Controls.Add(this.btnCursorMoveUp);
            this.panelCursorControlGroup.Controls.Add(this.btnCursorOff);
            this.panelCursorControlGroup.Controls.Add(this.btnCursorMoveRightMost);
            this.panelCursorControlGroup.Controls.Add(this.btnCursorMoveLeftMost);
            this.panelCursorControlGroup.Controls.Add(this.btnCursorMoveHome);
            this.panelCursorControlGroup.Controls.Add(this.btnCursorOn);
            this.panelCursorControlGroup.Location = new System.Drawing.Point(14, 7);
            this.panelCursorControlGroup.Name = "panelCursorControlGroup";
            this.panelCursorControlGroup.Size = new System.Drawing.Size(213, 115);
            this.panelCursorControlGroup.TabIndex = 0;
            this.panelCursorControlGroup.TabStop = false;
            this.panelCursorControlGroup.Text = "Text Cursor Control";
            // 
            // btnCursorMoveDown
            // 
            this.btnCursorMoveDown.Location = new System.Drawing.Point(35, 87);
            this.btnCursorMoveDown.Name = "btnCursorMoveDown";
            this.btnCursorMoveDown.Size = new System.Drawing.Size(50, 23);
            this.btnCursorMoveDown.TabIndex = 6;
            this.btnCursorMoveDown.Text = "DOWN";
            this.btnCursorMoveDown.UseVisualStyleBackColor = true;
            this.btnCursorMoveDown.Click += new System.EventHandler(this.btnCursorMoveDown_Click);
            // 
            // btnCursorMoveRight
            // 
            this.btnCursorMoveRight.Location = new System.Drawing.Point(63, 63);
            this.btnCursorMoveRight.Name = "btnCursorMoveRight";
            this.btnCursorMoveRight.Size = new System.Drawing.Size(50, 23);
            this.btnCursorMoveRight.TabIndex = 7;
            this.btnCursorMoveRight.Text = "RIGHT";
            this.btnCursorMoveRight.UseVisualStyleBackColor = true;
            this.btnCursorMoveRight.Click += new System.EventHandler(this.btnCursorMoveRight_Click);
            // 
            // btnCursorMoveLeft
            // 
            this.btnCursorMoveLeft.Location = new System.Drawing.Point(7, 63);
            this.btnCursorMoveLeft.Name = "btnCursorMoveLeft";
            this.btnCursorMoveLeft.Size = new System.Drawing.Size(50, 23);
            this.btnCursorMoveLeft.TabIndex = 6;
            this.btnCursorMoveLeft.Text = "LEFT";
            this.btnCursorMoveLeft.UseVisualStyleBackColor = true;
            this.btnCursorMoveLeft.Click += new System.EventHandler(this.btnCursorMoveLeft_Click);
            // 
            // btnCursorMoveUp
            // 
            this.btnCursorMoveUp.Location = new System.Drawing.Point(35, 39);
            this.btnCursorMoveUp.Name = "btnCursorMoveUp";
            this.btnCursorMoveUp.Size = new System.Drawing.Size(50, 23);
            this.btnCursorMoveUp.TabIndex = 5;
            this.btnCursorMoveUp.Text = "UP";
            this.btnCursorMoveUp.UseVisualStyleBackColor = true;
            this.btnCursorMoveUp.Click += new System.EventHandler(this.btnCursorMoveUp_Click);
            // 
            // btnCursorOff
            // 
            this.btnCursorOff.Location = new System.Drawing.Point(162, 15);
            this.btnCursorOff.Name = "btnCursorOff";
            this.btnCursorOff.Size = new System.Drawing.Size(42, 23);
            this.btnCursorOff.TabIndex = 4;
            this.btnCursorOff.Text = "OFF";
            this.btnCursorOff.UseVisualStyleBackColor = true;
            this.btnCursorOff.Click += new System.EventHandler(this.btnCursorOff_Click);
            // 
            // btnCursorMoveRightMost
            // 
            this.btnCursorMoveRightMost.Location = new System.Drawing.Point(119, 87);
            this.btnCursorMoveRightMost.Name = "btnCursorMoveRightMost";
            this.btnCursorMoveRightMost.Size = new System.Drawing.Size(85, 23);
            this.btnCursorMoveRightMost.TabIndex = 3;
            this.btnCursorMoveRightMost.Text = "Right-Most";
            this.btnCursorMoveRightMost.UseVisualStyleBackColor = true;
            this.btnCursorMoveRightMost.Click += new System.EventHandler(this.btnCursorMoveRightMost_Click);
            // 
            // btnCursorMoveLeftMost
            // 
            this.btnCursorMoveLeftMost.Location = new System.Drawing.Point(119, 63);
            this.btnCursorMoveLeftMost.Name = "btnCursorMoveLeftMost";
            this.btnCursorMoveLeftMost.Size = new System.Drawing.Size(85, 23);
            this.btnCursorMoveLeftMost.TabIndex = 2;
            this.btnCursorMoveLeftMost.Text = "Left-Most";
            this.btnCursorMoveLeftMost.UseVisualStyleBackColor = true;
            this.btnCursorMoveLeftMost.Click += new System.EventHandler(this.btnCursorMoveLeftMost_Click);
            // 
            // btnCursorMoveHome
            // 
            this.btnCursorMoveHome.Location = new System.Drawing.Point(119, 39);
            this.btnCursorMoveHome.Name = "btnCursorMoveHome";
            this.btnCursorMoveHome.Size = new System.Drawing.Size(85, 23);
            this.btnCursorMoveHome.TabIndex = 1;
            this.btnCursorMoveHome.Text = "HOME";
            this.btnCursorMoveHome.UseVisualStyleBackColor = true;
            this.btnCursorMoveHome.Click += new System.EventHandler(this.btnCursorMoveHome_Click);
            // 
            // btnCursorOn
            // 
            this.btnCursorOn.Location = new System.Drawing.Point(118, 15);
            this.btnCursorOn.Name = "btnCursorOn";
            this.btnCursorOn.Size = new System.Drawing.Size(42, 23);
            this.btnCursorOn.TabIndex = 0;
            this.btnCursorOn.Text = "ON";
            this.btnCursorOn.UseVisualStyleBackColor = true;
            this.btnCursorOn.Click += new System.EventHandler(this.btnCursorOn_Click);
            // 
            // btnReadDeviceConfiguration
            // 
            this.btnReadDeviceConfiguration.Location = new System.Drawing.Point(19, 387);
            this.btnReadDeviceConfiguration.Name = "btnReadDeviceConfiguration";
            this.btnReadDeviceConfiguration.Size = new System.Drawing.Size(170, 23);
            this.btnReadDeviceConfiguration.TabIndex = 5;
            this.btnReadDeviceConfiguration.Text = "Read Configuration";
            this.btnReadDeviceConfiguration.UseVisualStyleBackColor = true;
            this.btnReadDeviceConfiguration.Click += new System.EventHandler(this.btnReadDeviceConfiguration_Click);
            // 
            // btnResetDefaultConfiguration
            // 
            this.btnResetDefaultConfiguration.Location = new System.Drawing.Point(232, 387);
            this.btnResetDefaultConfiguration.Name = "btnResetDefaultConfiguration";
            this.btnResetDefaultConfiguration.Size = new System.Drawing.Size(170, 23);
            this.btnResetDefaultConfiguration.TabIndex = 7;
            this.btnResetDefaultConfiguration.Text = "Reset Configuration";
            this.btnResetDefaultConfiguration.UseVisualStyleBackColor = true;
            this.btnResetDefaultConfiguration.Click += new System.EventHandler(this.btnResetDefaultConfiguration_Click);
            // 
            // btnExitApplication
            // 
            this.btnExitApplication.Location = new System.Drawing.Point(444, 387);
            this.btnExitApplication.Name = "btnExitApplication";
            this.btnExitApplication.Size = new System.Drawing.Size(170, 23);
            this.btnExitApplication.TabIndex = 8;
            this.btnExitApplication.Text = "Exit Application";
            this.btnExitApplication.UseVisualStyleBackColor = true;
            this.btnExitApplication.Click += new System.EventHandler(this.btnExitApplication_Click);
            // 
            // lblStatusBar
            // 
            this.lblStatusBar.AutoSize = true;
            this.lblStatusBar.Location = new System.Drawing.Point(11, 426);
            this.lblStatusBar.Name = "lblStatusBar";
            this.lblStatusBar.Size = new System.Drawing.Size(0, 12);
            this.lblStatusBar.TabIndex = 9;
            // 
            // tmrCheckComPorts
            // 
            this.tmrCheckComPorts.Interval = 500;
            this.tmrCheckComPorts.Tick += new System.EventHandler(this.tmrCheckComPorts_Tick);
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.FileName = "openFileDialog1";
            // 
            // tmrXModemSendNextPacket
            // 
            this.tmrXModemSendNextPacket.Interval = 20;
            this.tmrXModemSendNextPacket.Tick += new System.EventHandler(this.tmrXModemSendNextPacket_Tick);
            // 
            // tmrCheckFinalAnswered
            // 
            this.tmrCheckFinalAnswered.Tick += new System.EventHandler(this.tmrCheckFinalAnswered_Tick);
            // 
            // comboDeviceLanguageFont
            // 
            this.comboDeviceLanguageFont.FormattingEnabled = true;
            this.comboDeviceLanguageFont.Items.AddRange(new object[] {
            "English / Latin",
            "Tradtional Chinese",
            "Simplified Chinese",
            "Japanese Kanji"});
            this.comboDeviceLanguageFont.Location = new System.Drawing.Point(124, 60);
            this.comboDeviceLanguageFont.Name = "comboDeviceLanguageFont";
            this.comboDeviceLanguageFont.Size = new System.Drawing.Size(138, 20);
            this.comboDeviceLanguageFont.TabIndex = 7;
            // 
            // lblDeviceLanguageFont
            // 
            this.lblDeviceLanguageFont.AutoSize = true;
            this.lblDeviceLanguageFont.ForeColor = System.Drawing.Color.Purple;
            this.lblDeviceLanguageFont.Location = new System.Drawing.Point(7, 64);
            this.lblDeviceLanguageFont.Name = "lblDeviceLanguageFont";
            this.lblDeviceLanguageFont.Size = new System.Drawing.Size(110, 12);
            this.lblDeviceLanguageFont.TabIndex = 6;
            this.lblDeviceLanguageFont.Text = "Device Language Font";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(632, 446);
            this.Controls.Add(this.lblStatusBar);
            this.Controls.Add(this.btnExitApplication);
            this.Controls.Add(this.btnResetDefaultConfiguration);
            this.Controls.Add(this.btnReadDeviceConfiguration);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.picCaldanexLogo);
            this.Controls.Add(this.btnComPort);
            this.Controls.Add(this.comboBaudRate);
            this.Controls.Add(this.lblBaudRate);
            this.Controls.Add(this.cmbPortName);
            this.Controls.Add(this.lblComPort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Caldanex Graphics Display Tools for PD Series";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picCaldanexLogo)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabBasicSetting.ResumeLayout(false);
            this.panelBackgroundColor.ResumeLayout(false);
            this.panelBackgroundColor.PerformLayout();
            this.panelPDFontColor.ResumeLayout(false);
            this.panelPDFontColor.PerformLayout();
            this.panelPDAreaColor.ResumeLayout(false);
            this.panelPDAreaColor.PerformLayout();
            this.panelPDLineBackgroundColor.ResumeLayout(false);
            this.panelPDLineBackgroundColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericCurrentLineBackgroundNumber)).EndInit();
            this.panelPDLineFontColor.ResumeLayout(false);
            this.panelPDLineFontColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericCurrentLineFontNumber)).EndInit();
            this.panelPDAreaParams.ResumeLayout(false);
            this.panelPDAreaParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericLineCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCharCount)).EndInit();
            this.tabGraphicSetting.ResumeLayout(false);
            this.panelGraphicDefaultImageGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicturePreviewBox)).EndInit();
            this.panelGraphicImageGroup.ResumeLayout(false);
            this.panelGraphicAlbumGroup.ResumeLayout(false);
            this.tabAdvancedSetting.ResumeLayout(false);
            this.tabAdvancedSetting.PerformLayout();
            this.panelDownloadFirmwareGroup.ResumeLayout(false);
            this.panelDownloadFirmwareGroup.PerformLayout();
            this.panelScreenSaverGroup.ResumeLayout(false);
            this.panelScreenSaverGroup.PerformLayout();
            this.panelPictureDisplayGroup.ResumeLayout(false);
            this.panelPictureDisplayGroup.PerformLayout();
            this.panelCharacterCodeGroup.ResumeLayout(false);
            this.panelCharacterCodeGroup.PerformLayout();
            this.panelAdvancedGroup.ResumeLayout(false);
            this.panelAdvancedGroup.PerformLayout();
            this.tabDisplayControl.ResumeLayout(false);
            this.panelMovingSignControlGroup.ResumeLayout(false);
            this.panelMovingSignControlGroup.PerformLayout();
            this.panelDynamicTextControlGroup.ResumeLayout(false);
            this.panelDynamicTextControlGroup.PerformLayout();
            this.panelScreenControlGroup.ResumeLayout(false);
            this.panelCursorControlGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

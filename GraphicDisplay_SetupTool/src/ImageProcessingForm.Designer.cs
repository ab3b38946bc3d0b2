namespace GraphicDisplay_SetupTool
{
    partial class ImageProcessingForm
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
            this.ProcessingPreviewBox = new System.Windows.Forms.PictureBox();
            this.btnRotate90 = new System.Windows.Forms.Button();
            this.btnRotate180 = new System.Windows.Forms.Button();
            this.btnRotate270 = new System.Windows.Forms.Button();
            this.btnFlipX = new System.Windows.Forms.Button();
            this.btnFlipY = new System.Windows.Forms.Button();
            this.btnInvert = new System.Windows.Forms.Button();
            this.ImageProcessingProgressBar = new System.Windows.Forms.ProgressBar();
            this.btnGrayscale = new System.Windows.Forms.Button();
            this.btnOriginalImage = new System.Windows.Forms.Button();
            this.btnContrast = new System.Windows.Forms.Button();
            this.btnBrightness = new System.Windows.Forms.Button();
            this.btnColorFilter = new System.Windows.Forms.Button();
            this.btnGamma = new System.Windows.Forms.Button();
            this.tbxCropStartX = new System.Windows.Forms.TextBox();
            this.tbxCropStartY = new System.Windows.Forms.TextBox();
            this.tbxCropWidth = new System.Windows.Forms.TextBox();
            this.tbxCropHeight = new System.Windows.Forms.TextBox();
            this.lblCropStartX = new System.Windows.Forms.Label();
            this.lblCropStartY = new System.Windows.Forms.Label();
            this.lblCropWidth = new System.Windows.Forms.Label();
            this.lblCropHeight = new System.Windows.Forms.Label();
            this.btnCropArea = new System.Windows.Forms.Button();
            this.btnCropMoveLeft = new System.Windows.Forms.Button();
            this.btnCropMoveRight = new System.Windows.Forms.Button();
            this.btnCropMoveUp = new System.Windows.Forms.Button();
            this.btnCropMoveDown = new System.Windows.Forms.Button();
            this.btnCropMoveCenter = new System.Windows.Forms.Button();
            this.tbxCropMoveStep = new System.Windows.Forms.TextBox();
            this.lblCropMoveStep = new System.Windows.Forms.Label();
            this.btnRemoveCropArea = new System.Windows.Forms.Button();
            this.btnInsertText = new System.Windows.Forms.Button();
            this.lblImageInformation = new System.Windows.Forms.Label();
            this.hScrollPreviewZoom = new System.Windows.Forms.HScrollBar();
            this.btnImageZoomOut = new System.Windows.Forms.Button();
            this.btnImageZoomIn = new System.Windows.Forms.Button();
            this.vScrollPreviewZoom = new System.Windows.Forms.VScrollBar();
            this.btnCutCropAsNewImage = new System.Windows.Forms.Button();
            this.btnZoomCenter = new System.Windows.Forms.Button();
            this.btnRedo = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnResizeImage = new System.Windows.Forms.Button();
            this.btnSepiaTone = new System.Windows.Forms.Button();
            this.btnAbortEditing = new System.Windows.Forms.Button();
            this.btnSaveEditing = new System.Windows.Forms.Button();
            this.chkWithinCropAreaOnly = new System.Windows.Forms.CheckBox();
            this.CropAreaGroupBox = new System.Windows.Forms.GroupBox();
            this.btnInsert2DBarcode = new System.Windows.Forms.Button();
            this.btnInsert1DBarcode = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ProcessingPreviewBox)).BeginInit();
            this.CropAreaGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProcessingPreviewBox
            // 
            this.ProcessingPreviewBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ProcessingPreviewBox.Location = new System.Drawing.Point(10, 26);
            this.ProcessingPreviewBox.Name = "ProcessingPreviewBox";
            this.ProcessingPreviewBox.Size = new System.Drawing.Size(360, 360);
            this.ProcessingPreviewBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ProcessingPreviewBox.TabIndex = 0;
            this.ProcessingPreviewBox.TabStop = false;
            this.ProcessingPreviewBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ProcessingPreviewBox_MouseMove);
            this.ProcessingPreviewBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ProcessingPreviewBox_MouseDown);
            this.ProcessingPreviewBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ProcessingPreviewBox_MouseUp);
            // 
            // btnRotate90
            // 
            this.btnRotate90.Location = new System.Drawing.Point(395, 355);
            this.btnRotate90.Name = "btnRotate90";
            this.btnRotate90.Size = new System.Drawing.Size(74, 23);
            this.btnRotate90.TabIndex = 1;
            this.btnRotate90.Text = "Rotate 90";
            this.btnRotate90.UseVisualStyleBackColor = true;
            this.btnRotate90.Click += new System.EventHandler(this.btnRotate90_Click);
            // 
            // btnRotate180
            // 
            this.btnRotate180.Location = new System.Drawing.Point(473, 355);
            this.btnRotate180.Name = "btnRotate180";
            this.btnRotate180.Size = new System.Drawing.Size(74, 23);
            this.btnRotate180.TabIndex = 2;
            this.btnRotate180.Text = "Rotate 180";
            this.btnRotate180.UseVisualStyleBackColor = true;
            this.btnRotate180.Click += new System.EventHandler(this.btnRotate180_Click);
            // 
            // btnRotate270
            // 
            this.btnRotate270.Location = new System.Drawing.Point(551, 355);
            this.btnRotate270.Name = "btnRotate270";
            this.btnRotate270.Size = new System.Drawing.Size(74, 23);
            this.btnRotate270.TabIndex = 3;
            this.btnRotate270.Text = "Rotate 270";
            this.btnRotate270.UseVisualStyleBackColor = true;
            this.btnRotate270.Click += new System.EventHandler(this.btnRotate270_Click);
            // 
            // btnFlipX
            // 
            this.btnFlipX.Location = new System.Drawing.Point(526, 328);
            this.btnFlipX.Name = "btnFlipX";
            this.btnFlipX.Size = new System.Drawing.Size(48, 23);
            this.btnFlipX.TabIndex = 4;
            this.btnFlipX.Text = "Flip X";
            this.btnFlipX.UseVisualStyleBackColor = true;
            this.btnFlipX.Click += new System.EventHandler(this.btnFlipX_Click);
            // 
            // btnFlipY
            // 
            this.btnFlipY.Location = new System.Drawing.Point(577, 328);
            this.btnFlipY.Name = "btnFlipY";
            this.btnFlipY.Size = new System.Drawing.Size(48, 23);
            this.btnFlipY.TabIndex = 5;
            this.btnFlipY.Text = "Flip Y";
            this.btnFlipY.UseVisualStyleBackColor = true;
            this.btnFlipY.Click += new System.EventHandler(this.btnFlipY_Click);
            // 
            // btnInvert
            // 
            this.btnInvert.Location = new System.Drawing.Point(395, 220);
            this.btnInvert.Name = "btnInvert";
            this.btnInvert.Size = new System.Drawing.Size(74, 23);
            this.btnInvert.TabIndex = 6;
            this.btnInvert.Text = "Invert";
            this.btnInvert.UseVisualStyleBackColor = true;
            this.btnInvert.Click += new System.EventHandler(this.btnInvert_Click);
            // 
            // ImageProcessingProgressBar
            // 
            this.ImageProcessingProgressBar.Location = new System.Drawing.Point(10, 415);
            this.ImageProcessingProgressBar.Name = "ImageProcessingProgressBar";
            this.ImageProcessingProgressBar.Size = new System.Drawing.Size(379, 23);
            this.ImageProcessingProgressBar.TabIndex = 7;
            // 
            // btnGrayscale
            // 
            this.btnGrayscale.Location = new System.Drawing.Point(473, 220);
            this.btnGrayscale.Name = "btnGrayscale";
            this.btnGrayscale.Size = new System.Drawing.Size(74, 23);
            this.btnGrayscale.TabIndex = 8;
            this.btnGrayscale.Text = "Grayscale";
            this.btnGrayscale.UseVisualStyleBackColor = true;
            this.btnGrayscale.Click += new System.EventHandler(this.btnGrayscale_Click);
            // 
            // btnOriginalImage
            // 
            this.btnOriginalImage.Location = new System.Drawing.Point(395, 382);
            this.btnOriginalImage.Name = "btnOriginalImage";
            this.btnOriginalImage.Size = new System.Drawing.Size(94, 23);
            this.btnOriginalImage.TabIndex = 9;
            this.btnOriginalImage.Text = "Original Image";
            this.btnOriginalImage.UseVisualStyleBackColor = true;
            this.btnOriginalImage.Click += new System.EventHandler(this.btnOriginalImage_Click);
            // 
            // btnContrast
            // 
            this.btnContrast.Location = new System.Drawing.Point(473, 247);
            this.btnContrast.Name = "btnContrast";
            this.btnContrast.Size = new System.Drawing.Size(74, 23);
            this.btnContrast.TabIndex = 12;
            this.btnContrast.Text = "Contrast";
            this.btnContrast.UseVisualStyleBackColor = true;
            this.btnContrast.Click += new System.EventHandler(this.btnContrast_Click);
            // 
            // btnBrightness
            // 
            this.btnBrightness.Location = new System.Drawing.Point(551, 247);
            this.btnBrightness.Name = "btnBrightness";
            this.btnBrightness.Size = new System.Drawing.Size(74, 23);
            this.btnBrightness.TabIndex = 13;
            this.btnBrightness.Text = "Brightness";
            this.btnBrightness.UseVisualStyleBackColor = true;
            this.btnBrightness.Click += new System.EventHandler(this.btnBrightness_Click);
            // 
            // btnColorFilter
            // 
            this.btnColorFilter.Location = new System.Drawing.Point(551, 274);
            this.btnColorFilter.Name = "btnColorFilter";
            this.btnColorFilter.Size = new System.Drawing.Size(74, 23);
            this.btnColorFilter.TabIndex = 14;
            this.btnColorFilter.Text = "Color Filter";
            this.btnColorFilter.UseVisualStyleBackColor = true;
            this.btnColorFilter.Click += new System.EventHandler(this.btnColorFilter_Click);
            // 
            // btnGamma
            // 
            this.btnGamma.Location = new System.Drawing.Point(395, 247);
            this.btnGamma.Name = "btnGamma";
            this.btnGamma.Size = new System.Drawing.Size(74, 23);
            this.btnGamma.TabIndex = 15;
            this.btnGamma.Text = "Gamma";
            this.btnGamma.UseVisualStyleBackColor = true;
            this.btnGamma.Click += new System.EventHandler(this.btnGamma_Click);
            // 
            // tbxCropStartX
            // 
            this.tbxCropStartX.Location = new System.Drawing.Point(8, 32);
            this.tbxCropStartX.Name = "tbxCropStartX";
            this.tbxCropStartX.Size = new System.Drawing.Size(48, 22);
            this.tbxCropStartX.TabIndex = 16;
            this.tbxCropStartX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbxCropStartY
            // 
            this.tbxCropStartY.Location = new System.Drawing.Point(63, 32);
            this.tbxCropStartY.Name = "tbxCropStartY";
            this.tbxCropStartY.Size = new System.Drawing.Size(48, 22);
            this.tbxCropStartY.TabIndex = 17;
            this.tbxCropStartY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbxCropWidth
            // 
            this.tbxCropWidth.Location = new System.Drawing.Point(118, 32);
            this.tbxCropWidth.Name = "tbxCropWidth";
            this.tbxCropWidth.Size = new System.Drawing.Size(48, 22);
            this.tbxCropWidth.TabIndex = 18;
            this.tbxCropWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbxCropHeight
            // 
            this.tbxCropHeight.Location = new System.Drawing.Point(173, 32);
            this.tbxCropHeight.Name = "tbxCropHeight";
            this.tbxCropHeight.Size = new System.Drawing.Size(48, 22);
            this.tbxCropHeight.TabIndex = 19;
            this.tbxCropHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCropStartX
            // 
            this.lblCropStartX.AutoSize = true;
            this.lblCropStartX.Location = new System.Drawing.Point(8, 18);
            this.lblCropStartX.Name = "lblCropStartX";
            this.lblCropStartX.Size = new System.Drawing.Size(40, 12);
            this.lblCropStartX.TabIndex = 20;
            this.lblCropStartX.Text = "Start X:";
            // 
            // lblCropStartY
            // 
            this.lblCropStartY.AutoSize = true;
            this.lblCropStartY.Location = new System.Drawing.Point(63, 18);
            this.lblCropStartY.Name = "lblCropStartY";
            this.lblCropStartY.Size = new System.Drawing.Size(40, 12);
            this.lblCropStartY.TabIndex = 21;
            this.lblCropStartY.Text = "Start Y:";
            // 
            // lblCropWidth
            // 
            this.lblCropWidth.AutoSize = true;
            this.lblCropWidth.Location = new System.Drawing.Point(118, 18);
            this.lblCropWidth.Name = "lblCropWidth";
            this.lblCropWidth.Size = new System.Drawing.Size(37, 12);
            this.lblCropWidth.TabIndex = 22;
            this.lblCropWidth.Text = "Width:";
            // 
            // lblCropHeight
            // 
            this.lblCropHeight.AutoSize = true;
            this.lblCropHeight.Location = new System.Drawing.Point(173, 18);
            this.lblCropHeight.Name = "lblCropHeight";
            this.lblCropHeight.Size = new System.Drawing.Size(39, 12);
            this.lblCropHeight.TabIndex = 23;
            this.lblCropHeight.Text = "Height:";
            // 
            // btnCropArea
            // 
            this.btnCropArea.Location = new System.Drawing.Point(8, 58);
            this.btnCropArea.Name = "btnCropArea";
            this.btnCropArea.Size = new System.Drawing.Size(75, 23);
            this.btnCropArea.TabIndex = 24;
            this.btnCropArea.Text = "Set Cropping";
            this.btnCropArea.UseVisualStyleBackColor = true;
            this.btnCropArea.Click += new System.EventHandler(this.btnCropArea_Click);
            // 
            // btnCropMoveLeft
            // 
            this.btnCropMoveLeft.Location = new System.Drawing.Point(6, 111);
            this.btnCropMoveLeft.Name = "btnCropMoveLeft";
            this.btnCropMoveLeft.Size = new System.Drawing.Size(42, 23);
            this.btnCropMoveLeft.TabIndex = 25;
            this.btnCropMoveLeft.Text = "Left";
            this.btnCropMoveLeft.UseVisualStyleBackColor = true;
            this.btnCropMoveLeft.Click += new System.EventHandler(this.btnCropMoveLeft_Click);
            // 
            // btnCropMoveRight
            // 
            this.btnCropMoveRight.Location = new System.Drawing.Point(97, 111);
            this.btnCropMoveRight.Name = "btnCropMoveRight";
            this.btnCropMoveRight.Size = new System.Drawing.Size(44, 23);
            this.btnCropMoveRight.TabIndex = 26;
            this.btnCropMoveRight.Text = "Right";
            this.btnCropMoveRight.UseVisualStyleBackColor = true;
            this.btnCropMoveRight.Click += new System.EventHandler(this.btnCropMoveRight_Click);
            // 
            // btnCropMoveUp
            // 
            this.btnCropMoveUp.Location = new System.Drawing.Point(50, 85);
            this.btnCropMoveUp.Name = "btnCropMoveUp";
            this.btnCropMoveUp.Size = new System.Drawing.Size(45, 23);
            this.btnCropMoveUp.TabIndex = 27;
            this.btnCropMoveUp.Text = "Up";
            this.btnCropMoveUp.UseVisualStyleBackColor = true;
            this.btnCropMoveUp.Click += new System.EventHandler(this.btnCropMoveUp_Click);
            // 
            // btnCropMoveDown
            // 
            this.btnCropMoveDown.Location = new System.Drawing.Point(50, 137);
            this.btnCropMoveDown.Name = "btnCropMoveDown";
            this.btnCropMoveDown.Size = new System.Drawing.Size(45, 23);
            this.btnCropMoveDown.TabIndex = 28;
            this.btnCropMoveDown.Text = "Down";
            this.btnCropMoveDown.UseVisualStyleBackColor = true;
            this.btnCropMoveDown.Click += new System.EventHandler(this.btnCropMoveDown_Click);
            // 
            // btnCropMoveCenter
            // 
            this.btnCropMoveCenter.Location = new System.Drawing.Point(50, 111);
            this.btnCropMoveCenter.Name = "btnCropMoveCenter";
            this.btnCropMoveCenter.Size = new System.Drawing.Size(45, 23);
            this.btnCropMoveCenter.TabIndex = 29;
            this.btnCropMoveCenter.Text = "Center";
            this.btnCropMoveCenter.UseVisualStyleBackColor = true;
            this.btnCropMoveCenter.Click += new System.EventHandler(this.btnCropMoveCenter_Click);
            // 
            // tbxCropMoveStep
            // 
            this.tbxCropMoveStep.Location = new System.Drawing.Point(173, 60);
            this.tbxCropMoveStep.Name = "tbxCropMoveStep";
            this.tbxCropMoveStep.Size = new System.Drawing.Size(48, 22);
            this.tbxCropMoveStep.TabIndex = 30;
            this.tbxCropMoveStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCropMoveStep
            // 
            this.lblCropMoveStep.AutoSize = true;
            this.lblCropMoveStep.Location = new System.Drawing.Point(173, 84);
            this.lblCropMoveStep.Name = "lblCropMoveStep";
            this.lblCropMoveStep.Size = new System.Drawing.Size(52, 12);
            this.lblCropMoveStep.TabIndex = 31;
            this.lblCropMoveStep.Text = "MoveStep";
            // 
            // btnRemoveCropArea
            // 
            this.btnRemoveCropArea.Location = new System.Drawing.Point(87, 58);
            this.btnRemoveCropArea.Name = "btnRemoveCropArea";
            this.btnRemoveCropArea.Size = new System.Drawing.Size(79, 23);
            this.btnRemoveCropArea.TabIndex = 32;
            this.btnRemoveCropArea.Text = "Remove Crop";
            this.btnRemoveCropArea.UseVisualStyleBackColor = true;
            this.btnRemoveCropArea.Click += new System.EventHandler(this.btnRemoveCropArea_Click);
            // 
            // btnInsertText
            // 
            this.btnInsertText.Location = new System.Drawing.Point(395, 274);
            this.btnInsertText.Name = "btnInsertText";
            this.btnInsertText.Size = new System.Drawing.Size(74, 23);
            this.btnInsertText.TabIndex = 33;
            this.btnInsertText.Text = "Insert Text";
            this.btnInsertText.UseVisualStyleBackColor = true;
            this.btnInsertText.Click += new System.EventHandler(this.btnInsertText_Click);
            // 
            // lblImageInformation
            // 
            this.lblImageInformation.AutoSize = true;
            this.lblImageInformation.Location = new System.Drawing.Point(9, 9);
            this.lblImageInformation.Name = "lblImageInformation";
            this.lblImageInformation.Size = new System.Drawing.Size(33, 12);
            this.lblImageInformation.TabIndex = 34;
            this.lblImageInformation.Text = "label1";
            // 
            // hScrollPreviewZoom
            // 
            this.hScrollPreviewZoom.LargeChange = 1;
            this.hScrollPreviewZoom.Location = new System.Drawing.Point(10, 388);
            this.hScrollPreviewZoom.Name = "hScrollPreviewZoom";
            this.hScrollPreviewZoom.Size = new System.Drawing.Size(360, 17);
            this.hScrollPreviewZoom.TabIndex = 35;
            this.hScrollPreviewZoom.MouseCaptureChanged += new System.EventHandler(this.hScrollPreviewZoom_MouseCaptureChanged);
            // 
            // btnImageZoomOut
            // 
            this.btnImageZoomOut.Location = new System.Drawing.Point(395, 328);
            this.btnImageZoomOut.Name = "btnImageZoomOut";
            this.btnImageZoomOut.Size = new System.Drawing.Size(62, 23);
            this.btnImageZoomOut.TabIndex = 36;
            this.btnImageZoomOut.Text = "Zoom Out";
            this.btnImageZoomOut.UseVisualStyleBackColor = true;
            this.btnImageZoomOut.Click += new System.EventHandler(this.btnImageZoomOut_Click);
            // 
            // btnImageZoomIn
            // 
            this.btnImageZoomIn.Location = new System.Drawing.Point(460, 328);
            this.btnImageZoomIn.Name = "btnImageZoomIn";
            this.btnImageZoomIn.Size = new System.Drawing.Size(62, 23);
            this.btnImageZoomIn.TabIndex = 37;
            this.btnImageZoomIn.Text = "Zoom In";
            this.btnImageZoomIn.UseVisualStyleBackColor = true;
            this.btnImageZoomIn.Click += new System.EventHandler(this.btnImageZoomIn_Click);
            // 
            // vScrollPreviewZoom
            // 
            this.vScrollPreviewZoom.LargeChange = 1;
            this.vScrollPreviewZoom.Location = new System.Drawing.Point(372, 26);
            this.vScrollPreviewZoom.Name = "vScrollPreviewZoom";
            this.vScrollPreviewZoom.Size = new System.Drawing.Size(17, 360);
            this.vScrollPreviewZoom.TabIndex = 38;
            this.vScrollPreviewZoom.MouseCaptureChanged += new System.EventHandler(this.vScrollPreviewZoom_MouseCaptureChanged);
            // 
            // btnCutCropAsNewImage
            // 
            this.btnCutCropAsNewImage.Location = new System.Drawing.Point(97, 137);
            this.btnCutCropAsNewImage.Name = "btnCutCropAsNewImage";
            this.btnCutCropAsNewImage.Size = new System.Drawing.Size(126, 23);
            this.btnCutCropAsNewImage.TabIndex = 39;
            this.btnCutCropAsNewImage.Text = "Cut Crop as New Image";
            this.btnCutCropAsNewImage.UseVisualStyleBackColor = true;
            this.btnCutCropAsNewImage.Click += new System.EventHandler(this.btnCutCropAsNewImage_Click);
            // 
            // btnZoomCenter
            // 
            this.btnZoomCenter.Location = new System.Drawing.Point(370, 386);
            this.btnZoomCenter.Name = "btnZoomCenter";
            this.btnZoomCenter.Size = new System.Drawing.Size(20, 20);
            this.btnZoomCenter.TabIndex = 40;
            this.btnZoomCenter.UseVisualStyleBackColor = true;
            this.btnZoomCenter.Click += new System.EventHandler(this.btnZoomCenter_Click);
            // 
            // btnRedo
            // 
            this.btnRedo.Location = new System.Drawing.Point(561, 382);
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Size = new System.Drawing.Size(64, 23);
            this.btnRedo.TabIndex = 42;
            this.btnRedo.Text = "Redo";
            this.btnRedo.UseVisualStyleBackColor = true;
            this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Location = new System.Drawing.Point(493, 382);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(64, 23);
            this.btnUndo.TabIndex = 41;
            this.btnUndo.Text = "Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnResizeImage
            // 
            this.btnResizeImage.Location = new System.Drawing.Point(473, 274);
            this.btnResizeImage.Name = "btnResizeImage";
            this.btnResizeImage.Size = new System.Drawing.Size(74, 23);
            this.btnResizeImage.TabIndex = 43;
            this.btnResizeImage.Text = "Resize";
            this.btnResizeImage.UseVisualStyleBackColor = true;
            this.btnResizeImage.Click += new System.EventHandler(this.btnResizeImage_Click);
            // 
            // btnSepiaTone
            // 
            this.btnSepiaTone.Location = new System.Drawing.Point(551, 220);
            this.btnSepiaTone.Name = "btnSepiaTone";
            this.btnSepiaTone.Size = new System.Drawing.Size(74, 23);
            this.btnSepiaTone.TabIndex = 44;
            this.btnSepiaTone.Text = "SepiaTone";
            this.btnSepiaTone.UseVisualStyleBackColor = true;
            this.btnSepiaTone.Click += new System.EventHandler(this.btnSepiaTone_Click);
            // 
            // btnAbortEditing
            // 
            this.btnAbortEditing.Location = new System.Drawing.Point(395, 415);
            this.btnAbortEditing.Name = "btnAbortEditing";
            this.btnAbortEditing.Size = new System.Drawing.Size(94, 23);
            this.btnAbortEditing.TabIndex = 45;
            this.btnAbortEditing.Text = "Abort Editing";
            this.btnAbortEditing.UseVisualStyleBackColor = true;
            this.btnAbortEditing.Click += new System.EventHandler(this.btnAbortEditing_Click);
            // 
            // btnSaveEditing
            // 
            this.btnSaveEditing.Location = new System.Drawing.Point(493, 415);
            this.btnSaveEditing.Name = "btnSaveEditing";
            this.btnSaveEditing.Size = new System.Drawing.Size(132, 23);
            this.btnSaveEditing.TabIndex = 46;
            this.btnSaveEditing.Text = "Save Editing && Close";
            this.btnSaveEditing.UseVisualStyleBackColor = true;
            this.btnSaveEditing.Click += new System.EventHandler(this.btnSaveEditing_Click);
            // 
            // chkWithinCropAreaOnly
            // 
            this.chkWithinCropAreaOnly.AutoSize = true;
            this.chkWithinCropAreaOnly.Location = new System.Drawing.Point(6, 162);
            this.chkWithinCropAreaOnly.Name = "chkWithinCropAreaOnly";
            this.chkWithinCropAreaOnly.Size = new System.Drawing.Size(221, 16);
            this.chkWithinCropAreaOnly.TabIndex = 47;
            this.chkWithinCropAreaOnly.Text = "Image Processing Within Crop Area Only.";
            this.chkWithinCropAreaOnly.UseVisualStyleBackColor = true;
            this.chkWithinCropAreaOnly.CheckedChanged += new System.EventHandler(this.chkWithinCropAreaOnly_CheckedChanged);
            // 
            // CropAreaGroupBox
            // 
            this.CropAreaGroupBox.Controls.Add(this.lblCropStartX);
            this.CropAreaGroupBox.Controls.Add(this.chkWithinCropAreaOnly);
            this.CropAreaGroupBox.Controls.Add(this.tbxCropStartX);
            this.CropAreaGroupBox.Controls.Add(this.tbxCropStartY);
            this.CropAreaGroupBox.Controls.Add(this.tbxCropWidth);
            this.CropAreaGroupBox.Controls.Add(this.tbxCropHeight);
            this.CropAreaGroupBox.Controls.Add(this.lblCropStartY);
            this.CropAreaGroupBox.Controls.Add(this.lblCropWidth);
            this.CropAreaGroupBox.Controls.Add(this.lblCropHeight);
            this.CropAreaGroupBox.Controls.Add(this.btnCropArea);
            this.CropAreaGroupBox.Controls.Add(this.btnCutCropAsNewImage);
            this.CropAreaGroupBox.Controls.Add(this.tbxCropMoveStep);
            this.CropAreaGroupBox.Controls.Add(this.lblCropMoveStep);
            this.CropAreaGroupBox.Controls.Add(this.btnRemoveCropArea);
            this.CropAreaGroupBox.Controls.Add(this.btnCropMoveUp);
            this.CropAreaGroupBox.Controls.Add(this.btnCropMoveLeft);
            this.CropAreaGroupBox.Controls.Add(this.btnCropMoveRight);
            this.CropAreaGroupBox.Controls.Add(this.btnCropMoveDown);
            this.CropAreaGroupBox.Controls.Add(this.btnCropMoveCenter);
            this.CropAreaGroupBox.Location = new System.Drawing.Point(395, 9);
            this.CropAreaGroupBox.Name = "CropAreaGroupBox";
            this.CropAreaGroupBox.Size = new System.Drawing.Size(230, 184);
            this.CropAreaGroupBox.TabIndex = 48;
            this.CropAreaGroupBox.TabStop = false;
            this.CropAreaGroupBox.Text = "Crop Area Setting Group";
            // 
            // btnInsert2DBarcode
            // 
            this.btnInsert2DBarcode.Location = new System.Drawing.Point(395, 301);
            this.btnInsert2DBarcode.Name = "btnInsert2DBarcode";
            this.btnInsert2DBarcode.Size = new System.Drawing.Size(113, 23);
            this.btnInsert2DBarcode.TabIndex = 49;
            this.btnInsert2DBarcode.Text = "Insert 2D Barcode";
            this.btnInsert2DBarcode.UseVisualStyleBackColor = true;
            this.btnInsert2DBarcode.Click += new System.EventHandler(this.btnInsert2DBarcode_Click);
            // 
            // btnInsert1DBarcode
            // 
            this.btnInsert1DBarcode.Location = new System.Drawing.Point(512, 301);
            this.btnInsert1DBarcode.Name = "btnInsert1DBarcode";
            this.btnInsert1DBarcode.Size = new System.Drawing.Size(113, 23);
            this.btnInsert1DBarcode.TabIndex = 50;
            this.btnInsert1DBarcode.Text = "Insert 1D Barcode";
            this.btnInsert1DBarcode.UseVisualStyleBackColor = true;
            this.btnInsert1DBarcode.Click += new System.EventHandler(this.btnInsert1DBarcode_Click);
            // 
            // ImageProcessingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 448);
            this.ControlBox = false;
            this.Controls.Add(this.btnInsert1DBarcode);
            this.Controls.Add(this.btnInsert2DBarcode);
            this.Controls.Add(this.CropAreaGroupBox);
            this.Controls.Add(this.btnSaveEditing);
            this.Controls.Add(this.btnAbortEditing);
            this.Controls.Add(this.btnSepiaTone);
            this.Controls.Add(this.btnResizeImage);
            this.Controls.Add(this.btnRedo);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnZoomCenter);
            this.Controls.Add(this.vScrollPreviewZoom);
            this.Controls.Add(this.btnImageZoomIn);
            this.Controls.Add(this.btnImageZoomOut);
            this.Controls.Add(this.hScrollPreviewZoom);
            this.Controls.Add(this.lblImageInformation);
            this.Controls.Add(this.btnInsertText);
            this.Controls.Add(this.btnGamma);
            this.Controls.Add(this.btnColorFilter);
            this.Controls.Add(this.btnBrightness);
            this.Controls.Add(this.btnContrast);
            this.Controls.Add(this.btnOriginalImage);
            this.Controls.Add(this.btnGrayscale);
            this.Controls.Add(this.ImageProcessingProgressBar);
            this.Controls.Add(this.btnInvert);
            this.Controls.Add(this.btnFlipY);
            this.Controls.Add(this.btnFlipX);
            this.Controls.Add(this.btnRotate270);
            this.Controls.Add(this.btnRotate180);
            this.Controls.Add(this.btnRotate90);
            this.Controls.Add(this.ProcessingPreviewBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ImageProcessingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Image Processing Form";
            ((System.ComponentModel.ISupportInitialize)(this.ProcessingPreviewBox)).EndInit();
            this.CropAreaGroupBox.ResumeLayout(false);
            this.CropAreaGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox ProcessingPreviewBox;
        private System.Windows.Forms.Button btnRotate90;
        private System.Windows.Forms.Button btnRotate180;
        private System.Windows.Forms.Button btnRotate270;
        private System.Windows.Forms.Button btnFlipX;
        private System.Windows.Forms.Button btnFlipY;
        private System.Windows.Forms.Button btnInvert;
        private System.Windows.Forms.ProgressBar ImageProcessingProgressBar;
        private System.Windows.Forms.Button btnGrayscale;
        private System.Windows.Forms.Button btnOriginalImage;
        private System.Windows.Forms.Button btnContrast;
        private System.Windows.Forms.Button btnBrightness;
        private System.Windows.Forms.Button btnColorFilter;
        private System.Windows.Forms.Button btnGamma;
        private System.Windows.Forms.TextBox tbxCropStartX;
        private System.Windows.Forms.TextBox tbxCropStartY;
        private System.Windows.Forms.TextBox tbxCropWidth;
        private System.Windows.Forms.TextBox tbxCropHeight;
        private System.Windows.Forms.Label lblCropStartX;
        private System.Windows.Forms.Label lblCropStartY;
        private System.Windows.Forms.Label lblCropWidth;
        private System.Windows.Forms.Label lblCropHeight;
        private System.Windows.Forms.Button btnCropArea;
        private System.Windows.Forms.Button btnCropMoveLeft;
        private System.Windows.Forms.Button btnCropMoveRight;
        private System.Windows.Forms.Button btnCropMoveUp;
        private System.Windows.Forms.Button btnCropMoveDown;
        private System.Windows.Forms.Button btnCropMoveCenter;
        private System.Windows.Forms.TextBox tbxCropMoveStep;
        private System.Windows.Forms.Label lblCropMoveStep;
        private System.Windows.Forms.Button btnRemoveCropArea;
        private System.Windows.Forms.Button btnInsertText;
        private System.Windows.Forms.Label lblImageInformation;
        private System.Windows.Forms.HScrollBar hScrollPreviewZoom;
        private System.Windows.Forms.Button btnImageZoomOut;
        private System.Windows.Forms.Button btnImageZoomIn;
        private System.Windows.Forms.VScrollBar vScrollPreviewZoom;
        private System.Windows.Forms.Button btnCutCropAsNewImage;
        private System.Windows.Forms.Button btnZoomCenter;
        private System.Windows.Forms.Button btnRedo;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.Button btnResizeImage;
        private System.Windows.Forms.Button btnSepiaTone;
        private System.Windows.Forms.Button btnAbortEditing;
        private System.Windows.Forms.Button btnSaveEditing;
        private System.Windows.Forms.CheckBox chkWithinCropAreaOnly;
        private System.Windows.Forms.GroupBox CropAreaGroupBox;
        private System.Windows.Forms.Button btnInsert2DBarcode;
        private System.Windows.Forms.Button btnInsert1DBarcode;
    }
}

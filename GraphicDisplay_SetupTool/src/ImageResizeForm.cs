/*
 * Collects a new width and height for an image, checks them and reports the choice through
 * DialogResult and two read-back properties. The caller stores a reference with InitialForm, seeds
 * the boxes with ResetDialog, then shows the form. When the ratio box is checked, leaving either
 * text box recomputes the other from the original proportions. Apply hides the form with OK only
 * when both boxes hold positive integers, so NewImageWidth and NewImageHeight can be read
 * afterwards. Cancel hides it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace GraphicDisplay_SetupTool
{
    public class ImageResizeForm : System.Windows.Forms.Form
    {
        private ImageProcessingForm CallerObject;

        /// <summary>
        /// Dimensions passed to ResetDialog. The Leave handlers divide by their ratio, so these
        /// must be set before the user edits either box.
        /// </summary>
        private int OriginalImageWidth;
        private int OriginalImageHeight;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblNewImageWidth;
        private System.Windows.Forms.TextBox tbxNewImageWidth;
        private System.Windows.Forms.CheckBox chkFixedOriginalRatio;
        private System.Windows.Forms.TextBox tbxNewImageHeight;
        private System.Windows.Forms.Label lblNewImageHeight;
            
        /// <summary>
        /// 필요한 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ImageResizeForm()
        {
            InitializeComponent();
        }

        internal void InitialForm(object MyObject)
        {
            CallerObject = (ImageProcessingForm)MyObject;
        }

        /// <summary>
        /// Also re-checks the ratio box on every call, so each use of the dialog starts locked to
        /// the original proportions.
        /// </summary>
        internal void ResetDialog(int Width, int Height)
        {
            OriginalImageWidth = Width;
            OriginalImageHeight = Height;
            tbxNewImageWidth.Text = Width.ToString();
            tbxNewImageHeight.Text = Height.ToString();
            chkFixedOriginalRatio.Checked = true;
        }

       private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                int Width = int.Parse(tbxNewImageWidth.Text);
                int Height = int.Parse(tbxNewImageHeight.Text);
                // The parsed values serve only as a check. A non-numeric, overflowing, zero or
                // negative entry leaves the dialog open with no message.
                if ((Width <= 0) || (Height <= 0)) return;
            }
            catch (Exception) { return; }

            this.Hide();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.DialogResult = DialogResult.Cancel;
        }

        private void tbxNewImageWidth_Leave(object sender, EventArgs e)
        {
            if (chkFixedOriginalRatio.Checked)
            {
                try
                {
                    int Width = int.Parse(tbxNewImageWidth.Text);
                    // Truncates toward zero: with an 800x600 original, a width of 401 gives 401 /
                    // 1.3333 = 300.75, shown as 300. Text that fails to parse leaves the height
                    // box unchanged.
                    int Height = (int)(Width / ((float)OriginalImageWidth / (float)OriginalImageHeight));
                    tbxNewImageHeight.Text = Height.ToString();
                }
                catch (Exception) { }
            }
        }

        private void tbxNewImageHeight_Leave(object sender, EventArgs e)
        {
            if (chkFixedOriginalRatio.Checked)
            {
                try
                {
                    int Height = int.Parse(tbxNewImageHeight.Text);
                    // Mirrors the width handler: with an 800x600 original, a height of 300 gives
                    // 300 / 0.75 = 400.
                    int Width = (int)(Height / ((float)OriginalImageHeight / (float)OriginalImageWidth));
                    tbxNewImageWidth.Text = Width.ToString();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// int.Parse throws on text that is not a whole number, so read this only after the dialog
        /// returned OK.
        /// </summary>
        internal int NewImageWidth
        {
            get
            {
                return int.Parse(tbxNewImageWidth.Text);
            }
        }

        internal int NewImageHeight
        {
            get
            {
                return int.Parse(tbxNewImageHeight.Text);
            }
        }

        /// <summary>
        /// 사용하고 있는 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblNewImageWidth = new System.Windows.Forms.Label();
            this.tbxNewImageWidth = new System.Windows.Forms.TextBox();
            this.chkFixedOriginalRatio = new System.Windows.Forms.CheckBox();
            this.tbxNewImageHeight = new System.Windows.Forms.TextBox();
            this.lblNewImageHeight = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(105, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(50, 23);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(49, 90);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(50, 23);
            this.btnApply.TabIndex = 26;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblNewImageWidth
            // 
            this.lblNewImageWidth.AutoSize = true;
            this.lblNewImageWidth.Location = new System.Drawing.Point(13, 36);
            this.lblNewImageWidth.Name = "lblNewImageWidth";
            this.lblNewImageWidth.Size = new System.Drawing.Size(90, 12);
            this.lblNewImageWidth.TabIndex = 28;
            this.lblNewImageWidth.Text = "New Image Width";
            // 
            // tbxNewImageWidth
            // 
            this.tbxNewImageWidth.Location = new System.Drawing.Point(110, 30);
            this.tbxNewImageWidth.MaxLength = 8;
            this.tbxNewImageWidth.Name = "tbxNewImageWidth";
            this.tbxNewImageWidth.Size = new System.Drawing.Size(80, 22);
            this.tbxNewImageWidth.TabIndex = 29;
            this.tbxNewImageWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxNewImageWidth.Leave += new System.EventHandler(this.tbxNewImageWidth_Leave);
            // 
            // chkFixedOriginalRatio
            // 
            this.chkFixedOriginalRatio.AutoSize = true;
            this.chkFixedOriginalRatio.Location = new System.Drawing.Point(13, 11);
            this.chkFixedOriginalRatio.Name = "chkFixedOriginalRatio";
            this.chkFixedOriginalRatio.Size = new System.Drawing.Size(131, 16);
            this.chkFixedOriginalRatio.TabIndex = 30;
            this.chkFixedOriginalRatio.Text = "Fixed to Original Ratio";
            this.chkFixedOriginalRatio.UseVisualStyleBackColor = true;
            // 
            // tbxNewImageHeight
            // 
            this.tbxNewImageHeight.Location = new System.Drawing.Point(110, 58);
            this.tbxNewImageHeight.MaxLength = 8;
            this.tbxNewImageHeight.Name = "tbxNewImageHeight";
            this.tbxNewImageHeight.Size = new System.Drawing.Size(80, 22);
            this.tbxNewImageHeight.TabIndex = 32;
            this.tbxNewImageHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxNewImageHeight.Leave += new System.EventHandler(this.tbxNewImageHeight_Leave);
            // 
            // lblNewImageHeight
            // 
            this.lblNewImageHeight.AutoSize = true;
            this.lblNewImageHeight.Location = new System.Drawing.Point(13, 64);
            this.lblNewImageHeight.Name = "lblNewImageHeight";
            this.lblNewImageHeight.Size = new System.Drawing.Size(92, 12);
            this.lblNewImageHeight.TabIndex = 31;
            this.lblNewImageHeight.Text = "New Image Height";
            // 
            // ImageResizeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(202, 122);
            this.ControlBox = false;
            this.Controls.Add(this.tbxNewImageHeight);
            this.Controls.Add(this.lblNewImageHeight);
            this.Controls.Add(this.chkFixedOriginalRatio);
            this.Controls.Add(this.tbxNewImageWidth);
            this.Controls.Add(this.lblNewImageWidth);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ImageResizeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Image Resize";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

/*
 * Previews a red, green or blue colour filter on a picture owned by an ImageProcessingForm and
 * lets the user keep or discard the result. InitialForm links the owner, and ResetDialog stores
 * the source bitmap before each showing. Each filter click hands the stored picture to the owner's
 * SetColorFilter, publishes the result through InternalCurrentBitmap and asks the owner to redraw
 * its preview. Apply keeps the latest result, while Cancel puts the original back and repaints
 * only if a filter was previewed.
 */
using System;
using System.Windows.Forms;

namespace GraphicDisplay_SetupTool
{
    public partial class ColorFilterForm : Form
    {
        /// <summary>
        /// Owner that does all filtering and preview drawing; it must be set by InitialForm before
        /// any button is clicked.
        /// </summary>
        private ImageProcessingForm CallerObject;

        private System.Drawing.Bitmap CurrentBitmap;

        /// <summary>
        /// Picture as passed to ResetDialog; every filter starts from it and Cancel restores it.
        /// </summary>
        private System.Drawing.Bitmap OriginalBitmap;

        /// <summary>
        /// Set by any filter click and cleared by ResetDialog; Cancel uses it to skip a repaint
        /// when nothing was previewed.
        /// </summary>
        private bool IsDoAnyChange = false;

        public ColorFilterForm()
        {
            InitializeComponent();
        }

        //-------------------------------------------------------------------------------
        // Subroutines
        //-------------------------------------------------------------------------------
        #region 
        internal void InitialForm(object MyObject)
        {
            // Throws InvalidCastException if the argument is not an ImageProcessingForm.
            this.CallerObject = (ImageProcessingForm)MyObject;
        }

        /// <summary>
        /// Both fields point at the same bitmap until a filter runs, so Apply without a filter
        /// click keeps the picture unchanged.
        /// </summary>
        internal void ResetDialog(System.Drawing.Bitmap SourceBitmap)
        {
            this.OriginalBitmap = SourceBitmap;
            this.CurrentBitmap = SourceBitmap;
            this.IsDoAnyChange = false;
        }
        #endregion

        //-------------------------------------------------------------------------------
        // Form Event
        //-------------------------------------------------------------------------------
        #region 
        private void btnRedFilter_Click(object sender, EventArgs e)
        {
            this.IsDoAnyChange = true;
            // Filter and colour buttons plus Apply and Cancel stay disabled until the preview is
            // redrawn below.
            this.SetControlsCondition(false);

            // Starts from the original reference, not the last result; SetColorFilter may then
            // replace CurrentBitmap through the ref argument.
            this.CurrentBitmap = OriginalBitmap;
            this.CallerObject.SetColorFilter(ref this.CurrentBitmap, ImageProcessingForm.EnumColorFilterType.Red);
            // The owner's preview draws from InternalCurrentBitmap, so the result is published
            // before redrawing.
            this.CallerObject.InternalCurrentBitmap = this.CurrentBitmap;
            // With a crop area set, the preview is redrawn with its rectangle, the value 3 and
            // yellow; otherwise the plain preview is used.
            if (this.CallerObject.IsSetCropping)
            {
                System.Drawing.Rectangle CroppingRect = this.CallerObject.GetCropRectangle();
                this.CallerObject.PreviewProcessingImage(3, System.Drawing.Color.Yellow, CroppingRect.X, CroppingRect.Y, CroppingRect.Width, CroppingRect.Height);

            }
            else
            {
                this.CallerObject.PreviewProcessingImage();
            }
            this.SetControlsCondition(true);
        }

        /// <summary>
        /// Same steps as the red filter, using the Green filter type.
        /// </summary>
        private void btnGreenFilter_Click(object sender, EventArgs e)
        {
            this.IsDoAnyChange = true;
            this.SetControlsCondition(false);

            this.CurrentBitmap = OriginalBitmap;
            this.CallerObject.SetColorFilter(ref this.CurrentBitmap, ImageProcessingForm.EnumColorFilterType.Green);
            this.CallerObject.InternalCurrentBitmap = this.CurrentBitmap;
            if (this.CallerObject.IsSetCropping)
            {
                System.Drawing.Rectangle CroppingRect = this.CallerObject.GetCropRectangle();
                this.CallerObject.PreviewProcessingImage(3, System.Drawing.Color.Yellow, CroppingRect.X, CroppingRect.Y, CroppingRect.Width, CroppingRect.Height);

            }
            else
            {
                this.CallerObject.PreviewProcessingImage();
            }
            this.SetControlsCondition(true);
        }

        /// <summary>
        /// Same steps as the red filter, using the Blue filter type.
        /// </summary>
        private void btnBlueFilter_Click(object sender, EventArgs e)
        {
            this.IsDoAnyChange = true;
            this.SetControlsCondition(false);

            this.CurrentBitmap = OriginalBitmap;
            this.CallerObject.SetColorFilter(ref this.CurrentBitmap, ImageProcessingForm.EnumColorFilterType.Blue);
            this.CallerObject.InternalCurrentBitmap = this.CurrentBitmap;
            if (this.CallerObject.IsSetCropping)
            {
                System.Drawing.Rectangle CroppingRect = this.CallerObject.GetCropRectangle();
                this.CallerObject.PreviewProcessingImage(3, System.Drawing.Color.Yellow, CroppingRect.X, CroppingRect.Y, CroppingRect.Width, CroppingRect.Height);

            }
            else
            {
                this.CallerObject.PreviewProcessingImage();
            }
            this.SetControlsCondition(true);
        }

        /// <summary>
        /// Publishes whichever filter result was previewed last.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            //-- Update Image
            this.CallerObject.InternalCurrentBitmap = this.CurrentBitmap;

            //-- Close Dialog
            this.Hide();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Original is restored before repainting so the preview below shows it.
            this.CallerObject.InternalCurrentBitmap = this.OriginalBitmap;
            if (this.IsDoAnyChange)
            {
                if (this.CallerObject.IsSetCropping)
                {
                    System.Drawing.Rectangle CroppingRect = this.CallerObject.GetCropRectangle();
                    this.CallerObject.PreviewProcessingImage(3, System.Drawing.Color.Yellow, CroppingRect.X, CroppingRect.Y, CroppingRect.Width, CroppingRect.Height);
                }
                else
                {
                    this.CallerObject.PreviewProcessingImage();
                }
            }
            this.Hide();
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        //-------------------------------------------------------------------------------
        // Sub routines
        //-------------------------------------------------------------------------------
        #region 
        private void SetControlsCondition(bool Signal)
        {
            this.btnRedFilter.Enabled = Signal;
            this.btnGreenFilter.Enabled = Signal;
            this.btnBlueFilter.Enabled = Signal;

            this.btnApply.Enabled = Signal;
            this.btnCancel.Enabled = Signal;
        }
        #endregion
    }
}

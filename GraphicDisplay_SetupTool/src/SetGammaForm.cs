/*
 * Lets the user choose a gamma value from 0.2 to 5.0, which the track bar holds as ten times that
 * value (2 to 50) and the text box shows to one decimal. The caller must call InitialForm and then
 * ResetDialog with the source bitmap before it shows the dialog. Each committed change has the
 * caller apply gamma to the stored source, takes the result back and redraws the preview, adding
 * the yellow crop frame when cropping is set. Cancel restores the source and redraws it only if a
 * preview was made.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GraphicDisplay_SetupTool
{
    public partial class SetGammaForm : Form
    {
        private ImageProcessingForm CallerObject;
        private Bitmap CurrentBitmap;
        private Bitmap OriginalBitmap;

        private IContainer components = null;

        /// <summary>
        /// Set once a preview has been drawn, so Cancel redraws only when the caller's image has
        /// changed.
        /// </summary>
        private bool IsDoAnyChange = false;
        /// <summary>
        /// The track bar value of the last preview, in tenths. MouseUp compares against it, so a
        /// click that leaves the slider where it was does no work.
        /// </summary>
        private int PreviousGammaValue = 0;

        //***********************************************************************
        // Initialize
        //***********************************************************************
        public SetGammaForm()
        {
            InitializeComponent();
        }

        internal void InitialForm(object MyObject)
        {
            CallerObject = (ImageProcessingForm)MyObject;
        }

        internal void ResetDialog(Bitmap SourceBitmap)
        {
            OriginalBitmap = SourceBitmap;
            CurrentBitmap = SourceBitmap;
            IsDoAnyChange = false;

            // A value of 10 means gamma 1.0. Setting PreviousGammaValue to match means nothing is
            // processed until the user moves away from 1.0. The Scroll handler is called directly
            // because setting Value in code does not raise Scroll, and the text box must still be
            // refreshed.
            GammaTrackBar.Value = 10;
            PreviousGammaValue = 10;
            GammaTrackBar_Scroll(null, null);
        }

        //=======================================================================
        // Update gamma data
        //=======================================================================
        private void GammaTrackBar_Scroll(object sender, EventArgs e)
        {
            // For example, a slider value of 23 gives the text "2.3".
            tbxGamma.Text = ((float)GammaTrackBar.Value / 10).ToString("0.0");
        }

        private void GammaTrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (PreviousGammaValue != GammaTrackBar.Value)
            {
                PreviousGammaValue = GammaTrackBar.Value;

                // Disables the inputs while the image is processed, so no new value or button
                // click can arrive partway through.
                SetControlsCondition(false);

                IsDoAnyChange = true;

                // Each preview starts from the bitmap given to ResetDialog, not from the previous
                // result.
                CurrentBitmap = OriginalBitmap;

                CallerObject.SetGamma(ref CurrentBitmap, (float)GammaTrackBar.Value / 10);
                CallerObject.InternalCurrentBitmap = CurrentBitmap;

                if (CallerObject.IsSetCropping)
                {
                    Rectangle CropRectangle = CallerObject.GetCropRectangle();

                    CallerObject.PreviewProcessingImage(3, Color.Yellow, CropRectangle.X, CropRectangle.Y, CropRectangle.Width, CropRectangle.Height);
                }
                else
                {
                    CallerObject.PreviewProcessingImage();
                }

                SetControlsCondition(true);
            }
        }

        private void tbxGamma_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Parsing "1.75" gives 17.5, which becomes 17. Text that will not parse, or a
                // value outside 2 to 50, throws and is ignored, so the slider keeps its old value.
                // Typing moves the slider but draws no preview.
                GammaTrackBar.Value = (int)(float.Parse(tbxGamma.Text) * 10);
            }
            catch (Exception)
            {

            }
        }

        private void tbxGamma_Leave(object sender, EventArgs e)
        {
            try
            {
                GammaTrackBar.Value = (int)(float.Parse(tbxGamma.Text) * 10);
            }
            catch(Exception)
            {
                // Puts back the slider's value when the typed text was rejected.
                tbxGamma.Text = ((float)GammaTrackBar.Value / 10).ToString("0.0");
            }

            // Leaving the text box commits the value, as releasing the mouse on the slider does.
            GammaTrackBar_MouseUp(null, null);
        }

        //===============================================================
        // Apply or cancel changing
        //===============================================================
        private void btnApply_Click(object sender, EventArgs e)
        {
            GammaTrackBar_MouseUp(null, null);    // a slider moved by keys or wheel
            CallerObject.InternalCurrentBitmap = CurrentBitmap;

            Hide();

            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CallerObject.InternalCurrentBitmap = OriginalBitmap;

            if (IsDoAnyChange)
            {
                if(CallerObject.IsSetCropping)
                {
                    Rectangle CropRectangle = CallerObject.GetCropRectangle();

                    CallerObject.PreviewProcessingImage(3, Color.Yellow, CropRectangle.X, CropRectangle.Y, CropRectangle.Width, CropRectangle.Height);
                }
                else
                {
                    CallerObject.PreviewProcessingImage();
                }
            }

            Hide();

            this.DialogResult = DialogResult.Cancel;
        }

        private void SetControlsCondition(bool Signal)
        {
            GammaTrackBar.Enabled = Signal;
            tbxGamma.Enabled = Signal;
            btnApply.Enabled = Signal;
            btnCancel.Enabled = Signal; 
        }
    }

    enum DataMode
    {
        Text, Hex
    }

}

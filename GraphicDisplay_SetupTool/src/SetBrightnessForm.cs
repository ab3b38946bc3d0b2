//======================================================================
//|
//|    PGS-14    series   Pro application
//|
//|    File     : SetBrightnessForm.cs
//|
//|    Description
//|
//|        The SetBrightnessForm class of family GraphicDisplayTool.
//|
//======================================================================
namespace GraphicDisplay_SetupTool
{
    using System;                             // The sentence
    using System.Drawing;                     // "using System.Windows.Forms"
    using System.Windows.Forms;               // is necessary.

    //------------------------------------------------------------------
    // The declaration of the class for SetBrightnessForm.
    //------------------------------------------------------------------
    public partial class SetBrightnessForm : System.Windows.Forms.Form
    {
        //==============================================================
        // The declaration of the private member variables.
        //==============================================================
        private ImageProcessingForm CallerObject =             null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The latest brightness result, which is what Apply passes back to the caller.
        /// </summary>
        private Bitmap CurrentBitmap =                         null;
        /// <summary>
        /// The bitmap from ResetDialog. Every adjustment and Cancel start from it.
        /// </summary>
        private Bitmap OriginalBitmap =                        null;
        /// <summary>
        /// Set once a preview has been redrawn, so Cancel repaints only when needed.
        /// </summary>
        private Boolean IsDoAnyChange =                      false;
        /// <summary>
        /// The last value actually applied, which lets MouseUp skip repeated work when the slider
        /// has not moved.
        /// </summary>
        private Int32 PreviousBrightnessValue =                  0;


        //--------------------------------------------------------------
        // The constructor of the class for SetBrightnessForm.
        //--------------------------------------------------------------
        public SetBrightnessForm()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Must run before any handler, because every handler uses CallerObject. A
        /// non-ImageProcessingForm argument throws InvalidCastException.
        /// </summary>
        internal void InitialForm(Object MyObject)
        {
            this.CallerObject = (ImageProcessingForm)MyObject;
        }

        /// <summary>
        /// Starts each image at brightness 0. The explicit Scroll call is needed because assigning
        /// Value in code does not raise Scroll, and without it the text box would keep an old
        /// number.
        /// </summary>
        internal void ResetDialog(Bitmap SourceBitmap)
        {
            this.OriginalBitmap = SourceBitmap;
            this.CurrentBitmap = SourceBitmap;
            this.IsDoAnyChange = false;
            this.BrightnessTrackBar.Value = 0;
            this.PreviousBrightnessValue = 0;
            this.BrightnessTrackBar_Scroll(null, null);
        }

        /// <summary>
        /// Updates only the text during a drag. The brightness is computed on mouse release.
        /// </summary>
        private void BrightnessTrackBar_Scroll(Object sender, EventArgs e)
        {
            this.tbxBrightness.Text = this.BrightnessTrackBar.Value.ToString();
        }

        private void BrightnessTrackBar_MouseUp(Object sender, MouseEventArgs e)
        {
            if (this.PreviousBrightnessValue == this.BrightnessTrackBar.Value)
                return;    // No value change, so return.
            this.PreviousBrightnessValue = this.BrightnessTrackBar.Value;

            // Inputs stay disabled while SetBrightness and the preview run.
            this.SetControlsCondition(false);
            this.IsDoAnyChange = true;

            // Resetting to the original first means each value is applied to the source alone: 100
            // followed by -50 yields -50, not 50.
            this.CurrentBitmap = this.OriginalBitmap;
            this.CallerObject.SetBrightness(ref this.CurrentBitmap, this.BrightnessTrackBar.Value);
            this.CallerObject.InternalCurrentBitmap = this.CurrentBitmap;

            // With an active crop area, the preview is redrawn together with the caller's crop
            // rectangle.
            if (this.CallerObject.IsSetCropping == true)
            {
                Rectangle rectangularArea = this.CallerObject.GetCropRectangle();
                this.CallerObject.PreviewProcessingImage(3, Color.Yellow,
                                             rectangularArea.X, rectangularArea.Y,
                                             rectangularArea.Width, rectangularArea.Height);
            }
            else
            {
                this.CallerObject.PreviewProcessingImage();
            }

            this.SetControlsCondition(true);
        }

        /// <summary>
        /// Partial or out-of-range text, such as "-" or "300" against the -250..250 range, makes
        /// the parse or the Value setter throw. The exception is swallowed and the slider keeps its
        /// value. This handler never refreshes the preview.
        /// </summary>
        private void tbxBrightness_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.BrightnessTrackBar.Value = Int32.Parse(this.tbxBrightness.Text);
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// On leaving the box, valid text moves the slider and invalid text is overwritten by the
        /// slider's value. The MouseUp logic then previews the new value, or does nothing if it is
        /// unchanged.
        /// </summary>
        private void tbxBrightness_Leave(object sender, EventArgs e)
        {
            try
            {
                this.BrightnessTrackBar.Value = Int32.Parse(this.tbxBrightness.Text);
            }
            catch (Exception)
            {
                this.tbxBrightness.Text = this.BrightnessTrackBar.Value.ToString();
            }

            this.BrightnessTrackBar_MouseUp(null, null);
        }

        /// <summary>
        /// Passes the adjusted bitmap to the caller before hiding with an OK result.
        /// </summary>
        private void btnApply_Click(System.Object sender, EventArgs e)
        {
            this.BrightnessTrackBar_MouseUp(null, null);    // a slider moved by keys or wheel
            this.CallerObject.InternalCurrentBitmap = this.CurrentBitmap;

            this.Hide();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Restores the original bitmap on the caller. The preview is repainted only if an
        /// adjustment had been shown.
        /// </summary>
        private void btnCancel_Click(System.Object sender, EventArgs e)
        {
            this.CallerObject.InternalCurrentBitmap = this.OriginalBitmap;

            if (this.IsDoAnyChange == true)
            {
                if (this.CallerObject.IsSetCropping == true)
                {
                    Rectangle rectangularArea = this.CallerObject.GetCropRectangle();
                    this.CallerObject.PreviewProcessingImage(3, Color.Yellow,
                                                 rectangularArea.X, rectangularArea.Y,
                                                 rectangularArea.Width, rectangularArea.Height);
                }
                else
                {
                    this.CallerObject.PreviewProcessingImage();
                }
            }

            this.Hide();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Toggles the slider, text box and both buttons as one group.
        /// </summary>
        private void SetControlsCondition(Boolean Signal)
        {
            this.BrightnessTrackBar.Enabled = Signal;
            this.tbxBrightness.Enabled = Signal;
            this.btnApply.Enabled = Signal;
            this.btnCancel.Enabled = Signal;
        }
    }
}

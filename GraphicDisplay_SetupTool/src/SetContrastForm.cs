//======================================================================
//|
//|    PGS-14    series   Pro application
//|
//|    File     : SetContrastForm.cs
//|
//|    Description
//|
//|        The SetContrastForm class of family GraphicDisplayTool.
//|
//======================================================================
namespace GraphicDisplay_SetupTool
{
    using System;                             // The sentence
    using System.Drawing;                     // "using System.Windows.Forms"
    using System.Windows.Forms;               // is necessary.

    //------------------------------------------------------------------
    // The declaration of the class for SetContrastForm.
    //------------------------------------------------------------------
    public partial class SetContrastForm : System.Windows.Forms.Form
    {
        //==============================================================
        // The declaration of the private member variables.
        //==============================================================
        private ImageProcessingForm CallerObject =             null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the result of the latest adjustment. Apply hands this bitmap to the caller.
        /// </summary>
        private Bitmap CurrentBitmap =                         null;
        /// <summary>
        /// The source bitmap given to ResetDialog. Each adjustment and Cancel go back to it.
        /// </summary>
        private Bitmap OriginalBitmap =                        null;
        /// <summary>
        /// Set once a preview has been redrawn, so Cancel repaints only when the shown image
        /// differs from the original.
        /// </summary>
        private Boolean IsDoAnyChange =                      false;
        /// <summary>
        /// The last value actually processed. MouseUp skips the costly work when the slider ends
        /// where it started.
        /// </summary>
        private Int32 PreviousContrastValue =                    0;


        //--------------------------------------------------------------
        // The constructor of the class for SetContrastForm.
        //--------------------------------------------------------------
        public SetContrastForm()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Must be called before any event handler runs, because every handler dereferences
        /// CallerObject. Passing anything other than an ImageProcessingForm throws
        /// InvalidCastException.
        /// </summary>
        internal void InitialForm(Object MyObject)
        {
            this.CallerObject = (ImageProcessingForm)MyObject;
        }

        /// <summary>
        /// Prepares the dialog for a new image. Setting TrackBar.Value in code does not raise
        /// Scroll, so Scroll is called directly to show "0" in the text box.
        /// </summary>
        internal void ResetDialog(Bitmap SourceBitmap)
        {
            this.OriginalBitmap = SourceBitmap;
            this.CurrentBitmap = SourceBitmap;
            this.IsDoAnyChange = false;
            this.ContrastTrackBar.Value = 0; 
            this.PreviousContrastValue = 0;
            this.ContrastTrackBar_Scroll(null, null);
        }

        /// <summary>
        /// Only mirrors the slider into the text box. Image processing waits until the mouse is
        /// released, so dragging stays cheap.
        /// </summary>
        private void ContrastTrackBar_Scroll(Object sender, EventArgs e)
        {
            this.tbxContrast.Text = this.ContrastTrackBar.Value.ToString();
        }

        private void ContrastTrackBar_MouseUp(Object sender, MouseEventArgs e)
        {
            if (this.PreviousContrastValue == this.ContrastTrackBar.Value)
                return;    // No value change, so return.
            this.PreviousContrastValue = this.ContrastTrackBar.Value;

            // Inputs stay disabled while the contrast is computed and previewed, so no second
            // change can start meanwhile.
            this.SetControlsCondition(false);
            this.IsDoAnyChange = true;

            // Restarts from the original on every pass, so values do not accumulate: moving to 20
            // and then to 50 applies 50, not 70.
            this.CurrentBitmap = this.OriginalBitmap;
            this.CallerObject.SetContrast(ref this.CurrentBitmap, this.ContrastTrackBar.Value);
            this.CallerObject.InternalCurrentBitmap = this.CurrentBitmap;

            // When a crop area is set, the preview is redrawn with the caller's crop rectangle so
            // the crop stays visible.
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
        /// Text that does not parse, such as "-" while typing, or that lies outside -100..100, such
        /// as "150", throws. The exception is swallowed, leaving the slider unchanged. No preview
        /// is produced here.
        /// </summary>
        private void tbxContrast_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.ContrastTrackBar.Value = Int32.Parse(this.tbxContrast.Text);
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Commits typed text when focus leaves the box. Invalid text is replaced by the slider's
        /// value, and the MouseUp logic then previews the result, skipping the work if the value is
        /// unchanged.
        /// </summary>
        private void tbxContrast_Leave(object sender, EventArgs e)
        {
            try
            {
                this.ContrastTrackBar.Value = Int32.Parse(this.tbxContrast.Text);
            }
            catch (Exception)
            {
                this.tbxContrast.Text = this.ContrastTrackBar.Value.ToString();
            }

            this.ContrastTrackBar_MouseUp(null, null);
        }

        /// <summary>
        /// The caller receives the adjusted bitmap before the dialog hides and reports OK.
        /// </summary>
        private void btnApply_Click(System.Object sender, EventArgs e)
        {
            this.ContrastTrackBar_MouseUp(null, null);    // a slider moved by keys or wheel
            this.CallerObject.InternalCurrentBitmap = this.CurrentBitmap;

            this.Hide();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Hands back the untouched original. The preview is redrawn only if an adjustment had been
        /// shown.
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
        /// Enables or disables all four inputs together.
        /// </summary>
        private void SetControlsCondition(Boolean Signal)
        {
            this.ContrastTrackBar.Enabled = Signal;
            this.tbxContrast.Enabled = Signal;
            this.btnApply.Enabled = Signal;
            this.btnCancel.Enabled = Signal;
        }
    }
}

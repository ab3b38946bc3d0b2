/*
 * Turns a text string into a one-dimensional barcode image with MessagingToolkit's BarcodeEncoder
 * and places it on the caller's working image. InitialForm binds the caller and sizes the offset
 * tables, and ResetDialog then supplies the source bitmap. Preview encodes the barcode, builds the
 * slider-to-pixel offset tables, draws it at the middle position through the caller's
 * InsertBarcodeImage and publishes the result to the caller's InternalCurrentBitmap for preview.
 * Each slider release redraws from OriginalBitmap at the new offset. Apply leaves the last drawn
 * bitmap with the caller, while Cancel hands back OriginalBitmap.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MessagingToolkit.Barcode;


namespace GraphicDisplay_SetupTool
{
    public partial class Insert1DBarcodeForm : Form
    {
        /// <summary>
        /// The keys fill the format list, and Preview looks up the list's current text here, so
        /// typed text that is not a key makes Preview return without drawing.
        /// </summary>
        private static Dictionary<string, BarcodeFormat> OneDBarcodeFormats = new Dictionary<string, BarcodeFormat>()
        {
            { "Bookland/ISBN" , BarcodeFormat.Bookland },
            { "Codabar" , BarcodeFormat.CODABAR },
            { "Code 11" , BarcodeFormat.CODE11 },
            { "Code 128" , BarcodeFormat.CODE128 },
            { "Code 128-A" , BarcodeFormat.CODE128_A },
            { "Code 128-B" , BarcodeFormat.CODE128_B },
            { "Code 128-C" , BarcodeFormat.CODE128_C },
            { "Code 39" , BarcodeFormat.CODE39 },
            { "Code 39 Extended" , BarcodeFormat.CODE39_EXTENDED },
            { "Code 93" , BarcodeFormat.CODE93 },
            { "EAN-13" , BarcodeFormat.EAN13 },
            { "EAN-8" , BarcodeFormat.EAN8 },
            { "FIM" , BarcodeFormat.FIM },
            { "Interleaved 2 of 5" , BarcodeFormat.ITF },
            { "ITF-14" , BarcodeFormat.ITF14 },
            { "LOGMARS" , BarcodeFormat.LOGMARS },
            { "MSI 2 Mod 10" , BarcodeFormat.MSI2MOD10 },
            { "MSI Mod 10" , BarcodeFormat.MSIMOD10 },
            { "MSI Mod 11" , BarcodeFormat.MSIMOD11 },
            { "MSI Mod 11 Mod 10" , BarcodeFormat.MSIMOD11MOD10 },
            { "PostNet" , BarcodeFormat.Postnet },
            { "Standard 2 of 5" , BarcodeFormat.STANDARD2of5 },
            { "Telepen" , BarcodeFormat.TELEPEN },
            { "UPC 2 Digit Ext." , BarcodeFormat.UPC_EAN_EXTENSION2 },
            { "UPC 5 Digit Ext." , BarcodeFormat.UPC_EAN_EXTENSION5 },
            { "UPC-A" , BarcodeFormat.UPCA },
            { "UPC-E" , BarcodeFormat.UPCE }
        };

        /// <summary>
        /// Set by InitialForm and null before it; used for drawing, preview refresh and the error
        /// caption.
        /// </summary>
        private ImageProcessingForm CallerObject = null;
        /// <summary>
        /// Null until a Preview succeeds; while null the slider handler ignores releases.
        /// </summary>
        private Image GeneratedBarcodeImage = null;
        /// <summary>
        /// Holds the result of the latest insert, which Apply hands to the caller.
        /// </summary>
        private Bitmap CurrentBitmap = null;
        /// <summary>
        /// The image from ResetDialog; every redraw starts from it and Cancel restores it.
        /// </summary>
        private Bitmap OriginalBitmap = null;
        /// <summary>
        /// Set once a barcode has been drawn, so Cancel knows the caller's preview must be
        /// refreshed.
        /// </summary>
        private Boolean IsDoAnyChange = false;
        /// <summary>
        /// Pixel offsets indexed by slider value, with Maximum + 1 entries; allocated in
        /// InitialForm and filled by Preview.
        /// </summary>
        private Int32[] VerticalLocationArray = null;
        private Int32[] HorizontalLocationArray = null;
        

        /// <summary>
        /// Maximum is set to 16 here, before InitialForm sizes the offset tables from it, so each
        /// table gets 17 entries.
        /// </summary>
        public Insert1DBarcodeForm()
        {
            InitializeComponent();
            VerticalPositionTrackBar.Maximum = 16;
            HorizontalPositionTrackBar.Maximum = 16;
            comboBarcodeFormat.Items.AddRange(OneDBarcodeFormats.Keys.ToArray());
            comboBarcodeFormat.SelectedIndex = 0;
        }

        /// <summary>
        /// Must run after construction and before Preview. Setting Checked to false raises no event
        /// when it is already false, so the handler is called directly to sync the label location
        /// list.
        /// </summary>
        internal void InitialForm(Object MyObject)
        {
            CallerObject = (ImageProcessingForm)MyObject;
            VerticalLocationArray = new Int32[VerticalPositionTrackBar.Maximum + 1];
            HorizontalLocationArray = new Int32[HorizontalPositionTrackBar.Maximum + 1];
            chkGenerateLabel.Checked = false;
            chkGenerateLabel_CheckedChanged(null, null);
        }

        /// <summary>
        /// Prepares the dialog for a new source image. The sliders stay disabled until Preview has
        /// built the offset tables, and an empty margin leaves the encoder's default margin in
        /// place.
        /// </summary>
        internal void ResetDialog(Bitmap SourceBitmap)
        {
            OriginalBitmap = SourceBitmap;
            CurrentBitmap = SourceBitmap;
            IsDoAnyChange = false;
            GeneratedBarcodeImage = null;
            tbxBarcodeString.Text = String.Empty;
            lblBarcodeInfo.Text = String.Empty;
            tbxBarcodeMargin.Text = String.Empty;
            tbxBarcodeWidth.Text = "300";
            tbxBarcodeHeight.Text = "150";
            btnForeColor.BackColor = Color.Black;
            btnBackgroundColor.BackColor = Color.White;
            comboBarcodeAlignment.SelectedIndex = 0;
            comboLabelLocation.SelectedIndex = 0;
            VerticalPositionTrackBar.Enabled = false;
            HorizontalPositionTrackBar.Enabled = false;
            VerticalPositionTrackBar.Value = 0;
            HorizontalPositionTrackBar.Value = 0;
        }

        private void btnPreview1DBarcode_Click(object sender, EventArgs e)
        {
            // Empty text, width or height exits silently without a message.
            if (tbxBarcodeString.Text == String.Empty || tbxBarcodeWidth.Text == String.Empty || tbxBarcodeHeight.Text == String.Empty)
            {
                return;
            }
            if (comboBarcodeFormat.SelectedIndex < 0 || OneDBarcodeFormats.ContainsKey(comboBarcodeFormat.Text) == false)
            {
                return;
            }
            
            // A non-numeric width, height or margin makes Int32.Parse throw, and so does an
            // encoder rejection; both end in the same message box.
            try
            {
                BarcodeEncoder encoder = new BarcodeEncoder();
                encoder.ForeColor = btnForeColor.BackColor;
                encoder.BackColor = btnBackgroundColor.BackColor;
                encoder.Width = Int32.Parse(tbxBarcodeWidth.Text);
                encoder.Height = Int32.Parse(tbxBarcodeHeight.Text);
                encoder.IncludeLabel = chkGenerateLabel.Checked;
                encoder.CustomLabel = String.Empty;
                if (!string.IsNullOrEmpty(tbxBarcodeMargin.Text))
                {
                    encoder.Margin = Int32.Parse(tbxBarcodeMargin.Text);
                }
                // Indexes follow the list order Center, Left, Right; index 0 or -1 (typed text)
                // gives center.
                if (comboBarcodeAlignment.SelectedIndex == 1)
                {
                    encoder.Alignment = AlignmentPositions.LEFT;
                }
                else if (comboBarcodeAlignment.SelectedIndex == 2)
                {
                    encoder.Alignment = AlignmentPositions.RIGHT;
                }
                else
                {
                    encoder.Alignment = AlignmentPositions.CENTER;
                }
                // Indexes follow the label list order; any other index, including -1, falls to
                // TOPRIGHT.
                if (comboLabelLocation.SelectedIndex == 0)
                {
                    encoder.LabelPosition = LabelPositions.BOTTOMCENTER;
                }
                else if (comboLabelLocation.SelectedIndex == 1)
                {
                    encoder.LabelPosition = LabelPositions.BOTTOMLEFT;
                }
                else if (comboLabelLocation.SelectedIndex == 2)
                {
                    encoder.LabelPosition = LabelPositions.BOTTOMRIGHT;
                }
                else if (comboLabelLocation.SelectedIndex == 3)
                {
                    encoder.LabelPosition = LabelPositions.TOPCENTER;
                }
                else if (comboLabelLocation.SelectedIndex == 4)
                {
                    encoder.LabelPosition = LabelPositions.TOPLEFT;
                }
                else
                {
                    encoder.LabelPosition = LabelPositions.TOPRIGHT;
                }
                GeneratedBarcodeImage = encoder.Encode(OneDBarcodeFormats[comboBarcodeFormat.Text], tbxBarcodeString.Text);

            }
            catch (Exception)
            {
                string MessageDialogInformation = "Exception!! Please Check All Parameters!!";
                string MessageDialogCaption = CallerObject.LanguageResourcesObject.GetString("MessageString_ErrorMessage", CallerObject.LanguageCultureInformation);
                MessageBox.Show(MessageDialogInformation, MessageDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            // Each entry i becomes (int)(freeSpace / 16 * i), because the value computed for i + 1
            // is stored on the next pass. For example, an image 480 high with a barcode 150 high
            // leaves 330 free, so entry 0 = 0, entry 8 = 165 and entry 16 = 330. A barcode larger
            // than the image gives negative offsets.
            Int32 TargetPosition = 0;
            for (Int32 i = 0; i <= VerticalPositionTrackBar.Maximum; i++)
            {
                VerticalLocationArray[i] = TargetPosition;
                Single NextPosition = ((Single)OriginalBitmap.Height - GeneratedBarcodeImage.Height) / VerticalPositionTrackBar.Maximum * (i + 1);
                TargetPosition = (Int32)NextPosition;
            }
            TargetPosition = 0;
            for (Int32 i = 0; i <= HorizontalPositionTrackBar.Maximum; i++)
            {
                HorizontalLocationArray[i] = TargetPosition;
                Single NextPosition = ((Single)OriginalBitmap.Width - GeneratedBarcodeImage.Width) / HorizontalPositionTrackBar.Maximum * (i + 1);
                TargetPosition = (Int32)NextPosition;
            }

            // Both sliders start at 8. Here the vertical index is Value itself, which matches the
            // inverted lookup in the slider handler because 16 - 8 = 8.
            IsDoAnyChange = true;
            CurrentBitmap = OriginalBitmap;
            VerticalPositionTrackBar.Value = VerticalPositionTrackBar.Maximum / 2;
            HorizontalPositionTrackBar.Value = HorizontalPositionTrackBar.Maximum / 2;
            Point TargetPoint = new Point(HorizontalLocationArray[HorizontalPositionTrackBar.Value], VerticalLocationArray[VerticalPositionTrackBar.Value]);
            // CurrentBitmap is passed by ref, so the caller may replace it; whatever comes back is
            // what gets published.
            CallerObject.InsertBarcodeImage(ref CurrentBitmap, GeneratedBarcodeImage, TargetPoint);
            CallerObject.InternalCurrentBitmap = CurrentBitmap;
            CallerObject.PreviewProcessingImage();
            VerticalPositionTrackBar.Enabled = true;
            HorizontalPositionTrackBar.Enabled = true;
            lblBarcodeInfo.Text = String.Format("Barcode Position = ({0},{1})", TargetPoint.X, TargetPoint.Y);
        }

        /// <summary>
        /// Hide rather than Close keeps this instance for reuse, and ResetDialog re-arms it.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            ChangePositionTrackBar_MouseUp(null, null);    // a slider moved by keys or wheel
            CallerObject.InternalCurrentBitmap = CurrentBitmap;
            Hide();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// When nothing was drawn, the caller still shows the original, so no refresh is needed.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            CallerObject.InternalCurrentBitmap = OriginalBitmap;
            if (IsDoAnyChange == true)
            {
                CallerObject.PreviewProcessingImage();
            }
            Hide();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The label location only matters when the encoder is asked to include a label.
        /// </summary>
        private void chkGenerateLabel_CheckedChanged(object sender, EventArgs e)
        {
            comboLabelLocation.Enabled = chkGenerateLabel.Checked;
        }

        /// <summary>
        /// The chosen colour is kept in the button's BackColor, which Preview reads as the encoder
        /// colour.
        /// </summary>
        private void btnForeColor_Click(object sender, EventArgs e)
        {
            SelectColorDialog.AllowFullOpen = true;
            SelectColorDialog.Color = btnForeColor.BackColor;
            if (SelectColorDialog.ShowDialog() == DialogResult.OK)
            {
                btnForeColor.BackColor = SelectColorDialog.Color;
            }
        }

        private void btnBackgroundColor_Click(object sender, EventArgs e)
        {
            SelectColorDialog.AllowFullOpen = true;
            SelectColorDialog.Color = btnBackgroundColor.BackColor;
            if (SelectColorDialog.ShowDialog() == DialogResult.OK)
            {
                btnBackgroundColor.BackColor = SelectColorDialog.Color;
            }
        }

        /// <summary>
        /// Both sliders share this handler and fire only on mouse release, so keyboard moves do not
        /// redraw. A vertical TrackBar has its maximum at the top, so Maximum - Value maps the top
        /// (16) to index 0, giving Y = 0 at the top of the image.
        /// </summary>
        private void ChangePositionTrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Guards releases made before any successful Preview.
            if (GeneratedBarcodeImage == null || VerticalLocationArray == null || HorizontalLocationArray == null)
            {
                return;
            }
            IsDoAnyChange = true;
            CurrentBitmap = OriginalBitmap;
            Point TargetPoint = new Point(HorizontalLocationArray[HorizontalPositionTrackBar.Value], VerticalLocationArray[VerticalPositionTrackBar.Maximum - VerticalPositionTrackBar.Value]);
            CallerObject.InsertBarcodeImage(ref CurrentBitmap, GeneratedBarcodeImage, TargetPoint);
            CallerObject.InternalCurrentBitmap = CurrentBitmap;
            CallerObject.PreviewProcessingImage();
            lblBarcodeInfo.Text = String.Format("Barcode Position = ({0},{1})", TargetPoint.X, TargetPoint.Y);
        }
    }
}

/*
 * Builds a QR Code, PDF417 or Data Matrix image from the text box and overlays it on a source
 * bitmap owned by the calling ImageProcessingForm, which does the drawing and the on-screen
 * preview. The constructor sets both sliders to a maximum of 16, InitialForm then stores the
 * caller and sizes the two offset arrays from those maxima, and ResetDialog loads the source
 * bitmap and default settings; only after that do the buttons work. Each preview button encodes an
 * image, fills the offset arrays, centres the sliders and places the barcode. Releasing a slider
 * moves it, Apply leaves the composed bitmap with the caller, and Cancel restores the source
 * bitmap.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MessagingToolkit.Barcode;

namespace GraphicDisplay_SetupTool
{
  public class Insert2DBarcodeForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Set only by InitialForm and used for error captions, for InsertBarcodeImage and for
    /// PreviewProcessingImage, so InitialForm must run before any button is used.
    /// </summary>
    private ImageProcessingForm CallerObject = null;
    /// <summary>
    /// Last image that encoded without error; ResetDialog nulls it, and the slider handler does
    /// nothing while it is null. A failed Encode leaves the previous image in place, because the
    /// assignment never runs.
    /// </summary>
    private System.Drawing.Image GeneratedBarcodeImage = null;
    /// <summary>
    /// Passed by ref to InsertBarcodeImage, and set back to OriginalBitmap before every placement
    /// so each one starts again from the source reference.
    /// </summary>
    private Bitmap CurrentBitmap = null;
    /// <summary>
    /// Bitmap given to ResetDialog; Cancel hands this same reference back to the caller.
    /// </summary>
    private Bitmap OriginalBitmap = null;

    /// <summary>
    /// Becomes true after any successful preview or slider placement; Cancel only asks the caller
    /// to redraw its preview when it is true.
    /// </summary>
    private bool IsDoAnyChange = false;
    /// <summary>
    /// Pixel offsets indexed by slider value, with Maximum + 1 entries (17 for a maximum of 16);
    /// filled again by each preview handler for the current barcode size.
    /// </summary>
    private int[] VerticalLocationArray = null;
    private int[] HorizontalLocationArray = null;
    /// <summary>
    /// Only used to print the barcode type in the info label.
    /// </summary>
    private BarcodeFormat Current2DBarcodeType = default(BarcodeFormat);

    //QRCode Data Capacity Table 
    //[Version (0 = Auto, holds the Version 40 limits), Encoding Row, Error Correction Level (L, M, Q, H)]
    //Encoding Rows: [Numeric], [AlphaNumeric], [Byte], [Kanji]
    private int[,,] QRCodeDataCapacityTable = new int[41, 4, 4] {
            {
                {7089, 5596, 3993, 3057},
                {4296, 3391, 2420, 1852},
                {2953, 2331, 1663, 1273},
                {1817, 1435, 1024, 784}
            },
            {
                {41, 34, 27, 17},
                {25, 20, 16, 10},
                {17, 14, 11, 7},
                {10, 8, 7, 4}
            },
            {
                {77, 63, 48, 34},
                {47, 38, 29, 20},
                {32, 26, 20, 14},
                {20, 16, 12, 8}
            },
            {
                {127, 101, 77, 58},
                {77, 61, 47, 35},
                {53, 42, 32, 24},
                {32, 26, 20, 15}
            },
            {
                {187, 149, 111, 82},
                {114, 90, 67, 50},
                {78, 62, 46, 34},
                {48, 38, 28, 21}
            },
            {
                {255, 202, 144, 106},
                {154, 122, 87, 64},
                {106, 84, 60, 44},
                {65, 52, 37, 27}
            },
            {
                {322, 255, 178, 139},
                {195, 154, 108, 84},
                {134, 106, 74, 58},
                {82, 65, 45, 36}
            },
            {
                {370, 293, 207, 154},
                {224, 178, 125, 93},
                {154, 122, 86, 64},
                {95, 75, 53, 39}
            },
            {
                {461, 365, 259, 202},
                {279, 221, 157, 122},
                {192, 152, 108, 84},
                {118, 93, 66, 52}
            },
            {
                {552, 432, 312, 235},
                {335, 262, 189, 143},
                {230, 180, 130, 98},
                {141, 111, 80, 60}
            },
            {
                {652, 513, 364, 288},
                {395, 311, 221, 174},
                {271, 213, 151, 119},
                {167, 131, 93, 74}
            },
            {
                {772, 604, 427, 331},
                {468, 366, 259, 200},
                {321, 251, 177, 137},
                {198, 155, 109, 85}
            },
            {
                {883, 691, 489, 374},
                {535, 419, 296, 227},
                {367, 287, 203, 155},
                {226, 177, 125, 96}
            },
            {
                {1022, 796, 580, 427},
                {619, 483, 352, 259},
                {425, 331, 241, 177},
                {262, 204, 149, 109}
            },
            {
                {1101, 871, 621, 468},
                {667, 528, 376, 283},
                {458, 362, 258, 194},
                {282, 223, 159, 120}
            },
            {
                {1250, 991, 703, 530},
                {758, 600, 426, 321},
                {520, 412, 292, 220},
                {320, 254, 180, 136}
            },
            {
                {1408, 1082, 775, 602},
                {854, 656, 470, 365},
                {586, 450, 322, 250},
                {361, 277, 198, 154}
            },
            {
                {1548, 1212, 876, 674},
                {938, 734, 531, 408},
                {644, 504, 364, 280},
                {397, 310, 224, 173}
            },
            {
                {1725, 1346, 948, 746},
                {1046, 816, 574, 452},
                {718, 560, 394, 310},
                {442, 345, 243, 191}
            },
            {
                {1903, 1500, 1063, 813},
                {1153, 909, 644, 493},
                {792, 624, 442, 338},
                {488, 384, 272, 208}
            },
            {
                {2061, 1600, 1159, 919},
                {1249, 970, 702, 557},
                {858, 666, 482, 382},
                {528, 410, 297, 235}
            },
            {
                {2232, 1708, 1224, 969},
                {1352, 1035, 742, 587},
                {929, 711, 509, 403},
                {572, 438, 314, 248}
            },
            {
                {2409, 1872, 1358, 1056},
                {1460, 1134, 823, 640},
                {1003, 779, 565, 439},
                {618, 480, 348, 270}
            },
            {
                {2620, 2059, 1468, 1108},
                {1588, 1248, 890, 672},
                {1091, 857, 611, 461},
                {672, 528, 376, 284}
            },
            {
                {2812, 2188, 1588, 1228},
                {1704, 1326, 963, 744},
                {1171, 911, 661, 511},
                {721, 561, 407, 315}
            },
            {
                {3057, 2395, 1718, 1286},
                {1853, 1451, 1041, 779},
                {1273, 997, 715, 535},
                {784, 614, 440, 330}
            },
            {
                {3283, 2544, 1804, 1425},
                {1990, 1542, 1094, 864},
                {1367, 1059, 751, 593},
                {842, 652, 462, 365}
            },
            {
                {3517, 2701, 1933, 1501},
                {2132, 1637, 1172, 910},
                {1465, 1125, 805, 625},
                {902, 692, 496, 385}
            },
            {
                {3669, 2857, 2085, 1581},
                {2223, 1732, 1263, 958},
                {1528, 1190, 868, 658},
                {940, 732, 534, 405}
            },
            {
                {3909, 3035, 2181, 1677},
                {2369, 1839, 1322, 1016},
                {1628, 1264, 908, 698},
                {1002, 778, 559, 430}
            },
            {
                {4158, 3289, 2358, 1782},
                {2520, 1994, 1429, 1080},
                {1732, 1370, 982, 742},
                {1066, 843, 604, 457}
            },
            {
                {4417, 3486, 2473, 1897},
                {2677, 2113, 1499, 1150},
                {1840, 1452, 1030, 790},
                {1132, 894, 634, 486}
            },
            {
                {4686, 3693, 2670, 2022},
                {2840, 2238, 1618, 1226},
                {1952, 1538, 1112, 842},
                {1201, 947, 684, 518}
            },
            {
                {4965, 3909, 2805, 2157},
                {3009, 2369, 1700, 1307},
                {2068, 1628, 1168, 898},
                {1273, 1002, 719, 553}
            },
            {
                {5253, 4134, 2949, 2301},
                {3183, 2506, 1787, 1394},
                {2188, 1722, 1228, 958},
                {1347, 1060, 756, 590}
            },
            {
                {5529, 4343, 3081, 2361},
                {3351, 2632, 1867, 1431},
                {2303, 1809, 1283, 983},
                {1417, 1113, 790, 605}
            },
            {
                {5836, 4588, 3244, 2524},
                {3537, 2780, 1966, 1530},
                {2431, 1911, 1351, 1051},
                {1496, 1176, 832, 647}
            },
            {
                {6153, 4775, 3417, 2625},
                {3729, 2894, 2071, 1591},
                {2563, 1989, 1423, 1093},
                {1577, 1224, 876, 673}
            },
            {
                {6479, 5039, 3599, 2735},
                {3927, 3054, 2181, 1658},
                {2699, 2099, 1499, 1139},
                {1661, 1292, 923, 701}
            },
            {
                {6743, 5313, 3791, 2927},
                {4087, 3220, 2298, 1774},
                {2809, 2213, 1579, 1219},
                {1729, 1362, 972, 750}
            },
            {
                {7089, 5596, 3993, 3057},
                {4296, 3391, 2420, 1852},
                {2953, 2331, 1663, 1273},
                {1817, 1435, 1024, 784}
            }
        };

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public Insert2DBarcodeForm()
    {
      InitializeComponent();

      // InitialForm reads these maxima to size the offset arrays, so they have to be set before
      // InitialForm runs.
      VerticalPositionTrackBar.Maximum = 16;
      HorizontalPositionTrackBar.Maximum = 16;
    }

    /// <summary>
    /// The cast throws an InvalidCastException if the argument is not an ImageProcessingForm.
    /// </summary>
    internal void InitialForm(object MyObject)
    {
      this.CallerObject = (ImageProcessingForm)MyObject;

      // With the maximum of 16 each array gets 17 entries, one per slider value from 0 to 16.
      this.VerticalLocationArray = new int[this.VerticalPositionTrackBar.Maximum + 1];
      this.HorizontalLocationArray = new int[this.HorizontalPositionTrackBar.Maximum + 1];
    }

    internal void ResetDialog(Bitmap SourceBitmap)
    {
      // Both fields start as the same reference, so until a preview there is nothing to undo.
      this.OriginalBitmap = SourceBitmap;
      this.CurrentBitmap = SourceBitmap;
      this.IsDoAnyChange = false;
      GeneratedBarcodeImage = null;

      this.lbl2DBarcodeInfo.Text = string.Empty;
      this.tbxBarcodeString.Text = String.Empty;
      // NumericUpDown throws if Value is outside Minimum..Maximum; the designer sets Minimum to 1
      // and leaves the default Maximum of 100, so 4, 5 and 10 are in range.
      this.NumericQRCodeModuleSize.Value = 4;

      this.tbxPDF417Width.Text = "400";
      this.tbxPDF417Height.Text = "250";
      this.btnForeColor.BackColor = Color.Black;
      this.btnBackgroundColor.BackColor = Color.White;

      this.comboQRCodeEncoding.SelectedIndex = 2; // (Byte)
      this.comboQRCodeVersion.SelectedIndex = 0; // "Auto"
      this.comboCorrectionLevel.SelectedIndex = 1; //(M)
      this.comboPDF417Compaction.SelectedIndex = 0; //Auto
      this.numericDataMatrixModuleSize.Value = 5;
      this.numericDataMatrixMarginSize.Value = 10;

      // The sliders stay disabled until a preview has filled the offset arrays for a generated
      // image.
      this.VerticalPositionTrackBar.Enabled = false;
      this.HorizontalPositionTrackBar.Enabled = false;
      this.VerticalPositionTrackBar.Value = 0;
      this.HorizontalPositionTrackBar.Value = 0;
    }

    private void btnPreviewQRCode_Click(object sender, EventArgs e)
    {
      // An empty string returns without a message and changes nothing.
      if (this.tbxBarcodeString.Text == String.Empty)
        return;

      MessagingToolkit.QRCode.Codec.QRCodeEncoder QREncoder = new MessagingToolkit.QRCode.Codec.QRCodeEncoder();

      QREncoder.QRCodeBackgroundColor = this.btnBackgroundColor.BackColor;
      QREncoder.QRCodeForegroundColor = this.btnForeColor.BackColor;

      //2D Barcode Encoding Mode
      if (this.comboQRCodeEncoding.Text == "AlphaNumeric")
        QREncoder.QRCodeEncodeMode = MessagingToolkit.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.ALPHA_NUMERIC;
      else if (this.comboQRCodeEncoding.Text == "Numeric")
        QREncoder.QRCodeEncodeMode = MessagingToolkit.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.NUMERIC;
      else
        QREncoder.QRCodeEncodeMode = MessagingToolkit.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.BYTE;

      //Error Correction Level
      if (this.comboCorrectionLevel.SelectedIndex == 0)
        QREncoder.QRCodeErrorCorrect = MessagingToolkit.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.L;
      else if (this.comboCorrectionLevel.SelectedIndex == 1)
        QREncoder.QRCodeErrorCorrect = MessagingToolkit.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.M;
      else if (this.comboCorrectionLevel.SelectedIndex == 2)
        QREncoder.QRCodeErrorCorrect = MessagingToolkit.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.Q;
      else
        QREncoder.QRCodeErrorCorrect = MessagingToolkit.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.H;


      // The version index picks the table's first dimension, and the library's mode and correction
      // enums are cast to ints for the other two, so the lookup depends on those enum values
      // following the row and column order described above the table; for example indices [1, 2,
      // 1] read 14.
      uint QRCodeMaxCodeWords = (uint)(this.QRCodeDataCapacityTable[this.comboQRCodeVersion.SelectedIndex,
                                       (int)QREncoder.QRCodeEncodeMode, (int)QREncoder.QRCodeErrorCorrect]);

      // Compares the character count, not encoded bytes, against the table limit; C# promotes the
      // int and the uint to long for the comparison, and an overlong string returns before any
      // encoding.
      if (this.tbxBarcodeString.Text.Length > QRCodeMaxCodeWords)
      {
        string MessageString = String.Format("String Length({0}) is Overflow!! Must be Less Than {1}",
          this.tbxBarcodeString.Text.Length, QRCodeMaxCodeWords);
        string Caption = CallerObject.LanguageResourcesObject.GetString("MessageString_ErrorMessage", CallerObject.LanguageCultureInformation);
        MessageBox.Show(MessageString, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        return;
      }

      try
      {
        // The combo index is the version number itself, so index 0 passes 0 ("Auto") to the
        // encoder.
        QREncoder.QRCodeVersion = this.comboQRCodeVersion.SelectedIndex;
        // The module size becomes the encoder's scale in pixels per module.
        QREncoder.QRCodeScale = (int)this.NumericQRCodeModuleSize.Value;
        
        this.GeneratedBarcodeImage = QREncoder.Encode(this.tbxBarcodeString.Text);
      }
      catch (Exception)
      {
        string MessageString = "QRCode Encoder Exception!!";
        string Caption = CallerObject.LanguageResourcesObject.GetString("MessageString_ErrorMessage", CallerObject.LanguageCultureInformation);
        MessageBox.Show(MessageString, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        return;
      }

      // Entry i receives the offset computed in the step before, so entry 0 is 0 and entry i is
      // (int)(range / 16 * i); for a 600-pixel-high source and a 200-pixel barcode the range is
      // 400 and the entries run 0, 25, 50 … 400.
      int iPreviousValue = 0;
      for (int i = 0; i <= this.VerticalPositionTrackBar.Maximum; i++)
      {
        this.VerticalLocationArray[i] = iPreviousValue;
        float nextValue = ((float)(this.OriginalBitmap.Height - this.GeneratedBarcodeImage.Height) /
                  (float)this.VerticalPositionTrackBar.Maximum) * (float)(i + 1);

        // The cast truncates toward zero, and the value from the last pass (index 17) is never
        // stored.
        iPreviousValue = (int)nextValue;
      }

      iPreviousValue = 0;
      // Same spacing across the width; an 800-pixel source with a 200-pixel barcode gives a step
      // of 37.5, so entries 0, 37, 75, 112 … 600.
      for (int i = 0; i <= this.HorizontalPositionTrackBar.Maximum; i++)
      {
        this.HorizontalLocationArray[i] = iPreviousValue;
        float nextValue = ((float)(this.OriginalBitmap.Width - this.GeneratedBarcodeImage.Width) /
                  (float)this.HorizontalPositionTrackBar.Maximum) * (float)(i + 1);

        iPreviousValue = (int)nextValue;
      }

      this.IsDoAnyChange = true;

      // Placement starts again from the source reference, so an earlier barcode is not the base
      // for this one.
      this.CurrentBitmap = OriginalBitmap;
      // Both sliders go to 16 / 2 = 8; the slider handler reads the vertical array at 16 − 8 = 8
      // as well, so a later release at this spot gives the same point.
      this.VerticalPositionTrackBar.Value = this.VerticalPositionTrackBar.Maximum / 2;
      this.HorizontalPositionTrackBar.Value = this.HorizontalPositionTrackBar.Maximum / 2;
      // Here the vertical slider value indexes the array directly; only the slider handler
      // reverses it.
      Point BarcodeLocation = new Point(this.HorizontalLocationArray[this.HorizontalPositionTrackBar.Value],
                                        this.VerticalLocationArray[this.VerticalPositionTrackBar.Value]);

      // The caller draws the barcode into CurrentBitmap at the computed top-left point; because
      // the parameter is ref, the caller may replace the reference.
      CallerObject.InsertBarcodeImage(ref this.CurrentBitmap, this.GeneratedBarcodeImage, BarcodeLocation);

      // The caller must hold the new bitmap before PreviewProcessingImage, which is the call that
      // draws its preview.
      CallerObject.InternalCurrentBitmap = this.CurrentBitmap;
      CallerObject.PreviewProcessingImage();

      // Enabled only now, once the offset arrays match this barcode.
      this.VerticalPositionTrackBar.Enabled = true;
      this.HorizontalPositionTrackBar.Enabled = true;

      Current2DBarcodeType = BarcodeFormat.QRCode;
      this.lbl2DBarcodeInfo.Text = string.Format("[{0}] Barcode Size = ({1},{2}) Pixels, ", this.Current2DBarcodeType.ToString(), this.GeneratedBarcodeImage.Width, this.GeneratedBarcodeImage.Height);
      this.lbl2DBarcodeInfo.Text += string.Format("Barcode Position = ({0},{1})", BarcodeLocation.X, BarcodeLocation.Y);
    }

    private void btnPreviewPDF417_Click(object sender, EventArgs e)
    {
      // Any empty field returns without a message; MaxLength 4 on the size boxes limits them to
      // four characters.
      if (this.tbxBarcodeString.Text == String.Empty || this.tbxPDF417Width.Text == String.Empty ||
          this.tbxPDF417Height.Text == String.Empty)
        return;

      try
      {
        BarcodeEncoder PDF417Encoder = new BarcodeEncoder();
        PDF417Encoder.ForeColor = btnForeColor.BackColor;
        PDF417Encoder.BackColor = btnBackgroundColor.BackColor;
        // int.Parse runs inside the try, so non-numeric width or height text ends in the PDF417
        // error message instead of an unhandled exception.
        PDF417Encoder.Width = int.Parse(this.tbxPDF417Width.Text);
        PDF417Encoder.Height = int.Parse(this.tbxPDF417Height.Text);

        // Index 0 and no selection (-1) both reach the last branch and use AUTO compaction.
        if (this.comboPDF417Compaction.SelectedIndex == 1)
          PDF417Encoder.Pdf417Compaction = MessagingToolkit.Barcode.Pdf417.Encoder.Compaction.BYTE;
        else if (this.comboPDF417Compaction.SelectedIndex == 2)
          PDF417Encoder.Pdf417Compaction = MessagingToolkit.Barcode.Pdf417.Encoder.Compaction.NUMERIC;
        else if (this.comboPDF417Compaction.SelectedIndex == 3)
          PDF417Encoder.Pdf417Compaction = MessagingToolkit.Barcode.Pdf417.Encoder.Compaction.TEXT;
        else
          PDF417Encoder.Pdf417Compaction = MessagingToolkit.Barcode.Pdf417.Encoder.Compaction.AUTO;

        // Unlike the QR Code path there is no capacity check in advance; an oversized string is
        // only caught as an encoder exception.
        this.GeneratedBarcodeImage = PDF417Encoder.Encode(BarcodeFormat.Pdf417, this.tbxBarcodeString.Text);
      }
      catch (Exception)
      {
        string MessageString = "PDF417 Encoder Exception!!";
        string Caption = CallerObject.LanguageResourcesObject.GetString("MessageString_ErrorMessage", CallerObject.LanguageCultureInformation);
        MessageBox.Show(MessageString, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        return;
      }

      // Offsets use the size of the image the encoder returned, not the width and height limits
      // typed in, so they are computed after encoding.
      int iPreviousValue = 0;
      for (int i = 0; i <= this.VerticalPositionTrackBar.Maximum; i++)
      {
        this.VerticalLocationArray[i] = iPreviousValue;
        float nextValue = ((float)(OriginalBitmap.Height - GeneratedBarcodeImage.Height) /
                  (float)this.VerticalPositionTrackBar.Maximum) * (float)(i + 1);

        iPreviousValue = (int)nextValue;
      }

      iPreviousValue = 0;
      for (int i = 0; i <= this.HorizontalPositionTrackBar.Maximum; i++)
      {
        this.HorizontalLocationArray[i] = iPreviousValue;
        float nextValue = ((float)(OriginalBitmap.Width - GeneratedBarcodeImage.Width) /
                  (float)this.HorizontalPositionTrackBar.Maximum) * (float)(i + 1);

        iPreviousValue = (int)nextValue;
      }

      this.IsDoAnyChange = true;

      // As for QR Code, placement restarts from the source reference with both sliders centred at
      // 8.
      this.CurrentBitmap = OriginalBitmap;
      this.VerticalPositionTrackBar.Value = this.VerticalPositionTrackBar.Maximum / 2;
      this.HorizontalPositionTrackBar.Value = this.HorizontalPositionTrackBar.Maximum / 2;
      Point BarcodeLocation = new Point(this.HorizontalLocationArray[this.HorizontalPositionTrackBar.Value],
                                        this.VerticalLocationArray[this.VerticalPositionTrackBar.Value]);

      CallerObject.InsertBarcodeImage(ref this.CurrentBitmap, this.GeneratedBarcodeImage, BarcodeLocation);

      CallerObject.InternalCurrentBitmap = this.CurrentBitmap;
      CallerObject.PreviewProcessingImage();

      this.VerticalPositionTrackBar.Enabled = true;
      this.HorizontalPositionTrackBar.Enabled = true;

      Current2DBarcodeType = BarcodeFormat.Pdf417;
      this.lbl2DBarcodeInfo.Text = string.Format("[{0}] Barcode Size = ({1},{2}) Pixels, ", this.Current2DBarcodeType.ToString(), this.GeneratedBarcodeImage.Width, this.GeneratedBarcodeImage.Height);
      this.lbl2DBarcodeInfo.Text += string.Format("Barcode Position = ({0},{1})", BarcodeLocation.X, BarcodeLocation.Y);    
    }

    private void btnPreviewDataMatrix_Click(object sender, EventArgs e)
    {
      // Empty text returns silently, as in the other preview handlers.
      if (this.tbxBarcodeString.Text == String.Empty)
        return;

      try
      {
        BarcodeEncoder DataMatrixEncoder = new BarcodeEncoder();
        DataMatrixEncoder.ForeColor = btnForeColor.BackColor;
        DataMatrixEncoder.BackColor = btnBackgroundColor.BackColor;
        // Module and margin sizes come from spinners with a minimum of 1, so the encoder never
        // gets zero.
        DataMatrixEncoder.ModuleSize = (int)this.numericDataMatrixModuleSize.Value;
        DataMatrixEncoder.MarginSize = (int) this.numericDataMatrixMarginSize.Value;
        // On an exception the earlier GeneratedBarcodeImage and offset arrays stay as they were.
        this.GeneratedBarcodeImage = DataMatrixEncoder.Encode(BarcodeFormat.DataMatrix, this.tbxBarcodeString.Text);
      }
      catch (Exception)
      {
        string MessageString = "DataMatrix Encoder Exception!!";
        string Caption = CallerObject.LanguageResourcesObject.GetString("MessageString_ErrorMessage", CallerObject.LanguageCultureInformation);
        MessageBox.Show(MessageString, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        return;
      }

      // Same offset arrays as the other two formats, built from this barcode's size.
      int iPreviousValue = 0;
      for (int i = 0; i <= this.VerticalPositionTrackBar.Maximum; i++)
      {
        this.VerticalLocationArray[i] = iPreviousValue;
        float nextValue = ((float)(OriginalBitmap.Height - GeneratedBarcodeImage.Height) /
                  (float)this.VerticalPositionTrackBar.Maximum) * (float)(i + 1);

        iPreviousValue = (int)nextValue;
      }

      iPreviousValue = 0;
      for (int i = 0; i <= this.HorizontalPositionTrackBar.Maximum; i++)
      {
        this.HorizontalLocationArray[i] = iPreviousValue;
        float nextValue = ((float)(OriginalBitmap.Width - GeneratedBarcodeImage.Width) /
                  (float)this.HorizontalPositionTrackBar.Maximum) * (float)(i + 1);

        iPreviousValue = (int)nextValue;
      }

      this.IsDoAnyChange = true;

      this.CurrentBitmap = OriginalBitmap;
      this.VerticalPositionTrackBar.Value = this.VerticalPositionTrackBar.Maximum / 2;
      this.HorizontalPositionTrackBar.Value = this.HorizontalPositionTrackBar.Maximum / 2;
      Point BarcodeLocation = new Point(this.HorizontalLocationArray[this.HorizontalPositionTrackBar.Value],
                                        this.VerticalLocationArray[this.VerticalPositionTrackBar.Value]);

      CallerObject.InsertBarcodeImage(ref this.CurrentBitmap, this.GeneratedBarcodeImage, BarcodeLocation);

      CallerObject.InternalCurrentBitmap = this.CurrentBitmap;
      CallerObject.PreviewProcessingImage();

      this.VerticalPositionTrackBar.Enabled = true;
      this.HorizontalPositionTrackBar.Enabled = true;

      // Recorded after placement so the label and later slider moves name Data Matrix.
      Current2DBarcodeType = BarcodeFormat.DataMatrix;
      this.lbl2DBarcodeInfo.Text = string.Format("[{0}] Barcode Size = ({1},{2}) Pixels, ", this.Current2DBarcodeType.ToString(), this.GeneratedBarcodeImage.Width, this.GeneratedBarcodeImage.Height);
      this.lbl2DBarcodeInfo.Text += string.Format("Barcode Position = ({0},{1})", BarcodeLocation.X, BarcodeLocation.Y);    

    }


    private void btnApply_Click(object sender, EventArgs e)
    {
      // The handler ignores both arguments, returns at once when nothing was generated, and
      // otherwise places the barcode again at the current slider values.
      this.ChangePositionTrackBar_MouseUp(null, null);    // a slider moved by keys or wheel
      // The caller keeps the composed bitmap, or the source bitmap if nothing was previewed.
      CallerObject.InternalCurrentBitmap = this.CurrentBitmap;
      // Hide keeps the instance, so the caller can reuse it through ResetDialog for the next
      // insert.
      this.Hide();
      DialogResult = DialogResult.OK;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      // Hands back the reference that ResetDialog received, dropping any placement.
      CallerObject.InternalCurrentBitmap = OriginalBitmap;
      // The caller's preview is only redrawn if it was changed through this form.
      if (IsDoAnyChange)
        CallerObject.PreviewProcessingImage();
      this.Hide();
      DialogResult = DialogResult.Cancel;
    }

    private void btnForeColor_Click(object sender, EventArgs e)
    {
      // The dialog opens on the button's current colour; the button's BackColor is where the
      // chosen colour is kept and where the encoders read it from.
      SelectColorDialog.AllowFullOpen = true;
      SelectColorDialog.Color = this.btnForeColor.BackColor;
      // Cancelling the dialog keeps the previous colour; a new colour takes effect only on the
      // next preview.
      if (SelectColorDialog.ShowDialog() == DialogResult.OK)
        this.btnForeColor.BackColor = SelectColorDialog.Color;
    }

    private void btnBackgroundColor_Click(object sender, EventArgs e)
    {
      SelectColorDialog.AllowFullOpen = true;
      SelectColorDialog.Color = this.btnBackgroundColor.BackColor;
      if (SelectColorDialog.ShowDialog() == DialogResult.OK)
        this.btnBackgroundColor.BackColor = SelectColorDialog.Color;
    }

    private void ChangePositionTrackBar_MouseUp(object sender, MouseEventArgs e)
    {
      // Nothing to move before a preview has produced an image and the offset arrays exist.
      if (this.GeneratedBarcodeImage == null || this.VerticalLocationArray == null || this.HorizontalLocationArray == null)
        return;
      
      this.IsDoAnyChange = true;
      // Each move starts from the source reference, so the barcode is drawn once at the new spot
      // and not over the earlier placement.
      this.CurrentBitmap = OriginalBitmap;
      Point BarcodeLocation = new Point(this.HorizontalLocationArray[this.HorizontalPositionTrackBar.Value],
                                        this.VerticalLocationArray[this.VerticalPositionTrackBar.Maximum - this.VerticalPositionTrackBar.Value]);

      // Same insert-then-preview order as the preview handlers, with the caller holding the new
      // bitmap before it redraws.
      CallerObject.InsertBarcodeImage(ref this.CurrentBitmap, this.GeneratedBarcodeImage, BarcodeLocation);

      CallerObject.InternalCurrentBitmap = this.CurrentBitmap;
      CallerObject.PreviewProcessingImage();

      this.lbl2DBarcodeInfo.Text = string.Format("[{0}] Barcode Size = ({1},{2}) Pixels, ", this.Current2DBarcodeType.ToString(), this.GeneratedBarcodeImage.Width, this.GeneratedBarcodeImage.Height);
      this.lbl2DBarcodeInfo.Text += string.Format("Barcode Position = ({0},{1})", BarcodeLocation.X, BarcodeLocation.Y);    
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          // InitializeComponent never assigns components, so in the shown code this branch is
          // skipped and only the base class disposes.
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.VerticalPositionTrackBar = new System.Windows.Forms.TrackBar();
      this.lblVerticalPosition = new System.Windows.Forms.Label();
      this.lblQRCodeString = new System.Windows.Forms.Label();
      this.tbxBarcodeString = new System.Windows.Forms.TextBox();
      this.HorizontalPositionTrackBar = new System.Windows.Forms.TrackBar();
      this.lblHorizontalPosition = new System.Windows.Forms.Label();
      this.lblForeColor = new System.Windows.Forms.Label();
      this.btnForeColor = new System.Windows.Forms.Button();
      this.btnBackgroundColor = new System.Windows.Forms.Button();
      this.lblBackgroundColor = new System.Windows.Forms.Label();
      this.lblQRCodeEncoding = new System.Windows.Forms.Label();
      this.comboQRCodeEncoding = new System.Windows.Forms.ComboBox();
      this.comboCorrectionLevel = new System.Windows.Forms.ComboBox();
      this.lblCorrectionLevel = new System.Windows.Forms.Label();
      this.lblQRCodeVersion = new System.Windows.Forms.Label();
      this.comboQRCodeVersion = new System.Windows.Forms.ComboBox();
      this.lblQRCodeSize = new System.Windows.Forms.Label();
      this.btnPreviewQRCode = new System.Windows.Forms.Button();
      this.btnApply = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.SelectColorDialog = new System.Windows.Forms.ColorDialog();
      this.lbl2DBarcodeInfo = new System.Windows.Forms.Label();
      this.QRCodeGroupBox = new System.Windows.Forms.GroupBox();
      this.PDF417GroupBox = new System.Windows.Forms.GroupBox();
      this.lblPDF417Compaction = new System.Windows.Forms.Label();
      this.comboPDF417Compaction = new System.Windows.Forms.ComboBox();
      this.lblPDF417Height = new System.Windows.Forms.Label();
      this.tbxPDF417Height = new System.Windows.Forms.TextBox();
      this.lblPDF417Width = new System.Windows.Forms.Label();
      this.tbxPDF417Width = new System.Windows.Forms.TextBox();
      this.DataMatrixGroupBox = new System.Windows.Forms.GroupBox();
      this.numericDataMatrixMarginSize = new System.Windows.Forms.NumericUpDown();
      this.lblDataMatrixMarginSize = new System.Windows.Forms.Label();
      this.numericDataMatrixModuleSize = new System.Windows.Forms.NumericUpDown();
      this.lblDataMatrixModuleSize = new System.Windows.Forms.Label();
      this.btnPreviewPDF417 = new System.Windows.Forms.Button();
      this.btnPreviewDataMatrix = new System.Windows.Forms.Button();
      this.NumericQRCodeModuleSize = new System.Windows.Forms.NumericUpDown();
      ((System.ComponentModel.ISupportInitialize)(this.VerticalPositionTrackBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.HorizontalPositionTrackBar)).BeginInit();
      this.QRCodeGroupBox.SuspendLayout();
      this.PDF417GroupBox.SuspendLayout();
      this.DataMatrixGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericDataMatrixMarginSize)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericDataMatrixModuleSize)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.NumericQRCodeModuleSize)).BeginInit();
      this.SuspendLayout();
      // 
      // VerticalPositionTrackBar
      // 
      this.VerticalPositionTrackBar.LargeChange = 1;
      this.VerticalPositionTrackBar.Location = new System.Drawing.Point(20, 21);
      this.VerticalPositionTrackBar.Maximum = 16;
      this.VerticalPositionTrackBar.Name = "VerticalPositionTrackBar";
      this.VerticalPositionTrackBar.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.VerticalPositionTrackBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.VerticalPositionTrackBar.Size = new System.Drawing.Size(45, 254);
      this.VerticalPositionTrackBar.TabIndex = 0;
      this.VerticalPositionTrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
      this.VerticalPositionTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ChangePositionTrackBar_MouseUp);
      // 
      // lblVerticalPosition
      // 
      this.lblVerticalPosition.AutoSize = true;
      this.lblVerticalPosition.Location = new System.Drawing.Point(5, 8);
      this.lblVerticalPosition.Name = "lblVerticalPosition";
      this.lblVerticalPosition.Size = new System.Drawing.Size(81, 12);
      this.lblVerticalPosition.TabIndex = 1;
      this.lblVerticalPosition.Text = "Vertical Position";
      // 
      // lblQRCodeString
      // 
      this.lblQRCodeString.AutoSize = true;
      this.lblQRCodeString.Location = new System.Drawing.Point(83, 24);
      this.lblQRCodeString.Name = "lblQRCodeString";
      this.lblQRCodeString.Size = new System.Drawing.Size(92, 12);
      this.lblQRCodeString.TabIndex = 2;
      this.lblQRCodeString.Text = "2D Barcode String";
      // 
      // tbxBarcodeString
      // 
      this.tbxBarcodeString.Location = new System.Drawing.Point(83, 40);
      this.tbxBarcodeString.Name = "tbxBarcodeString";
      this.tbxBarcodeString.Size = new System.Drawing.Size(507, 22);
      this.tbxBarcodeString.TabIndex = 3;
      // 
      // HorizontalPositionTrackBar
      // 
      this.HorizontalPositionTrackBar.LargeChange = 1;
      this.HorizontalPositionTrackBar.Location = new System.Drawing.Point(72, 230);
      this.HorizontalPositionTrackBar.Maximum = 16;
      this.HorizontalPositionTrackBar.Name = "HorizontalPositionTrackBar";
      this.HorizontalPositionTrackBar.Size = new System.Drawing.Size(330, 45);
      this.HorizontalPositionTrackBar.TabIndex = 4;
      this.HorizontalPositionTrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
      this.HorizontalPositionTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ChangePositionTrackBar_MouseUp);
      // 
      // lblHorizontalPosition
      // 
      this.lblHorizontalPosition.AutoSize = true;
      this.lblHorizontalPosition.Location = new System.Drawing.Point(83, 215);
      this.lblHorizontalPosition.Name = "lblHorizontalPosition";
      this.lblHorizontalPosition.Size = new System.Drawing.Size(94, 12);
      this.lblHorizontalPosition.TabIndex = 5;
      this.lblHorizontalPosition.Text = "Horizontal Position";
      // 
      // lblForeColor
      // 
      this.lblForeColor.AutoSize = true;
      this.lblForeColor.Location = new System.Drawing.Point(83, 171);
      this.lblForeColor.Name = "lblForeColor";
      this.lblForeColor.Size = new System.Drawing.Size(56, 12);
      this.lblForeColor.TabIndex = 6;
      this.lblForeColor.Text = "Fore Color";
      // 
      // btnForeColor
      // 
      this.btnForeColor.BackColor = System.Drawing.Color.Black;
      this.btnForeColor.Location = new System.Drawing.Point(141, 166);
      this.btnForeColor.Name = "btnForeColor";
      this.btnForeColor.Size = new System.Drawing.Size(80, 22);
      this.btnForeColor.TabIndex = 7;
      this.btnForeColor.UseVisualStyleBackColor = false;
      this.btnForeColor.Click += new System.EventHandler(this.btnForeColor_Click);
      // 
      // btnBackgroundColor
      // 
      this.btnBackgroundColor.BackColor = System.Drawing.Color.White;
      this.btnBackgroundColor.Location = new System.Drawing.Point(332, 166);
      this.btnBackgroundColor.Name = "btnBackgroundColor";
      this.btnBackgroundColor.Size = new System.Drawing.Size(80, 22);
      this.btnBackgroundColor.TabIndex = 9;
      this.btnBackgroundColor.UseVisualStyleBackColor = false;
      this.btnBackgroundColor.Click += new System.EventHandler(this.btnBackgroundColor_Click);
      // 
      // lblBackgroundColor
      // 
      this.lblBackgroundColor.AutoSize = true;
      this.lblBackgroundColor.Location = new System.Drawing.Point(237, 170);
      this.lblBackgroundColor.Name = "lblBackgroundColor";
      this.lblBackgroundColor.Size = new System.Drawing.Size(93, 12);
      this.lblBackgroundColor.TabIndex = 8;
      this.lblBackgroundColor.Text = "Background Color";
      // 
      // lblQRCodeEncoding
      // 
      this.lblQRCodeEncoding.AutoSize = true;
      this.lblQRCodeEncoding.Location = new System.Drawing.Point(6, 20);
      this.lblQRCodeEncoding.Name = "lblQRCodeEncoding";
      this.lblQRCodeEncoding.Size = new System.Drawing.Size(50, 12);
      this.lblQRCodeEncoding.TabIndex = 10;
      this.lblQRCodeEncoding.Text = "Encoding";
      // 
      // comboQRCodeEncoding
      // 
      this.comboQRCodeEncoding.FormattingEnabled = true;
      this.comboQRCodeEncoding.Items.AddRange(new object[] {
            "AlphaNumeric",
            "Numeric",
            "Byte"});
      this.comboQRCodeEncoding.Location = new System.Drawing.Point(92, 16);
      this.comboQRCodeEncoding.Name = "comboQRCodeEncoding";
      this.comboQRCodeEncoding.Size = new System.Drawing.Size(110, 20);
      this.comboQRCodeEncoding.TabIndex = 11;
      // 
      // comboCorrectionLevel
      // 
      this.comboCorrectionLevel.FormattingEnabled = true;
      this.comboCorrectionLevel.Items.AddRange(new object[] {
            "L (Low)",
            "M (Medium Low)",
            "Q (Medium High)",
            "H (High)"});
      this.comboCorrectionLevel.Location = new System.Drawing.Point(92, 41);
      this.comboCorrectionLevel.Name = "comboCorrectionLevel";
      this.comboCorrectionLevel.Size = new System.Drawing.Size(110, 20);
      this.comboCorrectionLevel.TabIndex = 13;
      // 
      // lblCorrectionLevel
      // 
      this.lblCorrectionLevel.AutoSize = true;
      this.lblCorrectionLevel.Location = new System.Drawing.Point(6, 44);
      this.lblCorrectionLevel.Name = "lblCorrectionLevel";
      this.lblCorrectionLevel.Size = new System.Drawing.Size(84, 12);
      this.lblCorrectionLevel.TabIndex = 12;
      this.lblCorrectionLevel.Text = "Correction Level";
      // 
      // lblQRCodeVersion
      // 
      this.lblQRCodeVersion.AutoSize = true;
      this.lblQRCodeVersion.Location = new System.Drawing.Point(103, 70);
      this.lblQRCodeVersion.Name = "lblQRCodeVersion";
      this.lblQRCodeVersion.Size = new System.Drawing.Size(41, 12);
      this.lblQRCodeVersion.TabIndex = 14;
      this.lblQRCodeVersion.Text = "Version";
      // 
      // comboQRCodeVersion
      // 
      this.comboQRCodeVersion.FormattingEnabled = true;
      this.comboQRCodeVersion.Items.AddRange(new object[] {
            "0 - Auto",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40"});
      this.comboQRCodeVersion.Location = new System.Drawing.Point(146, 67);
      this.comboQRCodeVersion.Name = "comboQRCodeVersion";
      this.comboQRCodeVersion.Size = new System.Drawing.Size(56, 20);
      this.comboQRCodeVersion.TabIndex = 15;
      // 
      // lblQRCodeSize
      // 
      this.lblQRCodeSize.AutoSize = true;
      this.lblQRCodeSize.Location = new System.Drawing.Point(6, 70);
      this.lblQRCodeSize.Name = "lblQRCodeSize";
      this.lblQRCodeSize.Size = new System.Drawing.Size(24, 12);
      this.lblQRCodeSize.TabIndex = 16;
      this.lblQRCodeSize.Text = "Size";
      // 
      // btnPreviewQRCode
      // 
      this.btnPreviewQRCode.Location = new System.Drawing.Point(242, 8);
      this.btnPreviewQRCode.Name = "btnPreviewQRCode";
      this.btnPreviewQRCode.Size = new System.Drawing.Size(112, 23);
      this.btnPreviewQRCode.TabIndex = 18;
      this.btnPreviewQRCode.Text = "Preview QRCode";
      this.btnPreviewQRCode.UseVisualStyleBackColor = true;
      this.btnPreviewQRCode.Click += new System.EventHandler(this.btnPreviewQRCode_Click);
      // 
      // btnApply
      // 
      this.btnApply.Location = new System.Drawing.Point(463, 243);
      this.btnApply.Name = "btnApply";
      this.btnApply.Size = new System.Drawing.Size(60, 23);
      this.btnApply.TabIndex = 19;
      this.btnApply.Text = "Apply";
      this.btnApply.UseVisualStyleBackColor = true;
      this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Location = new System.Drawing.Point(530, 243);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(60, 23);
      this.btnCancel.TabIndex = 20;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // SelectColorDialog
      // 
      this.SelectColorDialog.ShowHelp = true;
      // 
      // lbl2DBarcodeInfo
      // 
      this.lbl2DBarcodeInfo.AutoSize = true;
      this.lbl2DBarcodeInfo.Location = new System.Drawing.Point(83, 194);
      this.lbl2DBarcodeInfo.Name = "lbl2DBarcodeInfo";
      this.lbl2DBarcodeInfo.Size = new System.Drawing.Size(120, 12);
      this.lbl2DBarcodeInfo.TabIndex = 21;
      this.lbl2DBarcodeInfo.Text = "2D Barcode Information";
      // 
      // QRCodeGroupBox
      // 
      this.QRCodeGroupBox.Controls.Add(this.NumericQRCodeModuleSize);
      this.QRCodeGroupBox.Controls.Add(this.lblQRCodeEncoding);
      this.QRCodeGroupBox.Controls.Add(this.comboQRCodeEncoding);
      this.QRCodeGroupBox.Controls.Add(this.lblCorrectionLevel);
      this.QRCodeGroupBox.Controls.Add(this.comboCorrectionLevel);
      this.QRCodeGroupBox.Controls.Add(this.lblQRCodeSize);
      this.QRCodeGroupBox.Controls.Add(this.comboQRCodeVersion);
      this.QRCodeGroupBox.Controls.Add(this.lblQRCodeVersion);
      this.QRCodeGroupBox.Location = new System.Drawing.Point(83, 66);
      this.QRCodeGroupBox.Name = "QRCodeGroupBox";
      this.QRCodeGroupBox.Size = new System.Drawing.Size(209, 93);
      this.QRCodeGroupBox.TabIndex = 22;
      this.QRCodeGroupBox.TabStop = false;
      this.QRCodeGroupBox.Text = "QRCode Parameters";
      // 
      // PDF417GroupBox
      // 
      this.PDF417GroupBox.Controls.Add(this.lblPDF417Compaction);
      this.PDF417GroupBox.Controls.Add(this.comboPDF417Compaction);
      this.PDF417GroupBox.Controls.Add(this.lblPDF417Height);
      this.PDF417GroupBox.Controls.Add(this.tbxPDF417Height);
      this.PDF417GroupBox.Controls.Add(this.lblPDF417Width);
      this.PDF417GroupBox.Controls.Add(this.tbxPDF417Width);
      this.PDF417GroupBox.Location = new System.Drawing.Point(299, 66);
      this.PDF417GroupBox.Name = "PDF417GroupBox";
      this.PDF417GroupBox.Size = new System.Drawing.Size(150, 93);
      this.PDF417GroupBox.TabIndex = 23;
      this.PDF417GroupBox.TabStop = false;
      this.PDF417GroupBox.Text = "PDF417 Parameters";
      // 
      // lblPDF417Compaction
      // 
      this.lblPDF417Compaction.AutoSize = true;
      this.lblPDF417Compaction.Location = new System.Drawing.Point(6, 70);
      this.lblPDF417Compaction.Name = "lblPDF417Compaction";
      this.lblPDF417Compaction.Size = new System.Drawing.Size(62, 12);
      this.lblPDF417Compaction.TabIndex = 22;
      this.lblPDF417Compaction.Text = "Compaction";
      // 
      // comboPDF417Compaction
      // 
      this.comboPDF417Compaction.FormattingEnabled = true;
      this.comboPDF417Compaction.Items.AddRange(new object[] {
            "Auto",
            "Byte",
            "Numeric",
            "Text"});
      this.comboPDF417Compaction.Location = new System.Drawing.Point(73, 67);
      this.comboPDF417Compaction.Name = "comboPDF417Compaction";
      this.comboPDF417Compaction.Size = new System.Drawing.Size(70, 20);
      this.comboPDF417Compaction.TabIndex = 23;
      // 
      // lblPDF417Height
      // 
      this.lblPDF417Height.AutoSize = true;
      this.lblPDF417Height.Location = new System.Drawing.Point(6, 45);
      this.lblPDF417Height.Name = "lblPDF417Height";
      this.lblPDF417Height.Size = new System.Drawing.Size(64, 12);
      this.lblPDF417Height.TabIndex = 20;
      this.lblPDF417Height.Text = "Height Limit";
      // 
      // tbxPDF417Height
      // 
      this.tbxPDF417Height.Location = new System.Drawing.Point(73, 41);
      this.tbxPDF417Height.MaxLength = 4;
      this.tbxPDF417Height.Name = "tbxPDF417Height";
      this.tbxPDF417Height.Size = new System.Drawing.Size(70, 22);
      this.tbxPDF417Height.TabIndex = 21;
      this.tbxPDF417Height.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lblPDF417Width
      // 
      this.lblPDF417Width.AutoSize = true;
      this.lblPDF417Width.Location = new System.Drawing.Point(6, 20);
      this.lblPDF417Width.Name = "lblPDF417Width";
      this.lblPDF417Width.Size = new System.Drawing.Size(62, 12);
      this.lblPDF417Width.TabIndex = 18;
      this.lblPDF417Width.Text = "Width Limit";
      // 
      // tbxPDF417Width
      // 
      this.tbxPDF417Width.Location = new System.Drawing.Point(73, 16);
      this.tbxPDF417Width.MaxLength = 4;
      this.tbxPDF417Width.Name = "tbxPDF417Width";
      this.tbxPDF417Width.Size = new System.Drawing.Size(70, 22);
      this.tbxPDF417Width.TabIndex = 19;
      this.tbxPDF417Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // DataMatrixGroupBox
      // 
      this.DataMatrixGroupBox.Controls.Add(this.numericDataMatrixMarginSize);
      this.DataMatrixGroupBox.Controls.Add(this.lblDataMatrixMarginSize);
      this.DataMatrixGroupBox.Controls.Add(this.numericDataMatrixModuleSize);
      this.DataMatrixGroupBox.Controls.Add(this.lblDataMatrixModuleSize);
      this.DataMatrixGroupBox.Location = new System.Drawing.Point(456, 66);
      this.DataMatrixGroupBox.Name = "DataMatrixGroupBox";
      this.DataMatrixGroupBox.Size = new System.Drawing.Size(134, 93);
      this.DataMatrixGroupBox.TabIndex = 24;
      this.DataMatrixGroupBox.TabStop = false;
      this.DataMatrixGroupBox.Text = "Data Matrix Parameters";
      // 
      // numericDataMatrixMarginSize
      // 
      this.numericDataMatrixMarginSize.Location = new System.Drawing.Point(72, 42);
      this.numericDataMatrixMarginSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericDataMatrixMarginSize.Name = "numericDataMatrixMarginSize";
      this.numericDataMatrixMarginSize.Size = new System.Drawing.Size(55, 22);
      this.numericDataMatrixMarginSize.TabIndex = 20;
      this.numericDataMatrixMarginSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.numericDataMatrixMarginSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // lblDataMatrixMarginSize
      // 
      this.lblDataMatrixMarginSize.AutoSize = true;
      this.lblDataMatrixMarginSize.Location = new System.Drawing.Point(6, 45);
      this.lblDataMatrixMarginSize.Name = "lblDataMatrixMarginSize";
      this.lblDataMatrixMarginSize.Size = new System.Drawing.Size(61, 12);
      this.lblDataMatrixMarginSize.TabIndex = 19;
      this.lblDataMatrixMarginSize.Text = "Margin Size";
      // 
      // numericDataMatrixModuleSize
      // 
      this.numericDataMatrixModuleSize.Location = new System.Drawing.Point(72, 16);
      this.numericDataMatrixModuleSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericDataMatrixModuleSize.Name = "numericDataMatrixModuleSize";
      this.numericDataMatrixModuleSize.Size = new System.Drawing.Size(55, 22);
      this.numericDataMatrixModuleSize.TabIndex = 18;
      this.numericDataMatrixModuleSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.numericDataMatrixModuleSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // lblDataMatrixModuleSize
      // 
      this.lblDataMatrixModuleSize.AutoSize = true;
      this.lblDataMatrixModuleSize.Location = new System.Drawing.Point(6, 19);
      this.lblDataMatrixModuleSize.Name = "lblDataMatrixModuleSize";
      this.lblDataMatrixModuleSize.Size = new System.Drawing.Size(63, 12);
      this.lblDataMatrixModuleSize.TabIndex = 17;
      this.lblDataMatrixModuleSize.Text = "Module Size";
      // 
      // btnPreviewPDF417
      // 
      this.btnPreviewPDF417.Location = new System.Drawing.Point(360, 8);
      this.btnPreviewPDF417.Name = "btnPreviewPDF417";
      this.btnPreviewPDF417.Size = new System.Drawing.Size(112, 23);
      this.btnPreviewPDF417.TabIndex = 25;
      this.btnPreviewPDF417.Text = "Preview PDF417";
      this.btnPreviewPDF417.UseVisualStyleBackColor = true;
      this.btnPreviewPDF417.Click += new System.EventHandler(this.btnPreviewPDF417_Click);
      // 
      // btnPreviewDataMatrix
      // 
      this.btnPreviewDataMatrix.Location = new System.Drawing.Point(478, 8);
      this.btnPreviewDataMatrix.Name = "btnPreviewDataMatrix";
      this.btnPreviewDataMatrix.Size = new System.Drawing.Size(112, 23);
      this.btnPreviewDataMatrix.TabIndex = 26;
      this.btnPreviewDataMatrix.Text = "Preview Data Matrix";
      this.btnPreviewDataMatrix.UseVisualStyleBackColor = true;
      this.btnPreviewDataMatrix.Click += new System.EventHandler(this.btnPreviewDataMatrix_Click);
      // 
      // NumericQRCodeModuleSize
      // 
      this.NumericQRCodeModuleSize.Location = new System.Drawing.Point(34, 65);
      this.NumericQRCodeModuleSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.NumericQRCodeModuleSize.Name = "NumericQRCodeModuleSize";
      this.NumericQRCodeModuleSize.Size = new System.Drawing.Size(56, 22);
      this.NumericQRCodeModuleSize.TabIndex = 27;
      this.NumericQRCodeModuleSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.NumericQRCodeModuleSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // Insert2DBarcodeForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(602, 278);
      this.ControlBox = false;
      this.Controls.Add(this.btnPreviewDataMatrix);
      this.Controls.Add(this.btnPreviewPDF417);
      this.Controls.Add(this.DataMatrixGroupBox);
      this.Controls.Add(this.PDF417GroupBox);
      this.Controls.Add(this.QRCodeGroupBox);
      this.Controls.Add(this.lbl2DBarcodeInfo);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnApply);
      this.Controls.Add(this.btnPreviewQRCode);
      this.Controls.Add(this.btnBackgroundColor);
      this.Controls.Add(this.lblBackgroundColor);
      this.Controls.Add(this.btnForeColor);
      this.Controls.Add(this.lblForeColor);
      this.Controls.Add(this.lblHorizontalPosition);
      this.Controls.Add(this.HorizontalPositionTrackBar);
      this.Controls.Add(this.tbxBarcodeString);
      this.Controls.Add(this.lblQRCodeString);
      this.Controls.Add(this.lblVerticalPosition);
      this.Controls.Add(this.VerticalPositionTrackBar);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "Insert2DBarcodeForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Insert QR Code";
      ((System.ComponentModel.ISupportInitialize)(this.VerticalPositionTrackBar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.HorizontalPositionTrackBar)).EndInit();
      this.QRCodeGroupBox.ResumeLayout(false);
      this.QRCodeGroupBox.PerformLayout();
      this.PDF417GroupBox.ResumeLayout(false);
      this.PDF417GroupBox.PerformLayout();
      this.DataMatrixGroupBox.ResumeLayout(false);
      this.DataMatrixGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericDataMatrixMarginSize)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericDataMatrixModuleSize)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.NumericQRCodeModuleSize)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    /// <summary>
    /// LargeChange 1 and Maximum 16; wired only to MouseUp, which is why Apply repeats the
    /// placement for key or wheel moves.
    /// </summary>
    private System.Windows.Forms.TrackBar VerticalPositionTrackBar;
    private System.Windows.Forms.Label lblVerticalPosition;
    private System.Windows.Forms.Label lblQRCodeString;
    private System.Windows.Forms.TextBox tbxBarcodeString;
    private System.Windows.Forms.TrackBar HorizontalPositionTrackBar;
    private System.Windows.Forms.Label lblHorizontalPosition;
    private System.Windows.Forms.Label lblForeColor;
    private System.Windows.Forms.Button btnForeColor;
    private System.Windows.Forms.Button btnBackgroundColor;
    private System.Windows.Forms.Label lblBackgroundColor;
    private System.Windows.Forms.Label lblQRCodeEncoding;
    /// <summary>
    /// Items are AlphaNumeric, Numeric and Byte in that order; ResetDialog's index 2 selects Byte.
    /// </summary>
    private System.Windows.Forms.ComboBox comboQRCodeEncoding;
    private System.Windows.Forms.ComboBox comboCorrectionLevel;
    private System.Windows.Forms.Label lblCorrectionLevel;
    private System.Windows.Forms.Label lblQRCodeVersion;
    /// <summary>
    /// Item index equals the version number, with index 0 for Auto; the index is used both as the
    /// table's first dimension and as QRCodeVersion.
    /// </summary>
    private System.Windows.Forms.ComboBox comboQRCodeVersion;
    private System.Windows.Forms.Label lblQRCodeSize;
    private System.Windows.Forms.Button btnPreviewQRCode;
    private System.Windows.Forms.Button btnApply;
    private System.Windows.Forms.Button btnCancel;
    /// <summary>
    /// Shared by the fore and background colour buttons; each sets the starting colour before
    /// opening it.
    /// </summary>
    private System.Windows.Forms.ColorDialog SelectColorDialog;
    /// <summary>
    /// Rewritten after every placement with the type, pixel size and top-left position of the
    /// barcode.
    /// </summary>
    private System.Windows.Forms.Label lbl2DBarcodeInfo;
    private System.Windows.Forms.GroupBox QRCodeGroupBox;
    private System.Windows.Forms.GroupBox PDF417GroupBox;
    private System.Windows.Forms.Label lblPDF417Width;
    /// <summary>
    /// Up to four characters, parsed by int.Parse only when a PDF417 preview runs.
    /// </summary>
    private System.Windows.Forms.TextBox tbxPDF417Width;
    private System.Windows.Forms.Label lblPDF417Compaction;
    private System.Windows.Forms.ComboBox comboPDF417Compaction;
    private System.Windows.Forms.Label lblPDF417Height;
    private System.Windows.Forms.TextBox tbxPDF417Height;
    private System.Windows.Forms.GroupBox DataMatrixGroupBox;
    /// <summary>
    /// Minimum 1; ResetDialog sets 5, used as the Data Matrix module size.
    /// </summary>
    private System.Windows.Forms.NumericUpDown numericDataMatrixModuleSize;
    private System.Windows.Forms.Label lblDataMatrixModuleSize;
    private System.Windows.Forms.NumericUpDown numericDataMatrixMarginSize;
    private System.Windows.Forms.Label lblDataMatrixMarginSize;
    private System.Windows.Forms.Button btnPreviewPDF417;
    private System.Windows.Forms.Button btnPreviewDataMatrix;
    /// <summary>
    /// Minimum 1; ResetDialog sets 4, used as the QR Code scale.
    /// </summary>
    private System.Windows.Forms.NumericUpDown NumericQRCodeModuleSize;
  }
}

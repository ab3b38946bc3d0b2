// Issue 9 job 5: barcodes inserted through the image editor's 1D and 2D barcode dialogs, opened as the editor
// opens them from MainForm's btnImageProcessing_Click on an album image made for the run, then Save; the
// barcodes are read back with ZXing.Net where it reads the format.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GraphicDisplay_SetupTool;
using Xunit;
using ZXing;

namespace SetupTool.Tests
{
    /// <summary>
    /// Inserts barcodes through the editor's 1D and 2D dialogs with EditorRunner's helpers, then
    /// checks the previews, the refused input and the saved file.
    /// </summary>
    public class BarcodeTests : EditorRunner
    {
        // The caption the dialogs give their error boxes, from the tool's language resources.
        private static string ErrorCaption(ImageProcessingForm editor)
        {
            // Looked up by reflection from the editor's own resource manager and culture, so the
            // expected messages match the language the editor runs in.
            System.Resources.ResourceManager resources = (System.Resources.ResourceManager)typeof(ImageProcessingForm).GetProperty("LanguageResourcesObject", Any).GetValue(editor);
            return resources.GetString("MessageString_ErrorMessage", (System.Globalization.CultureInfo)typeof(ImageProcessingForm).GetProperty("LanguageCultureInformation", Any).GetValue(editor));
        }

        /// <summary>
        /// Restricted to the single format asked for; Code 39 extended mode lets lower case and
        /// punctuation read, and Codabar keeps its start and stop letters, as in A123456B. Null
        /// when nothing decodes.
        /// </summary>
        private static string Read(Bitmap image, BarcodeFormat format)
        {
            BarcodeReader reader = new BarcodeReader();
            reader.Options.PossibleFormats = new[] { format };
            reader.Options.TryHarder = true;
            reader.Options.UseCode39ExtendedMode = true;
            reader.Options.ReturnCodabarStartEnd = true;
            Result result = reader.Decode(image);
            return result == null ? null : result.Text;
        }

        /// <summary>
        /// Samples every second pixel in each direction, a quarter of them; an 800x480 image gives
        /// 96000 samples, each counted when its brightness is under 0.3.
        /// </summary>
        private static int DarkPixels(Bitmap image)
        {
            int count = 0;
            for (int y = 0; y < image.Height; y += 2)
            {
                for (int x = 0; x < image.Width; x += 2)
                {
                    count += image.GetPixel(x, y).GetBrightness() < 0.3f ? 1 : 0;
                }
            }
            return count;
        }

        // The editor on a light 800x480 album JPEG; then the item it saved: its file read back (then deleted), and the
        // width and height the list holds.
        private static void Run(List<string> messages, Func<ImageProcessingForm, (Func<bool> ready, Action act)[]> makeSteps, Action<(Bitmap image, int width, int height)> saved)
        {
            // The saved file is copied into memory before the Bitmap is built, so the file can be
            // deleted while the image is still in use.
            RunEditor(800, 480, graphics => graphics.Clear(Color.FromArgb(230, 240, 250)), messages, makeSteps, (main, file) =>
            {
                object item = LastItem(main);
                Bitmap image = new Bitmap(new MemoryStream(File.ReadAllBytes(file)));
                File.Delete(file);
                // Width and height come from the list item, not the bitmap, so the test checks
                // what the list records.
                saved((image, (int)Get(item, "ImageWidth"), (int)Get(item, "ImageHeight")));
            });
        }

        [Fact]
        public void OneDimensionalBarcodesOfEveryListedFormatAreInsertedAndSaved()
        {
            // format as listed, text, what ZXing.Net reads back (check digits added), or null where it reads no such format
            (string format, string text, BarcodeFormat reader, string read)[] cases =
            {
                ("Bookland/ISBN", "0306406152", BarcodeFormat.EAN_13, "9780306406157"),
                ("Codabar", "A123456B", BarcodeFormat.CODABAR, "A123456B"),
                ("Code 11", "123-45", 0, null),
                ("Code 128", "Hello 128", BarcodeFormat.CODE_128, "Hello 128"),
                ("Code 128-A", "HELLO", BarcodeFormat.CODE_128, "HELLO"),
                ("Code 128-B", "Hello", BarcodeFormat.CODE_128, "Hello"),
                ("Code 128-C", "123456", BarcodeFormat.CODE_128, "123456"),
                ("Code 39", "CODE-39", BarcodeFormat.CODE_39, "CODE-39"),
                ("Code 39 Extended", "Code39 ext!", BarcodeFormat.CODE_39, "Code39 ext!"),
                ("Code 93", "CODE93 x", BarcodeFormat.CODE_93, "CODE93 x"),
                ("EAN-13", "590123412345", BarcodeFormat.EAN_13, "5901234123457"),
                ("EAN-8", "9638507", BarcodeFormat.EAN_8, "96385074"),
                ("FIM", "A", 0, null),
                ("Interleaved 2 of 5", "12345678", BarcodeFormat.ITF, "12345678"),
                ("ITF-14", "1234567890123", BarcodeFormat.ITF, "12345678901231"),
                ("LOGMARS", "LOGMARS1", BarcodeFormat.CODE_39, "LOGMARS1K"),
                ("MSI 2 Mod 10", "1234567", BarcodeFormat.MSI, "123456741"),
                ("MSI Mod 10", "1234567", BarcodeFormat.MSI, "12345674"),
                ("MSI Mod 11", "1234560", BarcodeFormat.MSI, "12345607"),
                ("MSI Mod 11 Mod 10", "1234560", BarcodeFormat.MSI, "123456071"),
                ("PostNet", "12345", 0, null),
                ("Standard 2 of 5", "12345", 0, null),
                ("Telepen", "Telepen", 0, null),
                ("UPC 2 Digit Ext.", "12", 0, null),
                ("UPC 5 Digit Ext.", "52495", 0, null),
                ("UPC-A", "03600029145", BarcodeFormat.UPC_A, "036000291452"),
                ("UPC-E", "0123456", BarcodeFormat.UPC_E, "01234565"),
            };
            List<string> messages = new List<string>();
            List<string> wrong = new List<string>();
            Form dialog = null;
            Bitmap beforeRefused = null;
            string caption = null;
            // Each step pairs a condition with its action, in this order: open the dialog, preview
            // every case, try a refused value, apply a valid EAN-13, save.
            Run(messages, editor =>
            {
                dialog = (Form)Get(editor, "Insert1DBarcodeDialog");
                ComboBox formats = (ComboBox)Get(dialog, "comboBarcodeFormat");
                TextBox text = (TextBox)Get(dialog, "tbxBarcodeString");
                return new (Func<bool>, Action)[]
                {
                    (() => editor.Visible, () =>
                    {
                        // Cleared once the editor is shown, so only boxes raised from here on are
                        // compared at the end.
                        messages.Clear();
                        caption = ErrorCaption(editor);
                        Click(editor, "btnInsert1DBarcode");
                    }),
                    (() => dialog.Visible, () =>
                    {
                        // Sorted on both sides, so the dialog must list exactly these formats, in
                        // any order.
                        Assert.Equal(cases.Select(c => c.format).OrderBy(f => f), formats.Items.Cast<string>().OrderBy(f => f));
                        foreach (var c in cases)
                        {
                            formats.SelectedItem = c.format;
                            text.Text = c.text;
                            Click(dialog, "btnPreview1DBarcode");
                            Bitmap result = Image(editor);
                            // Formats ZXing.Net cannot read pass as null when more than 100
                            // sampled pixels are dark; fewer gives "no bars" and a mismatch.
                            string read = c.read == null ? (DarkPixels(result) > 100 ? null : "no bars") : Read(result, c.reader);
                            if (read != c.read)
                            {
                                // Mismatches are gathered instead of asserted, so one run lists
                                // every failing format.
                                wrong.Add(c.format + ": " + (read ?? "unread"));
                            }
                        }
                        // The image before a refused preview; EAN-13 takes only digits, so ABC
                        // raises the error box the next step waits for.
                        beforeRefused = Image(editor);
                        formats.SelectedItem = "EAN-13";
                        text.Text = "ABC";
                        Click(dialog, "btnPreview1DBarcode");
                    }),
                    (() => messages.Count > 0, () =>
                    {
                        // The same instance shows that the refused preview left the image
                        // unchanged.
                        Assert.Same(beforeRefused, Image(editor));
                        formats.SelectedItem = "EAN-13";
                        text.Text = "590123412345";
                        Click(dialog, "btnPreview1DBarcode");
                        // A fresh valid preview before Apply, so the applied barcode is the one
                        // the saved file should carry.
                        Click(dialog, "btnApply");
                    }),
                    (() => !dialog.Visible, () => Click(editor, "btnSaveEditing")),
                };
            }, saved =>
            {
                Assert.Equal((800, 480), (saved.width, saved.height));
                // The saved image keeps 800x480 and reads back with check digit 7 added.
                Assert.Equal("5901234123457", Read(saved.image, BarcodeFormat.EAN_13));
            });
            Assert.Empty(wrong);
            // Exactly one error box, the one from the refused EAN-13 text.
            Assert.Equal(new[] { caption + ": Exception!! Please Check All Parameters!!" }, messages);
        }

        [Fact]
        public void QrPdf417AndDataMatrixCodesAreInsertedWithTheDialogsChecksAndSaved()
        {
            List<string> messages = new List<string>();
            List<string> wrong = new List<string>();
            Form dialog = null;
            Bitmap source = null;
            string caption = null;
            Run(messages, editor =>
            {
                dialog = (Form)Get(editor, "Insert2DBarcodeDialog");
                TextBox text = (TextBox)Get(dialog, "tbxBarcodeString");
                Label info = (Label)Get(dialog, "lbl2DBarcodeInfo");
                // Previews the text with the button and returns what ZXing.Net reads in the editor's image, or null.
                Func<string, string, BarcodeFormat, string> preview = (button, value, format) =>
                {
                    text.Text = value;
                    info.Text = String.Empty;
                    Click(dialog, button);
                    return info.Text == String.Empty ? null : Read(Image(editor), format);
                };
                // Records a mismatch instead of failing, so every case is tried in one run.
                Action<string, string, string, BarcodeFormat, string> expect = (what, button, value, format, read) =>
                {
                    string result = preview(button, value, format);
                    if (result != read)
                    {
                        wrong.Add(what + ": " + (result ?? "not drawn"));
                    }
                };
                return new (Func<bool>, Action)[]
                {
                    (() => editor.Visible, () =>
                    {
                        messages.Clear();
                        caption = ErrorCaption(editor);
                        // Kept to check that Apply without a preview leaves the editor's image as
                        // the same instance.
                        source = Image(editor);
                        Click(editor, "btnInsert2DBarcode");
                    }),
                    // Apply without a preview keeps the image as it was.
                    (() => dialog.Visible, () => Click(dialog, "btnApply")),
                    (() => !dialog.Visible, () =>
                    {
                        Assert.Same(source, Image(editor));
                        Click(editor, "btnInsert2DBarcode");
                    }),
                    (() => dialog.Visible, () =>
                    {
                        ComboBox mode = (ComboBox)Get(dialog, "comboQRCodeEncoding");
                        ComboBox version = (ComboBox)Get(dialog, "comboQRCodeVersion");
                        ComboBox level = (ComboBox)Get(dialog, "comboCorrectionLevel");
                        ComboBox compaction = (ComboBox)Get(dialog, "comboPDF417Compaction");
                        // AlphaNumeric mode, the fourth correction level, the third version entry
                        // and 4-pixel modules; the size check below works out as (25 + 8) modules
                        // × 4 pixels = 132.
                        mode.SelectedItem = "AlphaNumeric";
                        level.SelectedIndex = 3;
                        version.SelectedIndex = 2;
                        ((NumericUpDown)Get(dialog, "NumericQRCodeModuleSize")).Value = 4;
                        expect("QR", "btnPreviewQRCode", "HELLO 2D 123", BarcodeFormat.QR_CODE, "HELLO 2D 123");
                        // version 2 is 25 modules, with the 4 module quiet zone at 4 pixels a module
                        Assert.StartsWith("[QRCode] Barcode Size = (132,132)", info.Text);
                        // QR alphanumeric mode has no lower case letters, so this is refused with
                        // the encoder exception box, the first expected message.
                        expect("QR lower case as AlphaNumeric", "btnPreviewQRCode", "hello", BarcodeFormat.QR_CODE, null);
                        // version 1 at M holds 34 digits or 14 bytes
                        mode.SelectedItem = "Numeric";
                        level.SelectedIndex = 1;
                        version.SelectedIndex = 1;
                        // 34 digits fit and read back; 35 are refused with the length message.
                        expect("QR 34 digits", "btnPreviewQRCode", new string('7', 34), BarcodeFormat.QR_CODE, new string('7', 34));
                        expect("QR 35 digits", "btnPreviewQRCode", new string('7', 35), BarcodeFormat.QR_CODE, null);
                        mode.SelectedItem = "Byte";
                        // Fifteen bytes exceed the 14 allowed and are refused the same way.
                        expect("QR 15 bytes", "btnPreviewQRCode", new string('q', 15), BarcodeFormat.QR_CODE, null);
                        // This compaction entry takes only digits, so 12AB is refused with the
                        // PDF417 encoder box.
                        compaction.SelectedIndex = 2;
                        expect("PDF417 numeric", "btnPreviewPDF417", "1234567890123", BarcodeFormat.PDF_417, "1234567890123");
                        expect("PDF417 letters as numeric", "btnPreviewPDF417", "12AB", BarcodeFormat.PDF_417, null);
                        compaction.SelectedIndex = 3;
                        expect("PDF417 text", "btnPreviewPDF417", "PDF 417 text", BarcodeFormat.PDF_417, "PDF 417 text");
                        expect("DataMatrix", "btnPreviewDataMatrix", "DataMatrix 2D", BarcodeFormat.DATA_MATRIX, "DataMatrix 2D");
                        // DataMatrix was previewed last, so it is what Apply places.
                        Click(dialog, "btnApply");
                    }),
                    (() => !dialog.Visible, () => Click(editor, "btnSaveEditing")),
                };
            }, saved =>
            {
                Assert.Equal((800, 480), (saved.width, saved.height));
                // The DataMatrix reads back from the saved 800x480 file.
                Assert.Equal("DataMatrix 2D", Read(saved.image, BarcodeFormat.DATA_MATRIX));
            });
            Assert.Empty(wrong);
            // The four boxes in the order of the refused previews: lower case QR, 35 digits, 15
            // bytes, letters in numeric PDF417.
            Assert.Equal(new[]
            {
                caption + ": QRCode Encoder Exception!!",
                caption + ": String Length(35) is Overflow!! Must be Less Than 34",
                caption + ": String Length(15) is Overflow!! Must be Less Than 14",
                caption + ": PDF417 Encoder Exception!!",
            }, messages);
        }
    }
}

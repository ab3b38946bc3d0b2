// Issue 9 job 5: barcodes inserted through the image editor's 1D and 2D barcode dialogs, opened as the editor
// opens them from MainForm's btnImageProcessing_Click on an album image made for the run, then Save; the
// barcodes are read back with ZXing.Net where it reads the format.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using GraphicDisplay_SetupTool;
using Xunit;
using ZXing;

namespace SetupTool.Tests
{
    public class BarcodeTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, Any).GetValue(owner);
        }

        private static void Click(object owner, string button)
        {
            ((Button)Field(owner, button)).PerformClick();
        }

        private static Bitmap Edited(ImageProcessingForm editor)
        {
            return (Bitmap)typeof(ImageProcessingForm).GetProperty("InternalCurrentBitmap", Any).GetValue(editor);
        }

        // The caption the dialogs give their error boxes, from the tool's language resources.
        private static string ErrorCaption(ImageProcessingForm editor)
        {
            System.Resources.ResourceManager resources = (System.Resources.ResourceManager)typeof(ImageProcessingForm).GetProperty("LanguageResourcesObject", Any).GetValue(editor);
            return resources.GetString("MessageString_ErrorMessage", (System.Globalization.CultureInfo)typeof(ImageProcessingForm).GetProperty("LanguageCultureInformation", Any).GetValue(editor));
        }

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

        // Makes MainForm as Program does, adds a light 800x480 JPEG to the first album and runs btnImageProcessing_Click
        // on it. A timer answers message boxes (keeping "caption: text", the first step clears those of the start) and
        // posts each step once it is ready, so that a step that opens a dialog does not hold the timer. A step that fails,
        // or waits over 20 s, closes every dialog. After the editor closes, saved(main) checks what was saved.
        private static void RunEditor(List<string> messages, Func<ImageProcessingForm, (Func<bool> ready, Action act)[]> makeSteps, Action<MainForm> saved)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                MainForm main = null;
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                string path = Path.Combine(Path.GetTempPath(), "barcode-album-" + Guid.NewGuid().ToString("N") + ".jpg");
                try
                {
                    main = new MainForm();
                    main.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), main, "MainForm_FormClosed");
                    MainForm owner = main;
                    (Func<bool> ready, Action act)[] steps = makeSteps((ImageProcessingForm)Field(main, "ImageProcessingDialog"));
                    int next = 0;
                    DateTime waitingSince = DateTime.Now;
                    Action<Exception> fail = e =>
                    {
                        error = error ?? e;
                        next = steps.Length;
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != owner).ToArray())
                        {
                            open.DialogResult = DialogResult.Cancel;
                        }
                    };
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None).ToArray())
                        {
                            messages.Add(open.Text + ": " + open.GetType().GetField("msgbox_text", Any).GetValue(open));
                            open.DialogResult = DialogResult.OK;
                        }
                        if (next < steps.Length && steps[next].ready())
                        {
                            Action act = steps[next++].act;
                            waitingSince = DateTime.Now;
                            owner.BeginInvoke((Action)(() =>
                            {
                                try { act(); }
                                catch (Exception failure) { fail(failure); }
                            }));
                        }
                        else if (next < steps.Length && DateTime.Now > waitingSince.AddSeconds(20))
                        {
                            fail(new TimeoutException("step " + next + " never became ready; messages: " + String.Join(" | ", messages)));
                        }
                    };
                    timer.Start();
                    main.Show();
                    Application.DoEvents();
                    using (Bitmap picture = new Bitmap(800, 480))
                    {
                        using (Graphics graphics = Graphics.FromImage(picture))
                        {
                            graphics.Clear(Color.FromArgb(230, 240, 250));
                        }
                        picture.Save(path, ImageFormat.Jpeg);
                    }
                    ComboBox albums = (ComboBox)Field(main, "comboUserAlbums");
                    if (albums.Items.Count == 0)
                    {
                        typeof(MainForm).GetMethod("RefreshGraphicSettingControls", Any).Invoke(main, null);
                    }
                    albums.SelectedIndex = 0;
                    Type operation = typeof(MainForm).GetNestedType("EnumImageListOperation", Any);
                    typeof(MainForm).GetMethod("ImageListOperation", Any).Invoke(main, new object[] { Enum.Parse(operation, "AddToLast"), -1, path });
                    typeof(MainForm).GetMethod("btnImageProcessing_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                    if (error == null)
                    {
                        Assert.Equal(steps.Length, next);
                        saved(main);
                    }
                }
                catch (Exception e)
                {
                    error = error ?? (e is TargetInvocationException ? e.InnerException : e);
                }
                finally
                {
                    timer.Stop();
                    File.Delete(path);
                    if (main != null)
                    {
                        main.Dispose();
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(120000))
            {
                throw new TimeoutException("the editor did not close");
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        // The album item the editor saved: its file read back (then deleted), and the width and height the list holds.
        private static (Bitmap image, int width, int height) SavedItem(MainForm main)
        {
            System.Collections.IList albums = (System.Collections.IList)Field(main, "ImageAlbumCollection");
            System.Collections.IList items = (System.Collections.IList)Field(albums[0], "ImageListCollection");
            object item = items[items.Count - 1];
            string file = Path.Combine((string)Field(item, "PathName"), (string)Field(item, "FileName")).Replace('\\', Path.DirectorySeparatorChar);
            Bitmap image = new Bitmap(new MemoryStream(File.ReadAllBytes(file)));
            File.Delete(file);
            return (image, (int)Field(item, "ImageWidth"), (int)Field(item, "ImageHeight"));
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
            RunEditor(messages, editor =>
            {
                dialog = (Form)Field(editor, "Insert1DBarcodeDialog");
                ComboBox formats = (ComboBox)Field(dialog, "comboBarcodeFormat");
                TextBox text = (TextBox)Field(dialog, "tbxBarcodeString");
                return new (Func<bool>, Action)[]
                {
                    (() => editor.Visible, () =>
                    {
                        messages.Clear();
                        caption = ErrorCaption(editor);
                        Click(editor, "btnInsert1DBarcode");
                    }),
                    (() => dialog.Visible, () =>
                    {
                        Assert.Equal(cases.Select(c => c.format).OrderBy(f => f), formats.Items.Cast<string>().OrderBy(f => f));
                        foreach (var c in cases)
                        {
                            formats.SelectedItem = c.format;
                            text.Text = c.text;
                            Click(dialog, "btnPreview1DBarcode");
                            Bitmap result = Edited(editor);
                            string read = c.read == null ? (DarkPixels(result) > 100 ? null : "no bars") : Read(result, c.reader);
                            if (read != c.read)
                            {
                                wrong.Add(c.format + ": " + (read ?? "unread"));
                            }
                        }
                        beforeRefused = Edited(editor);
                        formats.SelectedItem = "EAN-13";
                        text.Text = "ABC";
                        Click(dialog, "btnPreview1DBarcode");
                    }),
                    (() => messages.Count > 0, () =>
                    {
                        Assert.Same(beforeRefused, Edited(editor));
                        formats.SelectedItem = "EAN-13";
                        text.Text = "590123412345";
                        Click(dialog, "btnPreview1DBarcode");
                        Click(dialog, "btnApply");
                    }),
                    (() => !dialog.Visible, () => Click(editor, "btnSaveEditing")),
                };
            }, main =>
            {
                var saved = SavedItem(main);
                Assert.Equal((800, 480), (saved.width, saved.height));
                Assert.Equal("5901234123457", Read(saved.image, BarcodeFormat.EAN_13));
            });
            Assert.Empty(wrong);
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
            RunEditor(messages, editor =>
            {
                dialog = (Form)Field(editor, "Insert2DBarcodeDialog");
                TextBox text = (TextBox)Field(dialog, "tbxBarcodeString");
                Label info = (Label)Field(dialog, "lbl2DBarcodeInfo");
                // Previews the text with the button and returns what ZXing.Net reads in the editor's image, or null.
                Func<string, string, BarcodeFormat, string> preview = (button, value, format) =>
                {
                    text.Text = value;
                    info.Text = String.Empty;
                    Click(dialog, button);
                    return info.Text == String.Empty ? null : Read(Edited(editor), format);
                };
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
                        source = Edited(editor);
                        Click(editor, "btnInsert2DBarcode");
                    }),
                    // Apply without a preview keeps the image as it was.
                    (() => dialog.Visible, () => Click(dialog, "btnApply")),
                    (() => !dialog.Visible, () =>
                    {
                        Assert.Same(source, Edited(editor));
                        Click(editor, "btnInsert2DBarcode");
                    }),
                    (() => dialog.Visible, () =>
                    {
                        ComboBox mode = (ComboBox)Field(dialog, "comboQRCodeEncoding");
                        ComboBox version = (ComboBox)Field(dialog, "comboQRCodeVersion");
                        ComboBox level = (ComboBox)Field(dialog, "comboCorrectionLevel");
                        ComboBox compaction = (ComboBox)Field(dialog, "comboPDF417Compaction");
                        mode.SelectedItem = "AlphaNumeric";
                        level.SelectedIndex = 3;
                        version.SelectedIndex = 2;
                        ((NumericUpDown)Field(dialog, "NumericQRCodeModuleSize")).Value = 4;
                        expect("QR", "btnPreviewQRCode", "HELLO 2D 123", BarcodeFormat.QR_CODE, "HELLO 2D 123");
                        // version 2 is 25 modules, with the 4 module quiet zone at 4 pixels a module
                        Assert.StartsWith("[QRCode] Barcode Size = (132,132)", info.Text);
                        expect("QR lower case as AlphaNumeric", "btnPreviewQRCode", "hello", BarcodeFormat.QR_CODE, null);
                        // version 1 at M holds 34 digits or 14 bytes
                        mode.SelectedItem = "Numeric";
                        level.SelectedIndex = 1;
                        version.SelectedIndex = 1;
                        expect("QR 34 digits", "btnPreviewQRCode", new string('7', 34), BarcodeFormat.QR_CODE, new string('7', 34));
                        expect("QR 35 digits", "btnPreviewQRCode", new string('7', 35), BarcodeFormat.QR_CODE, null);
                        mode.SelectedItem = "Byte";
                        expect("QR 15 bytes", "btnPreviewQRCode", new string('q', 15), BarcodeFormat.QR_CODE, null);
                        compaction.SelectedIndex = 2;
                        expect("PDF417 numeric", "btnPreviewPDF417", "1234567890123", BarcodeFormat.PDF_417, "1234567890123");
                        expect("PDF417 letters as numeric", "btnPreviewPDF417", "12AB", BarcodeFormat.PDF_417, null);
                        compaction.SelectedIndex = 3;
                        expect("PDF417 text", "btnPreviewPDF417", "PDF 417 text", BarcodeFormat.PDF_417, "PDF 417 text");
                        expect("DataMatrix", "btnPreviewDataMatrix", "DataMatrix 2D", BarcodeFormat.DATA_MATRIX, "DataMatrix 2D");
                        Click(dialog, "btnApply");
                    }),
                    (() => !dialog.Visible, () => Click(editor, "btnSaveEditing")),
                };
            }, main =>
            {
                var saved = SavedItem(main);
                Assert.Equal((800, 480), (saved.width, saved.height));
                Assert.Equal("DataMatrix 2D", Read(saved.image, BarcodeFormat.DATA_MATRIX));
            });
            Assert.Empty(wrong);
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

// Issue 9 jobs 1-4 and 6: the image editor opened by MainForm's btnImageProcessing_Click on an album image made for
// the run (a JPEG, 80x40 unless a test needs it wider than the preview: top left red, bottom left green, right half blue), driven through its buttons and dialogs,
// then Save or Abort; the pixels of the editor's result and of the saved album file are checked.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GraphicDisplay_SetupTool;
using Xunit;

namespace SetupTool.Tests
{
    /// <summary>
    /// Each test runs the editor through RunEditor on a picture painted by Run and checks pixels
    /// with Near. Near allows a difference of under 40 in each channel, so expected Red (200,0,0)
    /// accepts R from 161 to 239 and G and B up to 39.
    /// </summary>
    public class EditorTests : EditorRunner
    {
        private static readonly Color Red = Color.FromArgb(200, 0, 0), Green = Color.FromArgb(0, 160, 0), Blue = Color.FromArgb(0, 0, 200);
        /// <summary>
        /// These are the editor's dialog fields. A step with no form name waits until none of them
        /// is visible, so an editor step never runs while a dialog is still up.
        /// </summary>
        private static readonly string[] Dialogs = { "SetContrastDialog", "SetBrightnessDialog", "ColorFilterDialog", "SetGammaDialog", "InsertTextDialog", "ImageResizeDialog" };

        private static void Call(object owner, string method)
        {
            // This invokes an event handler directly, with null for both its sender and its event
            // arguments.
            owner.GetType().GetMethod(method, Any).Invoke(owner, new object[] { null, null });
        }

        private static void Near(Color expected, Bitmap image, int x, int y)
        {
            Color actual = image.GetPixel(x, y);
            Assert.True(Math.Abs(expected.R - actual.R) < 40 && Math.Abs(expected.G - actual.G) < 40 && Math.Abs(expected.B - actual.B) < 40,
                "pixel (" + x + "," + y + ") is " + actual + ", expected about " + expected);
        }

        private static Rectangle CropArea(ImageProcessingForm editor)
        {
            // This is the crop rectangle as the editor holds it. The tests compare it with pixel
            // positions of the image, not of the preview.
            return (Rectangle)typeof(ImageProcessingForm).GetMethod("GetCropRectangle", Any).Invoke(editor, null);
        }

        private static void Crop(ImageProcessingForm editor, int x, int y, int width, int height)
        {
            ((TextBox)Get(editor, "tbxCropStartX")).Text = x.ToString();
            ((TextBox)Get(editor, "tbxCropStartY")).Text = y.ToString();
            ((TextBox)Get(editor, "tbxCropWidth")).Text = width.ToString();
            ((TextBox)Get(editor, "tbxCropHeight")).Text = height.ToString();
            // The four boxes are filled before the click, because btnCropArea reads the area from
            // them.
            Click(editor, "btnCropArea");
        }

        // The editor on the run's image (width x height), each step run once its form (the editor, or the editor's dialog
        // named) is shown, and the editor's step once no dialog is; then after(main, album file).
        private static void Run((string form, Action<ImageProcessingForm> act)[] steps, Action<MainForm, string> after, int width = 80, int height = 40)
        {
            // Each step becomes a (ready, act) pair for RunEditor. The ready check waits for the
            // named dialog to be visible, or, for an editor step, for the editor to be visible
            // with every dialog in Dialogs hidden.
            RunEditor(width, height, graphics =>
            {
                graphics.Clear(Blue);
                // With 80x40 the red quarter is x 0..39, y 0..19, the green quarter is x 0..39, y
                // 20..39, and the right half x 40..79 stays blue.
                graphics.FillRectangle(new SolidBrush(Red), 0, 0, width / 2, height / 2);
                graphics.FillRectangle(new SolidBrush(Green), 0, height / 2, width / 2, height / 2);
            }, new List<string>(), editor => steps.Select(step => ((Func<bool>)(() => step.form == null
                ? editor.Visible && Dialogs.All(d => !((Form)Get(editor, d)).Visible)
                : ((Form)Get(editor, step.form)).Visible), (Action)(() => step.act(editor)))).ToArray(), after);
        }

        // The album item's size as the list holds it, checked against the file at its path.
        private static void SavedAs(MainForm main, string file, int width, int height)
        {
            object item = LastItem(main);
            // The list item's width, height and size are compared, as a whole, with the expected
            // size and the file's length on disk.
            Assert.Equal(new object[] { width, height, new FileInfo(file).Length }, new[] { Get(item, "ImageWidth"), Get(item, "ImageHeight"), Get(item, "ImageSize") });
        }

        /// <summary>
        /// The assertions imply a clockwise turn for btnRotate90: the red top left lands at the top
        /// right (30,10) of the 40x80 result, and the blue right half lands at the bottom. The 270
        /// and 180 turns, then FlipX and FlipY, bring the picture back to its first layout.
        /// </summary>
        [Fact]
        public void RotateFlipAndColourButtonsThenSaveReplacesTheAlbumFile()
        {
            Run(new (string, Action<ImageProcessingForm>)[]
            {
                (null, e => { Click(e, "btnRotate90"); Assert.Equal(new Size(40, 80), Image(e).Size); Near(Red, Image(e), 30, 10); Near(Blue, Image(e), 20, 70); }),
                (null, e => { Click(e, "btnRotate270"); Near(Red, Image(e), 10, 8); Click(e, "btnRotate180"); Near(Red, Image(e), 70, 32); Near(Blue, Image(e), 10, 8); }),
                (null, e => { Click(e, "btnFlipX"); Near(Red, Image(e), 10, 32); Click(e, "btnFlipY"); Near(Red, Image(e), 10, 8); Near(Green, Image(e), 10, 32); }),
                // within the crop area only: the left half inverted, the right half kept
                (null, e => { Crop(e, 0, 0, 40, 40); ((CheckBox)Get(e, "chkWithinCropAreaOnly")).Checked = true; Click(e, "btnInvert"); }),
                (null, e => { Near(Color.FromArgb(55, 255, 255), Image(e), 10, 8); Near(Blue, Image(e), 70, 20); Click(e, "btnRemoveCropArea"); Click(e, "btnInvert"); Near(Red, Image(e), 10, 8); Near(Color.FromArgb(255, 255, 55), Image(e), 70, 20); }),
                (null, e => { Click(e, "btnGrayscale"); Near(Color.FromArgb(60, 60, 60), Image(e), 10, 8); Click(e, "btnSepiaTone"); Color sepia = Image(e).GetPixel(10, 8); Assert.True(sepia.R > sepia.G && sepia.G > sepia.B, sepia.ToString()); }),
                (null, e => Click(e, "btnSaveEditing")),
            }, (main, file) =>
            {
                // Saving moved the album file under the Default folder beside the program.
                Assert.Contains(Path.Combine(Application.StartupPath, "Default"), file);
                using (Bitmap saved = new Bitmap(new MemoryStream(File.ReadAllBytes(file))))
                {
                    // The colour expected here is the red quarter after an invert with the crop
                    // area, an invert without it, grayscale and sepia.
                    Near(Color.FromArgb(81, 72, 56), saved, 10, 8);
                }
                SavedAs(main, file, 80, 40);
                // The saved file sits outside the run's temp folder, so the test removes it
                // itself.
                File.Delete(file);
            });
        }

        /// <summary>
        /// Blue (0,0,200) brightened by 50 becomes (50,50,250). The contrast step pushes it to
        /// (0,0,255), and Undo restores it. Gamma applied at its start value, and text applied with
        /// the dialog's start values, leave the pixel as it is. The red filter's preview drops blue
        /// below 40, and Cancel takes that change back.
        /// </summary>
        [Fact]
        public void DialogsPreviewApplyOrCancelAndAbortLeavesTheAlbumFile()
        {
            Run(new (string, Action<ImageProcessingForm>)[]
            {
                (null, e => Click(e, "btnBrightness")),
                // the sliders moved as keys move them (no mouse release), then Apply
                ("SetBrightnessDialog", e => { object d = Get(e, "SetBrightnessDialog"); ((TrackBar)Get(d, "BrightnessTrackBar")).Value = 50; Click(d, "btnApply"); }),
                (null, e => { Near(Color.FromArgb(50, 50, 250), Image(e), 70, 20); Click(e, "btnContrast"); }),
                ("SetContrastDialog", e => { object d = Get(e, "SetContrastDialog"); ((TrackBar)Get(d, "ContrastTrackBar")).Value = 100; Click(d, "btnApply"); }),
                (null, e => { Near(Color.FromArgb(0, 0, 255), Image(e), 70, 20); Click(e, "btnUndo"); Near(Color.FromArgb(50, 50, 250), Image(e), 70, 20); Click(e, "btnGamma"); }),
                ("SetGammaDialog", e => Click(Get(e, "SetGammaDialog"), "btnApply")),
                (null, e => { Near(Color.FromArgb(50, 50, 250), Image(e), 70, 20); Click(e, "btnColorFilter"); }),
                ("ColorFilterDialog", e => { object d = Get(e, "ColorFilterDialog"); Click(d, "btnRedFilter"); Assert.True(Image(e).GetPixel(70, 20).B < 40); Click(d, "btnCancel"); }),
                (null, e => { Near(Color.FromArgb(50, 50, 250), Image(e), 70, 20); Click(e, "btnInsertText"); }),
                ("InsertTextDialog", e => Click(Get(e, "InsertTextDialog"), "btnApply")),
                (null, e => { Near(Color.FromArgb(50, 50, 250), Image(e), 70, 20); Click(e, "btnInsertText"); }),
                ("InsertTextDialog", e =>
                {
                    // White bold "WWWW" goes at 0,0, on the red quarter.
                    object d = Get(e, "InsertTextDialog");
                    ((TextBox)Get(d, "tbxInsertPositionX")).Text = "0";
                    ((TextBox)Get(d, "tbxInsertPositionY")).Text = "0";
                    ((TextBox)Get(d, "tbxTextString")).Text = "WWWW";
                    ((ComboBox)Get(d, "comboFontColor1")).SelectedItem = "White";
                    ((CheckBox)Get(d, "chkFontStyleBold")).Checked = true;
                    // The preview is clicked before Apply, as a user would do it.
                    Click(d, "btnPreviewText");
                    Click(d, "btnApply");
                }),
                (null, e =>
                {
                    // The index i runs from 0 to 799, so i % 40 and i / 40 cover x 0..39 and y
                    // 0..19. Some pixel there must be near white.
                    Assert.Contains(Enumerable.Range(0, 40 * 20).Select(i => Image(e).GetPixel(i % 40, i / 40)), p => p.R > 220 && p.G > 220 && p.B > 220);
                    // Below the text the blue half still has its brightened value.
                    Near(Color.FromArgb(50, 50, 250), Image(e), 70, 30);
                    Click(e, "btnInsertText");
                }),
                // a second text on the blue half: gradient yellow to lime, turned 90 degrees, half opaque
                ("InsertTextDialog", e =>
                {
                    // The second text is drawn on the blue half, where its colours stand out from
                    // the brightened blue.
                    object d = Get(e, "InsertTextDialog");
                    ((TextBox)Get(d, "tbxInsertPositionX")).Text = "44";
                    ((TextBox)Get(d, "tbxInsertPositionY")).Text = "0";
                    ((TextBox)Get(d, "tbxTextString")).Text = "WWWW";
                    ((ComboBox)Get(d, "comboFontColor1")).SelectedItem = "Yellow";
                    ((CheckBox)Get(d, "chkColorGradient")).Checked = true;
                    ((ComboBox)Get(d, "comboFontColor2")).SelectedItem = "Lime";
                    ((ComboBox)Get(d, "comboGradientStyle")).SelectedItem = "Horizontal";
                    ((ComboBox)Get(d, "comboOutputAngle")).SelectedItem = "90";
                    ((NumericUpDown)Get(d, "numericColorOpacity")).Value = 128;
                    // As with the first text, the preview comes before Apply.
                    Click(d, "btnPreviewText");
                    Click(d, "btnApply");
                }),
                (null, e =>
                {
                    // This scans x 40..79, y 0..39 and keeps the pixels that differ by more than
                    // 60 in any channel from (50,50,250), which are the pixels of the text.
                    List<(int x, int y, Color c)> text = Enumerable.Range(0, 40 * 40).Select(i => (x: 40 + i % 40, y: i / 40, c: Image(e).GetPixel(40 + i % 40, i / 40)))
                        .Where(p => Math.Abs(p.c.R - 50) > 60 || Math.Abs(p.c.G - 50) > 60 || Math.Abs(p.c.B - 250) > 60).ToList();
                    // Text below row 25 shows that the turn ran the word downwards, not across.
                    Assert.Contains(text, p => p.y > 25);
                    // Half opacity keeps some blue under the text. Lime (0,255,0) mixed about
                    // evenly with (50,50,250) gives roughly (25,152,125), so B stays over 60.
                    Assert.All(text, p => Assert.True(p.x < 66 && p.c.B > 60, p.ToString()));
                    // Yellow (255,255,0) mixed the same way gives roughly R 152, which passes R >
                    // 110.
                    Assert.Contains(text, p => p.c.R > 110);
                    // The lime end of the gradient passes here, with R near 25 and G near 152.
                    Assert.Contains(text, p => p.c.R < 70 && p.c.G > 100);
                    Click(e, "btnAbortEditing");
                }),
            }, (main, file) =>
            {
                // After Abort the album still points at the JPEG that RunEditor made in the temp
                // folder.
                Assert.StartsWith(Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar), file);
                using (Bitmap kept = new Bitmap(new MemoryStream(File.ReadAllBytes(file))))
                {
                    // The kept file still has its first blue, not the brightened value.
                    Near(Blue, kept, 70, 20);
                }
            });
        }

        /// <summary>
        /// This test paints a 720x360 picture, so the red quarter is x 0..359, y 0..179 and the
        /// right half is blue.
        /// </summary>
        [Fact]
        public void CropCutResizeUndoAndRedo()
        {
            Run(new (string, Action<ImageProcessingForm>)[]
            {
                // crop by the mouse over the preview (in the red quarter), moved right and back, then cut
                (null, e =>
                {
                    // Mouse positions are fractions of the shown image, offset by the margin that
                    // centres it in the box.
                    PictureBox box = (PictureBox)Get(e, "ProcessingPreviewBox");
                    foreach (var (handler, fx, fy) in new[] { ("ProcessingPreviewBox_MouseDown", 0.05, 0.1), ("ProcessingPreviewBox_MouseMove", 0.3, 0.3), ("ProcessingPreviewBox_MouseUp", 0.4, 0.4) })
                    {
                        // The drag starts at 5% and 10% and ends at 40%. In image pixels that is
                        // (36,36) to (288,144), which the bounds below accept.
                        MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, (int)((box.Width - box.Image.Width) / 2 + box.Image.Width * fx), (int)((box.Height - box.Image.Height) / 2 + box.Image.Height * fy), 0);
                        typeof(ImageProcessingForm).GetMethod(handler, Any).Invoke(e, new object[] { box, at });
                    }
                    // The crop is read back in image coordinates.
                    Rectangle crop = CropArea(e);
                    Assert.True(crop.X > 20 && crop.Y > 10 && crop.Right > 250 && crop.Right < 300 && crop.Bottom > 120 && crop.Bottom < 170, crop.ToString());
                    ((TextBox)Get(e, "tbxCropMoveStep")).Text = "5";
                    Click(e, "btnCropMoveRight");
                    // A move step of 5 shifts the crop 5 pixels right. Moving left undoes this
                    // before the cut.
                    Assert.Equal(crop.X + 5, CropArea(e).X);
                    Click(e, "btnCropMoveLeft");
                    Click(e, "btnCutCropAsNewImage");
                    Assert.Equal(crop.Size, Image(e).Size);
                    // The crop's centre, near (162,90), lies in the red quarter.
                    Near(Red, Image(e), crop.Width / 2, crop.Height / 2);
                    Click(e, "btnUndo");
                    // Undo returns the full 720x360 picture.
                    Assert.Equal(new Size(720, 360), Image(e).Size);
                }),
                // zoom: the preview shows the middle of the image at full size (red left, blue right of it), then the whole again
                (null, e =>
                {
                    // Both clicks below check only the box's image, not the edited picture.
                    PictureBox box = (PictureBox)Get(e, "ProcessingPreviewBox");
                    Click(e, "btnImageZoomOut");
                    // After btnImageZoomOut the shown image fills the box, and the middle of the
                    // picture (x 360, the red and blue border) sits at the box's centre.
                    Assert.Equal(box.Size, box.Image.Size);
                    Near(Red, (Bitmap)box.Image, box.Width / 2 - 100, box.Height / 2 - 100);
                    Near(Blue, (Bitmap)box.Image, box.Width / 2 + 100, box.Height / 2 - 100);
                    Click(e, "btnImageZoomIn");
                    // After btnImageZoomIn the whole 2:1 picture is fitted to the box's width.
                    Assert.Equal(new Size(box.Width, box.Width / 2), box.Image.Size);
                }),
                // a crop of no width is refused: nothing to cut
                (null, e => { Click(e, "btnRemoveCropArea"); Crop(e, 10, 10, 0, 40); Click(e, "btnCutCropAsNewImage"); Assert.Equal(new Size(720, 360), Image(e).Size); }),
                (null, e => { Crop(e, 360, 0, 360, 360); Click(e, "btnCutCropAsNewImage"); Assert.Equal(new Size(360, 360), Image(e).Size); Near(Blue, Image(e), 5, 5); }),
                (null, e => { Click(e, "btnUndo"); Assert.Equal(new Size(720, 360), Image(e).Size); Click(e, "btnRedo"); Assert.Equal(new Size(360, 360), Image(e).Size); Click(e, "btnUndo"); }),
                // Redo reaches the newest image of a full stack (100 images)
                (null, e =>
                {
                    // The crop covers y 160..199, so rows 0..19 of the cut are red and rows 20..39
                    // are green.
                    Crop(e, 20, 160, 40, 40);
                    Click(e, "btnCutCropAsNewImage");
                    // The cut plus 99 flips makes 100 images. An odd number of flips leaves the
                    // green quarter on top.
                    for (int i = 0; i < 99; i++) Click(e, "btnFlipY");
                    Click(e, "btnUndo");
                    // Undo goes back to 98 flips, with red on top, and Redo must reach the newest
                    // image again.
                    Near(Red, Image(e), 20, 5);
                    Click(e, "btnRedo");
                    Near(Green, Image(e), 20, 5);
                }),
                (null, e => Click(e, "btnResizeImage")),
                ("ImageResizeDialog", e => { object d = Get(e, "ImageResizeDialog"); ((TextBox)Get(d, "tbxNewImageWidth")).Text = "20"; Call(d, "tbxNewImageWidth_Leave"); Click(d, "btnApply"); }),
                (null, e => { Assert.Equal(new Size(20, 20), Image(e).Size); Near(Green, Image(e), 10, 2); Click(e, "btnResizeImage"); }),
                ("ImageResizeDialog", e =>
                {
                    // Fixed ratio first made 40x40 into 20x20. With the ratio unchecked, only the
                    // height changes.
                    object d = Get(e, "ImageResizeDialog");
                    ((CheckBox)Get(d, "chkFixedOriginalRatio")).Checked = false;
                    ((TextBox)Get(d, "tbxNewImageHeight")).Text = "30";
                    // Leave handlers run through Call because setting Text does not move the
                    // focus.
                    Call(d, "tbxNewImageHeight_Leave");
                    Click(d, "btnApply");
                }),
                (null, e => { Assert.Equal(new Size(20, 30), Image(e).Size); Click(e, "btnSaveEditing"); }),
            }, (main, file) =>
            {
                // The saved file keeps the last size, 20x30, and is removed afterwards.
                SavedAs(main, file, 20, 30);
                File.Delete(file);
            }, 720, 360);
        }
    }
}

/*
 * Runs an interactive editor for one image. SetInitialImage loads a file into OriginalBitmap and
 * CurrentBitmap; most button handlers then build a new Bitmap from CurrentBitmap, assign it back,
 * record it in a bounded undo history and refresh the preview. An optional crop rectangle can be
 * typed in, moved with the arrow buttons or dragged on the preview. It can then be cut out as a
 * new image, or, with the crop-only option set, limit most effects to that rectangle. The editing
 * dialogs are linked to this form in the constructor, and it exposes internal members such as
 * SetContrast, InsertTextString and InternalCurrentBitmap that take or give a Bitmap. InitialForm
 * must run before loading, because loading and every preview path go through MainObject.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using System.Resources;
using System.Globalization;

namespace GraphicDisplay_SetupTool
{
    public partial class ImageProcessingForm : Form
    {
        /// <summary>
        /// Upper bound on history entries. When a push would pass it, PushBitmapToStack drops the
        /// oldest entries from the front, so after about a hundred edits the earliest states are
        /// gone from Undo, while stepping back past the first entry still reaches OriginalBitmap.
        /// </summary>
        private const int IMAGE_STACK_MAXIMUM = 100;

        /// <summary>
        /// The dialog fields are created by their initializers before this body runs, so each one
        /// exists and can be handed this form through its InitialForm call once InitializeComponent
        /// has built the controls.
        /// </summary>
        public ImageProcessingForm()
        {
            InitializeComponent();
            SetContrastDialog.InitialForm(this);
            SetBrightnessDialog.InitialForm(this);
            ColorFilterDialog.InitialForm(this);
            SetGammaDialog.InitialForm(this);
            InsertTextDialog.InitialForm(this);
            ImageResizeDialog.InitialForm(this);
            Insert2DBarcodeDialog.InitialForm(this);
            Insert1DBarcodeDialog.InitialForm(this);
        }

        /// <summary>
        /// Owning main form, set by InitialForm. Thumbnail creation, the language properties and
        /// the null guards in SetInitialImage and PreviewProcessingImage(string) all depend on it,
        /// so it must be set before an image is loaded.
        /// </summary>
        private MainForm MainObject = null;
        /// <summary>
        /// One instance of each editing dialog lives as long as this form and is reused;
        /// ResetDialog is called with the current image, or its size for resizing, before each
        /// ShowDialog.
        /// </summary>
        private SetContrastForm SetContrastDialog = new SetContrastForm();
        private SetBrightnessForm SetBrightnessDialog = new SetBrightnessForm();
        private ColorFilterForm ColorFilterDialog = new ColorFilterForm();
        private SetGammaForm SetGammaDialog = new SetGammaForm();
        private InsertTextForm InsertTextDialog = new InsertTextForm();
        private ImageResizeForm ImageResizeDialog = new ImageResizeForm();
        private Insert2DBarcodeForm Insert2DBarcodeDialog = new Insert2DBarcodeForm();
        private Insert1DBarcodeForm Insert1DBarcodeDialog = new Insert1DBarcodeForm();

        private string OriginalImagePath = null;
        /// <summary>
        /// Image being edited. The handlers in this form build a new Bitmap from it, assign that
        /// back and push it on the history. It is null when nothing is loaded or the preview of the
        /// file could not be built.
        /// </summary>
        private Bitmap CurrentBitmap = null;
        /// <summary>
        /// Image as loaded from the file, and at first the same object as CurrentBitmap. Original
        /// Image and undoing past the first history entry return to it.
        /// </summary>
        private Bitmap OriginalBitmap = null;
        /// <summary>
        /// Crop rectangle in full-resolution image pixels. The -1 values mean no rectangle has been
        /// applied yet; the move handlers return while a start is negative or a size is zero or
        /// less. btnCropArea_Click is the one place that sets all four together, after trimming
        /// them to the image.
        /// </summary>
        private int CropAreaStartX = -1;
        private int CropAreaStartY = -1;
        private int CropAreaWidth = -1;
        private int CropAreaHeight = -1;
        /// <summary>
        /// Image-pixel anchor of a mouse drag, written on MouseDown and read by MouseMove and
        /// MouseUp.
        /// </summary>
        private int MouseSelectionCropStartX = 0;
        private int MouseSelectionCropStartY = 0;
        /// <summary>
        /// Size of the whole thumbnail last rendered. While zoomed this is larger than the 360x360
        /// box, and the box shows only a window of it; the zoom limits, scroll handlers, control
        /// enabling and the scale in the information label all read these values.
        /// </summary>
        private int ThumbnailImageWidth = 0;
        private int ThumbnailImageHeight = 0;
        /// <summary>
        /// Top-left of the visible window inside the enlarged thumbnail, in thumbnail pixels; used
        /// only while ZoomFactorForThumbnailImage is above 1.
        /// </summary>
        private int ThumbnailImageLeftTopX = 0;
        private int ThumbnailImageLeftTopY = 0;
        /// <summary>
        /// Zoom state: 0 after the preview is cleared, 1 for the fitted thumbnail, and one higher
        /// for each Zoom Out step. Mouse crop selection works only at 1, and the crop and move
        /// handlers draw into the zoom window when it is above 1.
        /// </summary>
        private int ZoomFactorForThumbnailImage = 0;
        /// <summary>
        /// IsSelectedCropArea says the crop fields hold an applied rectangle;
        /// IsMouseSelectionCropArea is true between an accepted MouseDown and the next MouseUp on
        /// the preview.
        /// </summary>
        private bool IsSelectedCropArea = false;
        private bool IsMouseSelectionCropArea = false;
        /// <summary>
        /// Five-by-five identity for ColorMatrix. The sepia and text-opacity code each build a
        /// matrix from it and then set only the entries they need.
        /// </summary>
        private static float[][] IdentityColorMatrixArray = new float[][] { new float[] { 1, 0, 0, 0, 0 },
                                                                           new float[] { 0, 1, 0, 0, 0 },
                                                                           new float[] { 0, 0, 1, 0, 0 },
                                                                           new float[] { 0, 0, 0, 1, 0 },
                                                                           new float[] { 0, 0, 0, 0, 1 } };

        /// <summary>
        /// Undo history kept as four parallel lists. Index i holds one image together with whether
        /// a crop was applied, whether crop-only was checked and the crop rectangle at the moment
        /// it was pushed. Every add and remove touches all four at the same index, so they stay the
        /// same length.
        /// </summary>
        List<Bitmap> ImageStack_LinkedList = new List<Bitmap>();
        List<bool> ImageSelectedCropArea_LinkedList = new List<bool>();
        List<bool> ImageProcessWithCrop_LinkedList = new List<bool>();
        List<Rectangle> ImageSelectionRectangle_LinkedList = new List<Rectangle>();
        /// <summary>
        /// LastImageListNumber is the index of the newest entry and CurrentImageListNumber the
        /// entry now shown. Both are -1 for an empty history; Current is also -1 after undoing back
        /// to OriginalBitmap, while Last still marks the entries Redo can reach.
        /// </summary>
        int LastImageListNumber = -1;
        int CurrentImageListNumber = -1;

        /// <summary>
        /// Links this form to the main form and sets the scroll bar minimums. A scroll value stands
        /// for the centre of the visible window, and the window's edge is that value less half the
        /// box, so a minimum of half the box (180 for the 360 box) keeps the edge from going below
        /// 0.
        /// </summary>
        internal void InitialForm(Object MyObject)
        {
            this.MainObject = (MainForm)MyObject;

            hScrollPreviewZoom.Minimum = ProcessingPreviewBox.Size.Width / 2;
            vScrollPreviewZoom.Minimum = ProcessingPreviewBox.Size.Height / 2;
        }

        /// <summary>
        /// Loads a new image for editing. It returns false without loading when the path is empty,
        /// the file is missing or InitialForm has not run; otherwise it sets both bitmaps, builds
        /// the preview from the file and resets the crop controls.
        /// </summary>
        internal bool SetInitialImage(string ImagePath)
        {
            ImageProcessingProgressBar.Value = 0;
            // History and progress bar are reset before the argument checks, so even a rejected
            // call discards the previous image's undo entries.
            ClearImageStackLinkedList();

            if (String.IsNullOrEmpty(ImagePath) || (File.Exists(ImagePath) == false) || (this.MainObject == null))
            {
                return false;
            }

            this.OriginalImagePath = ImagePath;
            // One decoded Bitmap becomes both the loaded and the current image. Handlers in this
            // form assign new bitmaps to CurrentBitmap instead of drawing into this one, which
            // leaves OriginalBitmap intact for Original Image and Undo.
            this.OriginalBitmap = this.CurrentBitmap = (Bitmap)Bitmap.FromStream(new MemoryStream(File.ReadAllBytes(ImagePath)));
            PreviewProcessingImage(ImagePath);

            // Called directly with null arguments to drop any crop from the previous image, empty
            // the crop boxes and uncheck crop-only. The preview call above has just set the zoom
            // factor to 1, so this also redraws the fitted preview from CurrentBitmap.
            btnRemoveCropArea_Click(null, null);
            return true;
        }

        /// <summary>
        /// Empties all four history lists together and puts both indices back to -1, which
        /// EnableImageProcessingControls reads as nothing to undo or redo.
        /// </summary>
        private void ClearImageStackLinkedList()
        {
            this.ImageStack_LinkedList.Clear();
            this.ImageSelectedCropArea_LinkedList.Clear();
            this.ImageProcessWithCrop_LinkedList.Clear();
            this.ImageSelectionRectangle_LinkedList.Clear();

            this.LastImageListNumber = -1;
            this.CurrentImageListNumber = -1;
        }

        /// <summary>
        /// Appends a history entry for PushImage and makes it current. Entries beyond the current
        /// one, left there by Undo, are dropped first; then the oldest entries are dropped if the
        /// cap is reached; finally the image is stored with the crop state as it is at this moment.
        /// </summary>
        private void PushBitmapToStack(Bitmap PushImage)
        {
            // Undo left Current behind Last, so entries after Current are removed from the end one
            // by one. Example: Last 3 and Current 1 removes indexes 3 and 2, leaving Last at 1.
            // With Current at -1 (back at OriginalBitmap) removal runs past index 0 and the whole
            // history is cleared instead.
            if (CurrentImageListNumber != LastImageListNumber)
            {
                while (!(CurrentImageListNumber == LastImageListNumber))
                {
                    if ((ImageStack_LinkedList.Count <= 0) || (LastImageListNumber < 0))
                    {
                        ClearImageStackLinkedList();
                        break;
                    }

                    ImageStack_LinkedList.RemoveAt(LastImageListNumber);
                    ImageSelectedCropArea_LinkedList.RemoveAt(LastImageListNumber);
                    ImageProcessWithCrop_LinkedList.RemoveAt(LastImageListNumber);
                    ImageSelectionRectangle_LinkedList.RemoveAt(LastImageListNumber);
                    LastImageListNumber--;

                    if (LastImageListNumber < 0)
                    {
                        ClearImageStackLinkedList();
                        break;
                    }
                }
            }

            // Removing from index 0 until fewer than 100 remain leaves 99 entries at indexes 0 to
            // 98. Setting both indices to 98 makes the append below land at index 99, and the two
            // increments at the end make it current.
            if (!(ImageStack_LinkedList.Count < IMAGE_STACK_MAXIMUM))
            {
                while (!(ImageStack_LinkedList.Count < IMAGE_STACK_MAXIMUM))
                {
                    ImageStack_LinkedList.RemoveAt(0);
                    ImageSelectedCropArea_LinkedList.RemoveAt(0);
                    ImageProcessWithCrop_LinkedList.RemoveAt(0);
                    ImageSelectionRectangle_LinkedList.RemoveAt(0);
                }
                CurrentImageListNumber = LastImageListNumber = IMAGE_STACK_MAXIMUM - 2;
            }

            ImageStack_LinkedList.Add(PushImage);
            ImageSelectedCropArea_LinkedList.Add(IsSelectedCropArea);
            ImageProcessWithCrop_LinkedList.Add(chkWithinCropAreaOnly.Checked);

            // Without an applied crop the entry stores (-1, -1, 0, 0), the same value
            // GetCropRectangle returns, and Undo and Redo treat it as no crop.
            if (IsSelectedCropArea)
            {
                ImageSelectionRectangle_LinkedList.Add(new Rectangle(CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight));
            }
            else
            {
                ImageSelectionRectangle_LinkedList.Add(new Rectangle(-1, -1, 0, 0));
            }

            CurrentImageListNumber++;
            LastImageListNumber++;
        }

        /// <summary>
        /// Redo: moves Current one entry forward, never past Last, and returns that entry's image
        /// and crop state. An empty history clears the indices and gives OriginalBitmap; at the
        /// newest entry the newest entry is returned again.
        /// </summary>
        private Bitmap RePushBitmapToStack(out bool SelectedCrop, out bool ProcessWithCrop, out Rectangle CropRectangle)
        {
            SelectedCrop = false;
            ProcessWithCrop = false;
            CropRectangle = new Rectangle(-1, -1, 0, 0);

            if (!(ImageStack_LinkedList.Count > 0))
            {
                ClearImageStackLinkedList();
                return OriginalBitmap;
            }

            CurrentImageListNumber++;
            if (CurrentImageListNumber > LastImageListNumber)
            {
                CurrentImageListNumber = LastImageListNumber;
            }

            // Range guard: when Current is 100 or more, both indices are pinned to 99 and
            // CurrentBitmap is returned as it is.
            if (!(CurrentImageListNumber < IMAGE_STACK_MAXIMUM))
            {
                CurrentImageListNumber = LastImageListNumber = IMAGE_STACK_MAXIMUM - 1;
                return (CurrentBitmap);
            }

            SelectedCrop = ImageSelectedCropArea_LinkedList[CurrentImageListNumber];
            ProcessWithCrop = ImageProcessWithCrop_LinkedList[CurrentImageListNumber];
            CropRectangle = ImageSelectionRectangle_LinkedList[CurrentImageListNumber];
            return (ImageStack_LinkedList[CurrentImageListNumber]);
        }

        /// <summary>
        /// Undo: moves Current one entry back and returns that entry's image and crop state.
        /// Stepping back from index 0 returns OriginalBitmap with the default no-crop outputs while
        /// keeping the entries for Redo; an empty history also returns OriginalBitmap.
        /// </summary>
        private Bitmap PopBitmapFromStack(out bool SelectedCrop, out bool ProcessWithCrop, out Rectangle CropRectangle)
        {
            SelectedCrop = false;
            ProcessWithCrop = false;
            CropRectangle = new Rectangle(-1, -1, 0, 0);

            if (!(ImageStack_LinkedList.Count > 0))
            {
                ClearImageStackLinkedList();
                return OriginalBitmap;
            }

            // A call while Current is already -1 clears the whole history. The Undo button is
            // disabled in that state by EnableImageProcessingControls.
            if (CurrentImageListNumber < 0)
            {
                ClearImageStackLinkedList();
                return OriginalBitmap;
            }

            // Example: with entries 0 and 1 and Current 1, one Undo shows entry 0 and a second
            // shows OriginalBitmap with Current at -1.
            CurrentImageListNumber--;
            if (CurrentImageListNumber < 0)
            {
                return OriginalBitmap;
            }

            SelectedCrop = ImageSelectedCropArea_LinkedList[CurrentImageListNumber];
            ProcessWithCrop = ImageProcessWithCrop_LinkedList[CurrentImageListNumber];
            CropRectangle = ImageSelectionRectangle_LinkedList[CurrentImageListNumber];
            return (ImageStack_LinkedList[CurrentImageListNumber]);
        }

        /// <summary>
        /// Replaces the preview with a blank box in the system control colour and drops
        /// CurrentBitmap. Zero thumbnail sizes and a zoom factor of 0 then disable both zoom
        /// buttons, hide the scroll bars and block mouse crop selection, which needs a factor of 1.
        /// </summary>
        private void ClearPicturePreviewBox()
        {
            Image previewImage = new Bitmap(ProcessingPreviewBox.Size.Width, ProcessingPreviewBox.Size.Height);
            using (Graphics g = Graphics.FromImage(previewImage))
            {
                g.Clear(SystemColors.Control);
            }
            ProcessingPreviewBox.Image = previewImage;
            CurrentBitmap = null;

            ThumbnailImageWidth = 0;
            ThumbnailImageHeight = 0;
            ZoomFactorForThumbnailImage = 0;

            EnableImageProcessingControls();
        }

        /// <summary>
        /// Builds the first preview from the file rather than from CurrentBitmap. Any exception
        /// while reading or decoding falls back to the blank preview, which also sets CurrentBitmap
        /// to null.
        /// </summary>
        private void PreviewProcessingImage(string FullFileName)
        {
            if ((FullFileName == string.Empty) || (File.Exists(FullFileName) == false) || (this.MainObject == null))
            {
                return;
            }

            try
            {
                Image imageOrigin = Image.FromStream(new MemoryStream(File.ReadAllBytes(FullFileName)));

                // The main form chooses the thumbnail size for this image and box; the thumbnail's
                // actual size is then recorded and the zoom factor set to 1, the fitted state.
                Size ThumbnailSize = this.MainObject.GetThumbnailSize(imageOrigin, ProcessingPreviewBox.Size);
                ProcessingPreviewBox.Image = imageOrigin.GetThumbnailImage(ThumbnailSize.Width, ThumbnailSize.Height, null, IntPtr.Zero);
                imageOrigin.Dispose();

                ThumbnailImageWidth = ProcessingPreviewBox.Image.Width;
                ThumbnailImageHeight = ProcessingPreviewBox.Image.Height;

                ZoomFactorForThumbnailImage = 1;
                ShowPreviewInformation();

                EnableImageProcessingControls();
            }
            catch (Exception)
            {
                this.ClearPicturePreviewBox();
            }
        }

        /// <summary>
        /// Shows CurrentBitmap fitted to the box, sets the zoom factor to 1 and refreshes the label
        /// and control states. Most edits, Undo, Redo and Original Image end with this call, so an
        /// edit drops any zoom.
        /// </summary>
        internal void PreviewProcessingImage()
        {
            if (CurrentBitmap == null)
            {
                this.ClearPicturePreviewBox();
                return;
            }

            ProcessingPreviewBox.Image = MainObject.GetThumbnailImage(CurrentBitmap, new Size(ProcessingPreviewBox.Size.Width, ProcessingPreviewBox.Size.Height));

            ThumbnailImageWidth = ProcessingPreviewBox.Image.Width;
            ThumbnailImageHeight = ProcessingPreviewBox.Image.Height;

            ZoomFactorForThumbnailImage = 1;
            ShowPreviewInformation();

            EnableImageProcessingControls();
        }

        /// <summary>
        /// Zoomed preview without a crop frame. It asks the main form for a thumbnail of the
        /// requested enlarged size, then copies a box-sized window of it, starting at
        /// LeftTopLocation, into a new box-sized image. The zoom factor stays as the caller set it.
        /// </summary>
        internal void PreviewProcessingImage(int PreviewWidth, int PreviewHeight, Point LeftTopLocation)
        {
            if (CurrentBitmap == null)
            {
                this.ClearPicturePreviewBox();
                return;
            }

            Image imageThumbnail = MainObject.GetThumbnailImage(CurrentBitmap, new Size(PreviewWidth, PreviewHeight));

            Image imageZoomForThumbnailImage = new Bitmap(ProcessingPreviewBox.Size.Width, ProcessingPreviewBox.Size.Height);
            using (Graphics g = Graphics.FromImage(imageZoomForThumbnailImage))
            {
                Rectangle DstRectangle = new Rectangle(LeftTopLocation.X, LeftTopLocation.Y, ProcessingPreviewBox.Size.Width, ProcessingPreviewBox.Size.Height);
                Rectangle SrcRectangle = new Rectangle(0, 0, ProcessingPreviewBox.Size.Width, ProcessingPreviewBox.Size.Height);

                // DrawImage takes the destination first and the source second, so DstRectangle
                // here is the window read from the thumbnail. Example: a window at (180, 120) in a
                // 720x480 thumbnail copies thumbnail columns 180 to 539 and rows 120 to 479 into
                // the box.
                g.DrawImage(imageThumbnail, SrcRectangle, DstRectangle, GraphicsUnit.Pixel);
                ProcessingPreviewBox.Image = imageZoomForThumbnailImage;
            }

            // The full thumbnail size, not the window size, is stored, because the scroll handlers
            // and zoom steps work with the size of the whole enlarged image.
            ThumbnailImageWidth = imageThumbnail.Width;
            ThumbnailImageHeight = imageThumbnail.Height;

            ShowPreviewInformation();

            EnableImageProcessingControls();
        }

        /// <summary>
        /// Fitted preview with the crop rectangle framed. The frame is drawn on a full-resolution
        /// copy, so its coordinates are image pixels, and the copy is then reduced to a thumbnail.
        /// Sets the zoom factor to 1.
        /// </summary>
        internal void PreviewProcessingImage(int PenWidth, Color PenColor, int CropStartX, int CropStartY, int CropWidth, int CropHeight)
        {
            if (CurrentBitmap == null)
            {
                this.ClearPicturePreviewBox();
                return;
            }

            Bitmap bitmapForPreview = new Bitmap(CurrentBitmap.Width, CurrentBitmap.Height);

            Graphics g = Graphics.FromImage(bitmapForPreview);
            g.DrawImage(CurrentBitmap, new Rectangle(0, 0, CurrentBitmap.Width, CurrentBitmap.Height),
                                        0, 0, CurrentBitmap.Width, CurrentBitmap.Height, GraphicsUnit.Pixel);

            Pen pen = new Pen(PenColor, PenWidth);
            g.DrawRectangle(pen, CropStartX, CropStartY, CropWidth, CropHeight);
            pen.Dispose();
            g.Dispose();

            ProcessingPreviewBox.Image = MainObject.GetThumbnailImage(bitmapForPreview, new Size(ProcessingPreviewBox.Size.Width, ProcessingPreviewBox.Size.Height));
            // GetThumbnailImage may hand back the bitmap it was given; the copy is disposed only
            // when a different image came back, so the image now shown is not disposed.
            if (ProcessingPreviewBox.Image != bitmapForPreview)
            {
                bitmapForPreview.Dispose();
            }

            ThumbnailImageWidth = ProcessingPreviewBox.Image.Width;
            ThumbnailImageHeight = ProcessingPreviewBox.Image.Height;

            ZoomFactorForThumbnailImage = 1;
            ShowPreviewInformation();

            EnableImageProcessingControls();
        }

        /// <summary>
        /// Zoomed form of the framed preview: the frame is drawn at full resolution, the result is
        /// scaled to the requested enlarged size, and the box-sized window at LeftTopLocation is
        /// shown as in the unframed zoom overload. The zoom factor is not changed.
        /// </summary>
        internal void PreviewProcessingImage(int PenWidth, Color PenColor, Rectangle CropRectangle, int PreviewWidth, int PreviewHeight, Point LeftTopLocation)
        {
            if (CurrentBitmap == null)
            {
                this.ClearPicturePreviewBox();
                return;
            }

            Bitmap bitmapForPreview = new Bitmap(CurrentBitmap.Width, CurrentBitmap.Height);

            Graphics g = Graphics.FromImage(bitmapForPreview);
            g.DrawImage(CurrentBitmap, new Rectangle(0, 0, CurrentBitmap.Width, CurrentBitmap.Height),
                                        0, 0, CurrentBitmap.Width, CurrentBitmap.Height, GraphicsUnit.Pixel);

            Pen pen = new Pen(PenColor, PenWidth);
            g.DrawRectangle(pen, CropRectangle);

            Image thumbnailImage = MainObject.GetThumbnailImage(bitmapForPreview, new Size(PreviewWidth, PreviewHeight));

            Image imageZoomForThumbnailImage = new Bitmap(ProcessingPreviewBox.Size.Width, ProcessingPreviewBox.Size.Height);
            using (Graphics g2 = Graphics.FromImage(imageZoomForThumbnailImage))
            {
                Rectangle DstRectangle = new Rectangle(LeftTopLocation.X, LeftTopLocation.Y, ProcessingPreviewBox.Size.Width, ProcessingPreviewBox.Size.Height);
                Rectangle SrcRectangle = new Rectangle(0, 0, ProcessingPreviewBox.Size.Width, ProcessingPreviewBox.Size.Height);

                g2.DrawImage(thumbnailImage, SrcRectangle, DstRectangle, GraphicsUnit.Pixel);
                ProcessingPreviewBox.Image = imageZoomForThumbnailImage;
            }

            ThumbnailImageWidth = thumbnailImage.Width;
            ThumbnailImageHeight = thumbnailImage.Height;

            ShowPreviewInformation();

            EnableImageProcessingControls();
        }

        /// <summary>
        /// Writes the image size, full thumbnail size and scale to the label. The scale uses the
        /// image's longer side and stays 1 when the image fits the box. Example: 1200x800 shown as
        /// 360x240 gives 0.3, printed as 30.00% because the percent format multiplies by 100;
        /// zoomed to 720x480 it reads 60.00%.
        /// </summary>
        private void ShowPreviewInformation()
        {
            if (CurrentBitmap == null)
            {
                return;
            }

            float Ratio = 1.0f;
            if (CurrentBitmap.Width > ProcessingPreviewBox.Size.Width || CurrentBitmap.Height > ProcessingPreviewBox.Size.Height)
            {
                if (CurrentBitmap.Width >= CurrentBitmap.Height)
                {
                    Ratio = (float)ThumbnailImageWidth / (float)CurrentBitmap.Width;
                }
                else
                {
                    Ratio = (float)ThumbnailImageHeight / (float)CurrentBitmap.Height;
                }
            }

            lblImageInformation.Text = "Original Size = (" + CurrentBitmap.Width.ToString();
            lblImageInformation.Text += ", " + CurrentBitmap.Height.ToString();
            lblImageInformation.Text += "), Preview Size = (" + ThumbnailImageWidth.ToString();
            lblImageInformation.Text += ", " + ThumbnailImageHeight.ToString();
            lblImageInformation.Text += "), Ratio = " + Ratio.ToString("0.00%");
        }

        /// <summary>
        /// Applies a GDI+ ColorMatrix by redrawing CurrentBitmap through ImageAttributes into a new
        /// bitmap, then stores the result, pushes it on the history and refreshes the preview.
        /// Sepia is its only caller here.
        /// </summary>
        private void ProcessBitmapWithColorMatrix(ColorMatrix colorMatrix)
        {
            Bitmap btmResultImage = new Bitmap(CurrentBitmap.Width, CurrentBitmap.Height);

            ImageAttributes attributes = new ImageAttributes();
            attributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

            Graphics g = Graphics.FromImage(btmResultImage);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            // In crop-only mode the whole image is first copied unchanged, then only the crop
            // rectangle is drawn again through the matrix at the same position, so pixels outside
            // the rectangle keep their colours.
            if (IsSelectedCropArea && chkWithinCropAreaOnly.Checked)
            {
                g.DrawImage(CurrentBitmap, new Rectangle(0, 0, CurrentBitmap.Width, CurrentBitmap.Height),
                                                        0, 0, CurrentBitmap.Width, CurrentBitmap.Height, GraphicsUnit.Pixel);

                Rectangle DestRect = new Rectangle(CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                g.DrawImage(CurrentBitmap, DestRect, CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight, GraphicsUnit.Pixel, attributes);

                // The clone becomes CurrentBitmap and the history entry, which lets the working
                // bitmap be disposed at the end of the method.
                CurrentBitmap = (Bitmap)btmResultImage.Clone();
                this.PushBitmapToStack(CurrentBitmap);

                this.PreviewProcessingImage(3, Color.Yellow, CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
            }
            else
            {
                g.DrawImage(CurrentBitmap, new Rectangle(0, 0, CurrentBitmap.Width, CurrentBitmap.Height),
                                            0, 0, CurrentBitmap.Width, CurrentBitmap.Height, GraphicsUnit.Pixel, attributes);

                CurrentBitmap = (Bitmap)btmResultImage.Clone();
                this.PushBitmapToStack(CurrentBitmap);

                this.PreviewProcessingImage();
            }
            g.Dispose();
            attributes.Dispose();
            btmResultImage.Dispose();
        }

        /// <summary>
        /// Rotates a bitmap by any angle about its centre into a new bitmap just large enough for
        /// the turned image. Example: 100x50 turned 90 degrees about (50, 25) puts its corners at x
        /// 25 to 75 and y -25 to 75, so the output is 50x100.
        /// </summary>
        private Bitmap RotateImage(Bitmap Sourcebitmap, float RotateAngle)
        {
            PointF[] RotatePoints = new PointF[] { new PointF(0, 0), 
                                                    new PointF(Sourcebitmap.Width, 0), 
                                                    new PointF(0, Sourcebitmap.Height), 
                                                    new PointF(Sourcebitmap.Width, Sourcebitmap.Height) };

            this.RotatePoints(RotatePoints, new PointF(Sourcebitmap.Width / 2f, Sourcebitmap.Height / 2f), RotateAngle);

            Rectangle rect = GetBoundaryRectangle(RotatePoints);
            Bitmap OutputBitmap = new Bitmap(rect.Width, rect.Height);

            using (Graphics G = Graphics.FromImage(OutputBitmap))
            {
                G.SmoothingMode = SmoothingMode.HighQuality;
                G.InterpolationMode = InterpolationMode.HighQualityBicubic;

                System.Drawing.Drawing2D.Matrix mtx = new System.Drawing.Drawing2D.Matrix();

                mtx.RotateAt(RotateAngle, new PointF(Sourcebitmap.Width / 2f, Sourcebitmap.Height / 2f));
                // The translation is appended after the rotation so the bounding box's top-left
                // lands at (0, 0); for the 100x50 example that is a shift of (-25, +25), without
                // which part of the turned image would fall outside the output.
                mtx.Translate(-rect.Left, -rect.Top, MatrixOrder.Append);

                G.Transform = mtx;
                G.DrawImage(Sourcebitmap, 0, 0);
            }

            return (Bitmap)OutputBitmap.Clone();
        }

        /// <summary>
        /// Rotates every point of the array in place about Origin.
        /// </summary>
        private void RotatePoints(PointF[] Points, PointF Origin, double DegreeAngle)
        {
            for (int i = 0; i < Points.Length; i++)
            {
                Points[i] = RotatePoint(Points[i], Origin, DegreeAngle);
            }
        }

        /// <summary>
        /// Standard 2D rotation of a point about Origin. In y-down image coordinates a positive
        /// angle turns clockwise, the same direction as Matrix.RotateAt, so the corners found here
        /// agree with where DrawImage places them.
        /// </summary>
        private PointF RotatePoint(PointF ThisPoint, PointF Origin, double DegreeAngle)
        {
            double StandardAngle = DegreeToRadian(DegreeAngle);

            PointF resultPoint = new PointF();

            double xOffSet = ThisPoint.X - Origin.X;
            double yOffSet = ThisPoint.Y - Origin.Y;

            resultPoint.X = (float)(Origin.X + (Math.Cos(StandardAngle) * xOffSet - Math.Sin(StandardAngle) * yOffSet));
            resultPoint.Y = (float)(Origin.Y + (Math.Sin(StandardAngle) * xOffSet + Math.Cos(StandardAngle) * yOffSet));

            return (resultPoint);
        }

        /// <summary>
        /// Rounds each edge and size separately to whole pixels for the output bitmap.
        /// </summary>
        private Rectangle GetBoundaryRectangle(PointF[] Points)
        {
            RectangleF rectf = GetBoundaryRectangleF(Points);

            return (new Rectangle((int)Math.Round(rectf.Left), (int)Math.Round(rectf.Top), (int)Math.Round(rectf.Width), (int)Math.Round(rectf.Height)));
        }

        /// <summary>
        /// Finds the smallest and largest x and y over the points. The else-if is enough because
        /// the running minimum and maximum start equal, so one value cannot be both below the
        /// minimum and above the maximum.
        /// </summary>
        private RectangleF GetBoundaryRectangleF(PointF[] Points)
        {
            float left_max = Points[0].X, right_max = Points[0].X, top_max = Points[0].Y, bottom_max = Points[0].Y, CompareX = 0.0f, CompareY = 0.0f;

            for (int i = 1; i < Points.Length; i++)
            {
                CompareX = Points[i].X;
                if (CompareX < left_max)
                {
                    left_max = CompareX;
                }
                else if (CompareX > right_max)
                {
                    right_max = CompareX;
                }

                CompareY = Points[i].Y;
                if (CompareY < top_max)
                {
                    top_max = CompareY;
                }
                else if (CompareY > bottom_max)
                {
                    bottom_max = CompareY;
                }
            }

            return (new RectangleF(left_max, top_max, Math.Abs(right_max - left_max), Math.Abs(bottom_max - top_max)));
        }

        private double DegreeToRadian(double angle)
        {
            return ((Math.PI) * angle) / 180.0;
        }

        /// <summary>
        /// Turns the whole image a quarter turn. A quarter turn swaps width and height, so a
        /// non-square crop rectangle would not hold the result;
        /// chkWithinCropAreaOnly_CheckedChanged disables this button while crop-only is checked.
        /// </summary>
        private void btnRotate90_Click(object sender, EventArgs e)
        {
            Bitmap btmFinalImage = (Bitmap)CurrentBitmap.Clone();

            btmFinalImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
            CurrentBitmap = (Bitmap)btmFinalImage.Clone();

            this.PushBitmapToStack(CurrentBitmap);

            this.PreviewProcessingImage();
        }

        /// <summary>
        /// Half turn of the whole image, or with crop-only set, of the crop rectangle alone: the
        /// rectangle is copied into a bitmap of its own size, turned there and drawn back at the
        /// same place, which works because a half turn keeps the size.
        /// </summary>
        private void btnRotate180_Click(object sender, EventArgs e)
        {
            Bitmap btmFinalImage;

            if (IsSelectedCropArea && chkWithinCropAreaOnly.Checked)
            {
                btmFinalImage = (Bitmap)CurrentBitmap.Clone();
                Graphics g = Graphics.FromImage(btmFinalImage);

                Bitmap btmInsertToImage = new Bitmap(CropAreaWidth, CropAreaHeight);
                using (Graphics g2 = Graphics.FromImage(btmInsertToImage))
                {
                    Rectangle SrcRectangle = new Rectangle(CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                    Rectangle DstRectangle = new Rectangle(0, 0, CropAreaWidth, CropAreaHeight);

                    g2.DrawImage(CurrentBitmap, DstRectangle, SrcRectangle, GraphicsUnit.Pixel);
                    btmInsertToImage.RotateFlip(RotateFlipType.Rotate180FlipNone);

                    // SrcRectangle names the crop position in the image and is passed as the
                    // destination, while DstRectangle covers the whole small bitmap and is the
                    // source, the same pairing used by all the crop write-backs in this class.
                    g.DrawImage(btmInsertToImage, SrcRectangle, DstRectangle, GraphicsUnit.Pixel);
                }

                CurrentBitmap = (Bitmap)btmFinalImage.Clone();
                this.PushBitmapToStack(CurrentBitmap);

                this.PreviewProcessingImage(3, Color.Yellow, CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                return;
            }

            btmFinalImage = (Bitmap)CurrentBitmap.Clone();

            btmFinalImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
            CurrentBitmap = (Bitmap)btmFinalImage.Clone();

            this.PushBitmapToStack(CurrentBitmap);

            this.PreviewProcessingImage();
        }

        private void btnRotate270_Click(object sender, EventArgs e)
        {
            Bitmap btmFinalImage = (Bitmap)CurrentBitmap.Clone();

            btmFinalImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
            CurrentBitmap = (Bitmap)btmFinalImage.Clone();

            this.PushBitmapToStack(CurrentBitmap);

            this.PreviewProcessingImage();
        }

        /// <summary>
        /// Mirrors left to right, either the whole image or only the crop rectangle, with the same
        /// copy, transform and draw-back steps as the half turn.
        /// </summary>
        private void btnFlipX_Click(object sender, EventArgs e)
        {
            Bitmap btmFinalImage;

            if (IsSelectedCropArea && chkWithinCropAreaOnly.Checked)
            {
                btmFinalImage = (Bitmap)CurrentBitmap.Clone();
                Graphics g = Graphics.FromImage(btmFinalImage);

                Bitmap btmInsertToImage = new Bitmap(CropAreaWidth, CropAreaHeight);
                using (Graphics g2 = Graphics.FromImage(btmInsertToImage))
                {
                    Rectangle SrcRectangle = new Rectangle(CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                    Rectangle DstRectangle = new Rectangle(0, 0, CropAreaWidth, CropAreaHeight);

                    g2.DrawImage(CurrentBitmap, DstRectangle, SrcRectangle, GraphicsUnit.Pixel);
                    btmInsertToImage.RotateFlip(RotateFlipType.RotateNoneFlipX);

                    g.DrawImage(btmInsertToImage, SrcRectangle, DstRectangle, GraphicsUnit.Pixel);
                }

                CurrentBitmap = (Bitmap)btmFinalImage.Clone();
                this.PushBitmapToStack(CurrentBitmap);

                this.PreviewProcessingImage(3, Color.Yellow, CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                return;
            }

            btmFinalImage = (Bitmap)CurrentBitmap.Clone();

            btmFinalImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
            CurrentBitmap = (Bitmap)btmFinalImage.Clone();

            this.PushBitmapToStack(CurrentBitmap);

            this.PreviewProcessingImage();
        }

        /// <summary>
        /// Mirrors top to bottom. Rotate180FlipX gives that: a half turn followed by a left-right
        /// mirror keeps each column in place and reverses the rows, the same result as
        /// RotateNoneFlipY.
        /// </summary>
        private void btnFlipY_Click(object sender, EventArgs e)
        {
            Bitmap btmFinalImage;

            if (IsSelectedCropArea && chkWithinCropAreaOnly.Checked)
            {
                btmFinalImage = (Bitmap)CurrentBitmap.Clone();
                Graphics g = Graphics.FromImage(btmFinalImage);

                Bitmap btmInsertToImage = new Bitmap(CropAreaWidth, CropAreaHeight);
                using (Graphics g2 = Graphics.FromImage(btmInsertToImage))
                {
                    Rectangle SrcRectangle = new Rectangle(CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                    Rectangle DstRectangle = new Rectangle(0, 0, CropAreaWidth, CropAreaHeight);

                    g2.DrawImage(CurrentBitmap, DstRectangle, SrcRectangle, GraphicsUnit.Pixel);
                    btmInsertToImage.RotateFlip(RotateFlipType.Rotate180FlipX);

                    g.DrawImage(btmInsertToImage, SrcRectangle, DstRectangle, GraphicsUnit.Pixel);
                }

                CurrentBitmap = (Bitmap)btmFinalImage.Clone();
                this.PushBitmapToStack(CurrentBitmap);

                this.PreviewProcessingImage(3, Color.Yellow, CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                return;
            }

            btmFinalImage = (Bitmap)CurrentBitmap.Clone();

            btmFinalImage.RotateFlip(RotateFlipType.Rotate180FlipX);
            CurrentBitmap = (Bitmap)btmFinalImage.Clone();

            this.PushBitmapToStack(CurrentBitmap);

            this.PreviewProcessingImage();
        }

        /// <summary>
        /// Inverts each colour channel pixel by pixel with GetPixel and SetPixel, over the crop
        /// rectangle only when crop-only is set. The progress bar counts columns, so its maximum is
        /// the width of the area processed. The three-argument FromArgb makes every written pixel
        /// fully opaque.
        /// </summary>
        private void btnInvert_Click(object sender, EventArgs e)
        {
            if (IsSelectedCropArea && chkWithinCropAreaOnly.Checked)
            {
                Bitmap btmTempImage = new Bitmap(CropAreaWidth, CropAreaHeight);
                using (Graphics g = Graphics.FromImage(btmTempImage))
                {
                    Rectangle SrcRectangle = new Rectangle(CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                    Rectangle DstRectangle = new Rectangle(0, 0, CropAreaWidth, CropAreaHeight);

                    g.DrawImage(CurrentBitmap, DstRectangle, SrcRectangle, GraphicsUnit.Pixel);
                }

                Color p;

                ImageProcessingProgressBar.Maximum = btmTempImage.Width;
                ImageProcessingProgressBar.Value = 0;

                for (int x = 0; x < btmTempImage.Width; x++)
                {
                    for (int y = 0; y < btmTempImage.Height; y++)
                    {
                        p = btmTempImage.GetPixel(x, y);
                        // Example: (10, 200, 255) becomes (245, 55, 0).
                        btmTempImage.SetPixel(x, y, Color.FromArgb(255 - p.R, 255 - p.G, 255 - p.B));
                    }
                    ImageProcessingProgressBar.Value += 1;
                }

                // The processed rectangle is drawn back over a copy of the full image at the crop
                // position, leaving everything outside it unchanged.
                Bitmap btmInsertToImage = (Bitmap)CurrentBitmap.Clone();
                Graphics g2 = Graphics.FromImage(btmInsertToImage);
                Rectangle SrcRectangle2 = new Rectangle(CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                Rectangle DstRectangle2 = new Rectangle(0, 0, CropAreaWidth, CropAreaHeight);

                g2.DrawImage(btmTempImage, SrcRectangle2, DstRectangle2, GraphicsUnit.Pixel);
                CurrentBitmap = (Bitmap)btmInsertToImage.Clone();
                this.PushBitmapToStack(CurrentBitmap);

                this.PreviewProcessingImage(3, Color.Yellow, CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
            }
            else
            {
                Bitmap btmTempImage = (Bitmap)CurrentBitmap.Clone();

                Color p;

                ImageProcessingProgressBar.Maximum = btmTempImage.Width;
                ImageProcessingProgressBar.Value = 0;

                for (int x = 0; x < btmTempImage.Width; x++)
                {
                    for (int y = 0; y < btmTempImage.Height; y++)
                    {
                        p = btmTempImage.GetPixel(x, y);
                        btmTempImage.SetPixel(x, y, Color.FromArgb(255 - p.R, 255 - p.G, 255 - p.B));
                    }
                    ImageProcessingProgressBar.Value += 1;
                }

                CurrentBitmap = (Bitmap)btmTempImage.Clone();
                this.PushBitmapToStack(CurrentBitmap);

                this.PreviewProcessingImage();
            }
        }

        /// <summary>
        /// Replaces each pixel with its weighted grey value, over the crop rectangle or the whole
        /// image, with the same copy, loop and draw-back pattern as Invert.
        /// </summary>
        private void btnGrayscale_Click(object sender, EventArgs e)
        {
            if (IsSelectedCropArea && chkWithinCropAreaOnly.Checked)
            {
                Bitmap btmTempImage = new Bitmap(CropAreaWidth, CropAreaHeight);
                using (Graphics g = Graphics.FromImage(btmTempImage))
                {
                    Rectangle SrcRectangle = new Rectangle(CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                    Rectangle DstRectangle = new Rectangle(0, 0, CropAreaWidth, CropAreaHeight);

                    g.DrawImage(CurrentBitmap, DstRectangle, SrcRectangle, GraphicsUnit.Pixel);
                }

                Color p;

                ImageProcessingProgressBar.Maximum = btmTempImage.Width;
                ImageProcessingProgressBar.Value = 0;

                for (int x = 0; x < btmTempImage.Width; x++)
                {
                    for (int y = 0; y < btmTempImage.Height; y++)
                    {
                        p = btmTempImage.GetPixel(x, y);

                        // The weights sum to 1, so the value stays within 0 to 255, and the Byte
                        // cast truncates it. Example: pure red (255, 0, 0) gives 76.245, stored as
                        // 76.
                        Byte Gray = (Byte)(0.299 * p.R + 0.587 * p.G + 0.114 * p.B);
                        btmTempImage.SetPixel(x, y, Color.FromArgb(Gray, Gray, Gray));
                    }
                    ImageProcessingProgressBar.Value += 1;
                }

                Bitmap btmInsertToImage = (Bitmap)CurrentBitmap.Clone();
                Graphics g2 = Graphics.FromImage(btmInsertToImage);
                Rectangle SrcRectangle2 = new Rectangle(CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                Rectangle DstRectangle2 = new Rectangle(0, 0, CropAreaWidth, CropAreaHeight);

                g2.DrawImage(btmTempImage, SrcRectangle2, DstRectangle2, GraphicsUnit.Pixel);
                CurrentBitmap = (Bitmap)btmInsertToImage.Clone();
                this.PushBitmapToStack(CurrentBitmap);

                this.PreviewProcessingImage(3, Color.Yellow, CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
            }
            else
            { 
                Bitmap btmTempImage = (Bitmap)CurrentBitmap.Clone();

                Color p;

                ImageProcessingProgressBar.Maximum = btmTempImage.Width;
                ImageProcessingProgressBar.Value = 0;

                for (int x = 0; x < btmTempImage.Width; x++)
                {
                    for (int y = 0; y < btmTempImage.Height; y++)
                    {
                        p = btmTempImage.GetPixel(x, y);

                        Byte Gray = (Byte)(0.299 * p.R + 0.587 * p.G + 0.114 * p.B);
                        btmTempImage.SetPixel(x, y, Color.FromArgb(Gray, Gray, Gray));
                    }
                    ImageProcessingProgressBar.Value += 1;
                }

                CurrentBitmap = (Bitmap)btmTempImage.Clone();
                this.PushBitmapToStack(CurrentBitmap);

                this.PreviewProcessingImage();
            }
        }

        /// <summary>
        /// Sepia through the colour matrix path, which honours crop-only. GDI+ multiplies the row
        /// (R, G, B, A, 1) by the matrix, so column 0 gives new red = 0.393R + 0.769G + 0.189B.
        /// Example: white gives red 1.351 and green 1.203, both clamped to 1, and blue 0.937, about
        /// 239.
        /// </summary>
        private void btnSepiaTone_Click(object sender, EventArgs e)
        {
            ColorMatrix colorMatrix = new ColorMatrix(IdentityColorMatrixArray);
            colorMatrix.Matrix00 = 0.393f;  colorMatrix.Matrix01 = 0.349f;  colorMatrix.Matrix02 = 0.272f;
            colorMatrix.Matrix10 = 0.769f;  colorMatrix.Matrix11 = 0.686f;  colorMatrix.Matrix12 = 0.534f;
            colorMatrix.Matrix20 = 0.189f;  colorMatrix.Matrix21 = 0.168f;  colorMatrix.Matrix22 = 0.131f;

            this.ProcessBitmapWithColorMatrix(colorMatrix);
        }

        /// <summary>
        /// Returns to the loaded image and empties the history, so no earlier step can be undone or
        /// redone afterwards. The crop settings are left as they are.
        /// </summary>
        private void btnOriginalImage_Click(object sender, EventArgs e)
        {
            CurrentBitmap = OriginalBitmap;
            this.ClearImageStackLinkedList();
            this.PreviewProcessingImage();
        }

        /// <summary>
        /// Opens the contrast dialog on the current image. Only when it returns OK is CurrentBitmap
        /// pushed as a new history entry, so the entry is whatever CurrentBitmap holds once the
        /// dialog has closed; the preview then shows the crop frame if crop-only is active.
        /// </summary>
        private void btnContrast_Click(object sender, EventArgs e)
        {
            SetContrastDialog.ResetDialog(CurrentBitmap);

            if (SetContrastDialog.ShowDialog() == DialogResult.OK)
            {
                PushBitmapToStack(CurrentBitmap);

                if (IsSelectedCropArea && chkWithinCropAreaOnly.Checked)
                {
                    this.PreviewProcessingImage(3, Color.Yellow, CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                }
                else
                {
                    this.PreviewProcessingImage();
                }
            }
        }

        /// <summary>
        /// Changes the contrast of the bitmap passed by reference and replaces that reference with
        /// a new bitmap; CurrentBitmap and the history are not touched here. This form's crop
        /// rectangle and crop-only option decide whether only the rectangle changes.
        /// </summary>
        internal void SetContrast(ref Bitmap SourceBitmap, int ContrastValue)
        {
            Color p;

            Bitmap btmTempImage;
            if (IsSelectedCropArea && chkWithinCropAreaOnly.Checked)
            {
                btmTempImage = new Bitmap(CropAreaWidth, CropAreaHeight);
                using (Graphics g = Graphics.FromImage(btmTempImage))
                {
                    Rectangle SrcRectangle = new Rectangle(CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                    Rectangle DstRectangle = new Rectangle(0, 0, CropAreaWidth, CropAreaHeight);

                    g.DrawImage(SourceBitmap, DstRectangle, SrcRectangle, GraphicsUnit.Pixel);
                }
            }
            else
            {
                btmTempImage = (Bitmap)SourceBitmap.Clone();
            }

            float Contrast = ContrastValue;

            // Turns ContrastValue into a squared scale factor: 0 gives 1 (no change), 20 gives
            // 1.44, -50 gives 0.25 and -100 gives 0, which flattens every channel to mid-grey.
            Contrast = (100.0f + Contrast) / 100.0f;
            Contrast *= Contrast;

            ImageProcessingProgressBar.Maximum = btmTempImage.Width;
            ImageProcessingProgressBar.Value = 0;

            for (int x = 0; x < btmTempImage.Width; x++)
            {
                for (int y = 0; y < btmTempImage.Height; y++)
                {
                    p = btmTempImage.GetPixel(x, y);

                    // Each channel is centred on 0.5, scaled, shifted back and clamped. Example at
                    // factor 1.44: 200 becomes 0.784, then 0.284, 0.409, 0.909 and 231.9,
                    // truncated to 231 by the Byte cast; at factor 0 every channel is 127.5,
                    // stored as 127.
                    float pixelR = p.R / 255.0f;
                    pixelR -= 0.5f;
                    pixelR *= Contrast;
                    pixelR += 0.5f;
                    pixelR *= 255f;

                    if (pixelR < 0)
                    {
                        pixelR = 0;
                    }
                    if (pixelR > 255)
                    {
                        pixelR = 255;
                    }
 
                    float pixelG = p.G / 255.0f;
                    pixelG -= 0.5f;
                    pixelG *= Contrast;
                    pixelG += 0.5f;
                    pixelG *= 255f;

                    if (pixelG < 0)
                    {
                        pixelG = 0;
                    }
                    if (pixelG > 255)
                    {
                        pixelG = 255;
                    }
 
                    float pixelB = p.B / 255.0f;
                    pixelB -= 0.5f;
                    pixelB *= Contrast;
                    pixelB += 0.5f;
                    pixelB *= 255f;

                    if (pixelB < 0)
                    {
                        pixelB = 0;
                    }
                    if (pixelB > 255)
                    {
                        pixelB = 255;
                    }
 
                    btmTempImage.SetPixel(x, y, Color.FromArgb((Byte)pixelR, (Byte)pixelG, (Byte)pixelB));
                }
                ImageProcessingProgressBar.Value += 1;
            }

            // In crop-only mode the processed rectangle is drawn back into a copy of the source at
            // the crop position; on both paths the caller's reference ends up pointing at a new
            // bitmap.
            if (IsSelectedCropArea && chkWithinCropAreaOnly.Checked)
            {
                Bitmap btmInsertToImage = (Bitmap)SourceBitmap.Clone();
                Graphics g2 = Graphics.FromImage(btmInsertToImage);
                Rectangle SrcRectangle2 = new Rectangle(CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                Rectangle DstRectangle2 = new Rectangle(0, 0, CropAreaWidth, CropAreaHeight);

                g2.DrawImage(btmTempImage, SrcRectangle2, DstRectangle2, GraphicsUnit.Pixel);
                SourceBitmap = (Bitmap)btmInsertToImage.Clone();
            }
            else
            {
                SourceBitmap = (Bitmap)btmTempImage.Clone();
            }
        }

        /// <summary>
        /// Same flow as Contrast: reset the dialog, then push CurrentBitmap and refresh the preview
        /// only when the dialog returns OK.
        /// </summary>
        private void btnBrightness_Click(object sender, EventArgs e)
        {
            SetBrightnessDialog.ResetDialog(CurrentBitmap);

            if (SetBrightnessDialog.ShowDialog() == DialogResult.OK)
            {
                PushBitmapToStack(CurrentBitmap);

                if (IsSelectedCropArea && chkWithinCropAreaOnly.Checked)
                {
                    this.PreviewProcessingImage(3, Color.Yellow, CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                }
                else
                {
                    this.PreviewProcessingImage();
                }
            }
        }

        /// <summary>
        /// Adds BrightnessValue to each channel and clamps to 0 to 255, over the crop rectangle or
        /// the whole bitmap, handing back a new bitmap through the reference.
        /// </summary>
        internal void SetBrightness(ref Bitmap SourceBitmap, int BrightnessValue)
        {
            Color p;

            Bitmap btmTempImage;
            if (IsSelectedCropArea && chkWithinCropAreaOnly.Checked)
            {
                btmTempImage = new Bitmap(CropAreaWidth, CropAreaHeight);
                using (Graphics g = Graphics.FromImage(btmTempImage))
                {
                    Rectangle SrcRectangle = new Rectangle(CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                    Rectangle DstRectangle = new Rectangle(0, 0, CropAreaWidth, CropAreaHeight);

                    g.DrawImage(SourceBitmap, DstRectangle, SrcRectangle, GraphicsUnit.Pixel);
                }
            }
            else
            {
                btmTempImage = (Bitmap)SourceBitmap.Clone();
            }

            ImageProcessingProgressBar.Maximum = btmTempImage.Width;
            ImageProcessingProgressBar.Value = 0;

            for (int x = 0; x < btmTempImage.Width; x++)
            {
                for (int y = 0; y < btmTempImage.Height; y++)
                {
                    p = btmTempImage.GetPixel(x, y);

                    // The sums are ints, so they may leave the byte range before clamping.
                    // Example: 240 + 30 = 270 becomes 255, and 20 - 50 = -30 becomes 0.
                    int intPixelR = p.R + BrightnessValue,
                        intPixelG = p.G + BrightnessValue,
                        intPixelB = p.B + BrightnessValue;

                    if (intPixelR < 0)
                    {
                        intPixelR = 0;
                    }
                    if (intPixelR > 255)
                    {
                        intPixelR = 255;
                    }
 
                    if (intPixelG < 0)
                    {
                        intPixelG = 0;
                    }
                    if (intPixelG > 255)
                    {
                        intPixelG = 255;
                    }
 
                    if (intPixelB < 0)
                    {
                        intPixelB = 0;
                    }
                    if (intPixelB > 255)
                    {
                        intPixelB = 255;
                    }
 
                    btmTempImage.SetPixel(x, y, Color.FromArgb((Byte)intPixelR, (Byte)intPixelG, (Byte)intPixelB));
                }
                ImageProcessingProgressBar.Value += 1;
            }

            if (IsSelectedCropArea && chkWithinCropAreaOnly.Checked)
            {
                Bitmap btmInsertToImage = (Bitmap)SourceBitmap.Clone();
                Graphics g2 = Graphics.FromImage(btmInsertToImage);
                Rectangle SrcRectangle2 = new Rectangle(CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                Rectangle DstRectangle2 = new Rectangle(0, 0, CropAreaWidth, CropAreaHeight);

                g2.DrawImage(btmTempImage, SrcRectangle2, DstRectangle2, GraphicsUnit.Pixel);
                SourceBitmap = (Bitmap)btmInsertToImage.Clone();
            }
            else
            {
                SourceBitmap = (Bitmap)btmTempImage.Clone();
            }
        }

        /// <summary>
        /// Same dialog flow as Contrast, for the single-channel colour filter.
        /// </summary>
        private void btnColorFilter_Click(object sender, EventArgs e)
        {
            ColorFilterDialog.ResetDialog(CurrentBitmap);

            if (ColorFilterDialog.ShowDialog() == DialogResult.OK)
            {
                PushBitmapToStack(CurrentBitmap);

                if (IsSelectedCropArea && chkWithinCropAreaOnly.Checked)
                {
                    this.PreviewProcessingImage(3, Color.Yellow, CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                }
                else
                {
                    this.PreviewProcessingImage();
                }
            }
        }

        /// <summary>
        /// Channel that SetColorFilter keeps; the other two are set to zero.
        /// </summary>
        internal enum EnumColorFilterType
        {
            Red,
            Green,
            Blue,
        }

        /// <summary>
        /// Keeps one colour channel and zeroes the other two over the crop rectangle or the whole
        /// bitmap, handing back a new bitmap through the reference.
        /// </summary>
        internal void SetColorFilter(ref Bitmap SourceBitmap, EnumColorFilterType ColorFilterType)
        {
            Color p;

            Bitmap btmTempImage;
            if (IsSelectedCropArea && chkWithinCropAreaOnly.Checked)
            {
                btmTempImage = new Bitmap(CropAreaWidth, CropAreaHeight);
                using (Graphics g = Graphics.FromImage(btmTempImage))
                {
                    Rectangle SrcRectangle = new Rectangle(CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                    Rectangle DstRectangle = new Rectangle(0, 0, CropAreaWidth, CropAreaHeight);

                    g.DrawImage(SourceBitmap, DstRectangle, SrcRectangle, GraphicsUnit.Pixel);
                }
            }
            else
            {
                btmTempImage = (Bitmap)SourceBitmap.Clone();
            }

            ImageProcessingProgressBar.Maximum = btmTempImage.Width;
            ImageProcessingProgressBar.Value = 0;

            for (int x = 0; x < btmTempImage.Width; x++)
            {
                for (int y = 0; y < btmTempImage.Height; y++)
                {
                    p = btmTempImage.GetPixel(x, y);

                    // All three channels start at zero and only the chosen one is copied. Example:
                    // (10, 200, 30) with Green becomes (0, 200, 0); a value other than the three
                    // named ones leaves the pixel black.
                    int intPixelR = 0, intPixelG = 0, intPixelB = 0;
                    if (ColorFilterType == EnumColorFilterType.Red)
                    {
                        intPixelR = p.R;
                    }
                    else if (ColorFilterType == EnumColorFilterType.Green)
                    {
                        intPixelG = p.G;
                    }
                    else if (ColorFilterType == EnumColorFilterType.Blue)
                    {
                        intPixelB = p.B;
                    }

                    btmTempImage.SetPixel(x, y, Color.FromArgb((Byte)intPixelR, (Byte)intPixelG, (Byte)intPixelB));
                }
                ImageProcessingProgressBar.Value += 1;
            }

            if (IsSelectedCropArea && chkWithinCropAreaOnly.Checked)
            {
                Bitmap btmInsertToImage = (Bitmap)SourceBitmap.Clone();
                Graphics g2 = Graphics.FromImage(btmInsertToImage);
                Rectangle SrcRectangle2 = new Rectangle(CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                Rectangle DstRectangle2 = new Rectangle(0, 0, CropAreaWidth, CropAreaHeight);

                g2.DrawImage(btmTempImage, SrcRectangle2, DstRectangle2, GraphicsUnit.Pixel);
                SourceBitmap = (Bitmap)btmInsertToImage.Clone();
            }
            else
            {
                SourceBitmap = (Bitmap)btmTempImage.Clone();
            }
        }

        /// <summary>
        /// Same dialog flow as Contrast, for the gamma dialog.
        /// </summary>
        private void btnGamma_Click(object sender, EventArgs e)
        {
            SetGammaDialog.ResetDialog(CurrentBitmap);

            if (SetGammaDialog.ShowDialog() == DialogResult.OK)
            {
                PushBitmapToStack(CurrentBitmap);

                if (IsSelectedCropArea && chkWithinCropAreaOnly.Checked)
                {
                    this.PreviewProcessingImage(3, Color.Yellow, CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                }
                else
                {
                    this.PreviewProcessingImage();
                }
            }
        }

        /// <summary>
        /// Applies gamma through a 256-entry lookup table built once per call, mapping each channel
        /// of each pixel through it, over the crop rectangle or the whole bitmap.
        /// </summary>
        internal void SetGamma(ref Bitmap SourceBitmap, float GammaValue)
        {
            Color p;

            Bitmap btmTempImage;
            if (IsSelectedCropArea && chkWithinCropAreaOnly.Checked)
            {
                btmTempImage = new Bitmap(CropAreaWidth, CropAreaHeight);
                using (Graphics g = Graphics.FromImage(btmTempImage))
                {
                    Rectangle SrcRectangle = new Rectangle(CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                    Rectangle DstRectangle = new Rectangle(0, 0, CropAreaWidth, CropAreaHeight);

                    g.DrawImage(SourceBitmap, DstRectangle, SrcRectangle, GraphicsUnit.Pixel);
                }
            }
            else
            {
                btmTempImage = (Bitmap)SourceBitmap.Clone();
            }

            byte[] Gamma = CreateGammaArray(GammaValue);

            ImageProcessingProgressBar.Maximum = btmTempImage.Width;
            ImageProcessingProgressBar.Value = 0;

            for (int x = 0; x < btmTempImage.Width; x++)
            {
                for (int y = 0; y < btmTempImage.Height; y++)
                {
                    p = btmTempImage.GetPixel(x, y);
                    btmTempImage.SetPixel(x, y, Color.FromArgb(Gamma[p.R], Gamma[p.G], Gamma[p.B]));
                }
                ImageProcessingProgressBar.Value += 1;
            }

            if (IsSelectedCropArea && chkWithinCropAreaOnly.Checked)
            {
                Bitmap btmInsertToImage = (Bitmap)SourceBitmap.Clone();
                Graphics g2 = Graphics.FromImage(btmInsertToImage);
                Rectangle SrcRectangle2 = new Rectangle(CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                Rectangle DstRectangle2 = new Rectangle(0, 0, CropAreaWidth, CropAreaHeight);

                g2.DrawImage(btmTempImage, SrcRectangle2, DstRectangle2, GraphicsUnit.Pixel);
                SourceBitmap = (Bitmap)btmInsertToImage.Clone();
            }
            else
            {
                SourceBitmap = (Bitmap)btmTempImage.Clone();
            }
        }

        /// <summary>
        /// Table entry = 255 x (i / 255)^(1 / gamma), rounded by adding 0.5 before truncation.
        /// Gamma 1 gives the identity. Gamma 2 maps 64 to 128: 0.251 square-rooted is 0.501, times
        /// 255 is 127.75, plus 0.5 truncates to 128, so mid-tones brighten. Math.Min keeps the top
        /// entry at 255.
        /// </summary>
        private byte[] CreateGammaArray(double color)
        {
            byte[] gammaArray = new byte[256];
            for (int i = 0; i < 256; i++)
            {
                gammaArray[i] = (byte)Math.Min(255, (int)((255.0 * Math.Pow(i / 255.0, 1.0 / color)) + 0.5));
            }

            return gammaArray;
        }

        /// <summary>
        /// Applies the crop rectangle typed into the four boxes. An empty box, text that is not an
        /// unsigned number, a start outside the image, or a zero width or height returns and leaves
        /// the current crop untouched. Otherwise the size is trimmed to the image and the rectangle
        /// is framed in the preview.
        /// </summary>
        private void btnCropArea_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(tbxCropStartX.Text) || String.IsNullOrEmpty(tbxCropStartY.Text) || 
                String.IsNullOrEmpty(tbxCropWidth.Text) || String.IsNullOrEmpty(tbxCropHeight.Text))
            {
                return;
            }

            int TempCropStartX = 0;
            int TempCropStartY = 0;
            int TempCropWidth = CurrentBitmap.Width;
            int TempCropHeight = CurrentBitmap.Height;

            try
            {
                // UInt32.Parse throws on a minus sign or non-digits, and the catch turns that into
                // a plain return, so negative starts do not get through.
                TempCropStartX = (int)UInt32.Parse(tbxCropStartX.Text);
                TempCropStartY = (int)UInt32.Parse(tbxCropStartY.Text);
                TempCropWidth = (int)UInt32.Parse(tbxCropWidth.Text);
                TempCropHeight = (int)UInt32.Parse(tbxCropHeight.Text);

                if (TempCropStartX >= CurrentBitmap.Width || TempCropStartY >= CurrentBitmap.Height || TempCropWidth == 0 || TempCropHeight == 0)
                {
                    return;
                }
            }
            catch (Exception)
            {
                return;
            }

            // The size, not the start, is trimmed when the rectangle runs off the image. Example:
            // start 100 and width 500 on a 400-wide image gives width 300. The text boxes keep the
            // values as typed.
            if (TempCropStartX + TempCropWidth > CurrentBitmap.Width)
            {
                TempCropWidth = CurrentBitmap.Width - TempCropStartX;
            }

            if (TempCropStartY + TempCropHeight > CurrentBitmap.Height)
            {
                TempCropHeight = CurrentBitmap.Height - TempCropStartY;
            }

            CropAreaStartX = TempCropStartX;
            CropAreaStartY = TempCropStartY;
            CropAreaWidth = TempCropWidth;
            CropAreaHeight = TempCropHeight;

            IsSelectedCropArea = true;
            chkWithinCropAreaOnly.Enabled = true;

            // While zoomed, the frame is drawn into the current zoom window so the view stays
            // where the user left it.
            if (ZoomFactorForThumbnailImage > 1)
            {
                this.PreviewProcessingImage(3, Color.Yellow, GetCropRectangle(), ThumbnailImageWidth, ThumbnailImageHeight, new Point(ThumbnailImageLeftTopX, ThumbnailImageLeftTopY));
            }
            else
            {
                this.PreviewProcessingImage(3, Color.Yellow, CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
            }
        }

        /// <summary>
        /// Moves the crop rectangle left by the MoveStep box value, or by 1 when that box is empty.
        /// It returns when no rectangle is set, when the left edge is already at 0, or when the
        /// step does not parse; the new start is clamped at 0 and written to the Start X box.
        /// </summary>
        private void btnCropMoveLeft_Click(object sender, EventArgs e)
        {
            if (CurrentBitmap == null)
            {
                return;
            }

            if (CropAreaStartX <= 0 || CropAreaStartY < 0 || CropAreaWidth <= 0 || CropAreaHeight <= 0)
            {
                return;
            }

            int MoveStep = 1;
            if (!String.IsNullOrEmpty(tbxCropMoveStep.Text))
            {
                try
                {
                    MoveStep = (int)UInt32.Parse(tbxCropMoveStep.Text);
                }
                catch (Exception)
                {
                    return;
                }
            }

            // Example: start 5 with step 10 gives -5, clamped to 0.
            CropAreaStartX = CropAreaStartX - MoveStep;
            if (CropAreaStartX < 0)
            {
                CropAreaStartX = 0;
            }

            tbxCropStartX.Text = CropAreaStartX.ToString();

            if (ZoomFactorForThumbnailImage > 1)
            {
                this.PreviewProcessingImage(3, Color.Yellow, GetCropRectangle(), ThumbnailImageWidth, ThumbnailImageHeight, new Point(ThumbnailImageLeftTopX, ThumbnailImageLeftTopY));
            }
            else
            {
                this.PreviewProcessingImage(3, Color.Yellow, CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
            }
        }

        /// <summary>
        /// Moves the rectangle right. It returns when the right edge already touches the image
        /// edge, and clamps the start so the edge never passes the image width.
        /// </summary>
        private void btnCropMoveRight_Click(object sender, EventArgs e)
        {
            if (CurrentBitmap == null)
            {
                return;
            }

            if ((CropAreaStartX + CropAreaWidth) >= CurrentBitmap.Width)
            {
                return;
            }

            if (CropAreaStartX < 0 || CropAreaStartY < 0 || CropAreaWidth <= 0 || CropAreaHeight <= 0)
            {
                return;
            }

            int MoveStep = 1;
            if (!String.IsNullOrEmpty(tbxCropMoveStep.Text))
            {
                try
                {
                    MoveStep = (int)UInt32.Parse(tbxCropMoveStep.Text);
                }
                catch (Exception)
                {
                    return;
                }
            }

            // Example: start 280, width 100, image 400 wide, step 50: start 330 would put the edge
            // at 430, so the start becomes 300.
            CropAreaStartX = CropAreaStartX + MoveStep;
            if ((CropAreaStartX + CropAreaWidth) > CurrentBitmap.Width)
            {
                CropAreaStartX = CurrentBitmap.Width - CropAreaWidth;
            }
            tbxCropStartX.Text = CropAreaStartX.ToString();

            if (ZoomFactorForThumbnailImage > 1)
            {
                this.PreviewProcessingImage(3, Color.Yellow, GetCropRectangle(), ThumbnailImageWidth, ThumbnailImageHeight, new Point(ThumbnailImageLeftTopX, ThumbnailImageLeftTopY));
            }
            else
            {
                this.PreviewProcessingImage(3, Color.Yellow, CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
            }
        }

        /// <summary>
        /// Vertical counterpart of the left move: needs a start Y above 0, clamps at 0 and updates
        /// the Start Y box.
        /// </summary>
        private void btnCropMoveUp_Click(object sender, EventArgs e)
        {
            if (CurrentBitmap == null)
            {
                return;
            }

            if (CropAreaStartX < 0 || CropAreaStartY <= 0 || CropAreaWidth <= 0 || CropAreaHeight <= 0)
            {
                return;
            }

            int MoveStep = 1;
            if (!String.IsNullOrEmpty(tbxCropMoveStep.Text))
            {
                try
                {
                    MoveStep = (int)UInt32.Parse(tbxCropMoveStep.Text);
                }
                catch (Exception)
                {
                    return;
                }
            }

            CropAreaStartY = CropAreaStartY - MoveStep;
            if (CropAreaStartY < 0)
            {
                CropAreaStartY = 0;
            }
            tbxCropStartY.Text = CropAreaStartY.ToString();

            if (ZoomFactorForThumbnailImage > 1)
            {
                this.PreviewProcessingImage(3, Color.Yellow, GetCropRectangle(), ThumbnailImageWidth, ThumbnailImageHeight, new Point(ThumbnailImageLeftTopX, ThumbnailImageLeftTopY));
            }
            else
            {
                this.PreviewProcessingImage(3, Color.Yellow, CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
            }
        }

        /// <summary>
        /// Vertical counterpart of the right move: returns when the bottom edge is already at the
        /// image height and clamps the start so the bottom edge stops there.
        /// </summary>
        private void btnCropMoveDown_Click(object sender, EventArgs e)
        {
            if (CurrentBitmap == null)
            {
                return;
            }

            if ((CropAreaStartY + CropAreaHeight) >= CurrentBitmap.Height)
            {
                return;
            }

            if (CropAreaStartX < 0 || CropAreaStartY < 0 || CropAreaWidth <= 0 || CropAreaHeight <= 0)
            {
                return;
            }

            int MoveStep = 1;
            if (!String.IsNullOrEmpty(tbxCropMoveStep.Text))
            {
                try
                {
                    MoveStep = (int)UInt32.Parse(tbxCropMoveStep.Text);
                }
                catch (Exception)
                {
                    return;
                }
            }

            CropAreaStartY = CropAreaStartY + MoveStep;
            if ((CropAreaStartY + CropAreaHeight) > CurrentBitmap.Height)
            {
                CropAreaStartY = CurrentBitmap.Height - CropAreaHeight;
            }
            tbxCropStartY.Text = CropAreaStartY.ToString();

            if (ZoomFactorForThumbnailImage > 1)
            {
                this.PreviewProcessingImage(3, Color.Yellow, GetCropRectangle(), ThumbnailImageWidth, ThumbnailImageHeight, new Point(ThumbnailImageLeftTopX, ThumbnailImageLeftTopY));
            }
            else
            {
                this.PreviewProcessingImage(3, Color.Yellow, CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
            }
        }

        /// <summary>
        /// Centres the rectangle in the image with integer halves and keeps its size. Example: a
        /// 100-wide rectangle in a 401-wide image gets start 200 - 50 = 150.
        /// </summary>
        private void btnCropMoveCenter_Click(object sender, EventArgs e)
        {
            if (CurrentBitmap == null)
            {
                return;
            }

            if (CropAreaStartX < 0 || CropAreaStartY < 0 || CropAreaWidth <= 0 || CropAreaHeight <= 0)
            {
                return;
            }

            CropAreaStartX = (CurrentBitmap.Width / 2) - (CropAreaWidth / 2);
            CropAreaStartY = (CurrentBitmap.Height / 2) - (CropAreaHeight / 2);
            tbxCropStartX.Text = CropAreaStartX.ToString();
            tbxCropStartY.Text = CropAreaStartY.ToString();

            if (ZoomFactorForThumbnailImage > 1)
            {
                this.PreviewProcessingImage(3, Color.Yellow, GetCropRectangle(), ThumbnailImageWidth, ThumbnailImageHeight, new Point(ThumbnailImageLeftTopX, ThumbnailImageLeftTopY));
            }
            else
            {
                this.PreviewProcessingImage(3, Color.Yellow, CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
            }
        }

        /// <summary>
        /// Clears the crop. The flag goes false before the redraw so the preview is drawn without a
        /// frame, keeping the zoom window when zoomed; then the boxes are emptied and crop-only is
        /// disabled and unchecked.
        /// </summary>
        private void btnRemoveCropArea_Click(object sender, EventArgs e)
        {
            IsSelectedCropArea = false;
            if (ZoomFactorForThumbnailImage > 1)
            {
                this.PreviewProcessingImage(ThumbnailImageWidth, ThumbnailImageHeight, new Point(ThumbnailImageLeftTopX, ThumbnailImageLeftTopY));
            }
            else
            {
                this.PreviewProcessingImage();
            }

            tbxCropStartX.Text = string.Empty;
            tbxCropStartY.Text = string.Empty;
            tbxCropWidth.Text = string.Empty;
            tbxCropHeight.Text = string.Empty;
            tbxCropMoveStep.Text = string.Empty;
            chkWithinCropAreaOnly.Enabled = false;
            // When the box was checked, unchecking it raises CheckedChanged, which enables the
            // quarter-turn buttons again.
            chkWithinCropAreaOnly.Checked = false;
        }

        /// <summary>
        /// Replaces the image with the crop rectangle's pixels. The new bitmap is pushed while the
        /// crop flag is still set, so its history entry records the rectangle it was cut from; the
        /// crop is then removed.
        /// </summary>
        private void btnCutCropAsNewImage_Click(object sender, EventArgs e)
        {
            if (!IsSelectedCropArea)
            {
                return;
            }

            Bitmap NewBitmap = new Bitmap(CropAreaWidth, CropAreaHeight);
            Graphics g = Graphics.FromImage(NewBitmap);

            Rectangle Rectangle_CropArea = new Rectangle(CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
            g.DrawImage(CurrentBitmap, new Rectangle(0, 0, CropAreaWidth, CropAreaHeight), Rectangle_CropArea, GraphicsUnit.Pixel);

            CurrentBitmap = NewBitmap;
            // Setting the factor to 1 before btnRemoveCropArea_Click makes it take the
            // fitted-preview path, so the new smaller image is shown instead of a window into the
            // old enlarged thumbnail.
            this.ZoomFactorForThumbnailImage = 1;
            PushBitmapToStack(CurrentBitmap);
            this.btnRemoveCropArea_Click(null, null);
        }

        /// <summary>
        /// Quarter turns are offered only while effects apply to the whole image, because they swap
        /// the image's width and height.
        /// </summary>
        private void chkWithinCropAreaOnly_CheckedChanged(object sender, EventArgs e)
        {
            btnRotate90.Enabled = btnRotate270.Enabled = !(chkWithinCropAreaOnly.Checked);
        }

        /// <summary>
        /// Opens the text dialog on the current image and pushes CurrentBitmap when it returns OK;
        /// no preview refresh or crop handling happens in this handler.
        /// </summary>
        private void btnInsertText_Click(object sender, EventArgs e)
        {
            InsertTextDialog.ResetDialog(CurrentBitmap);

            if (InsertTextDialog.ShowDialog() == DialogResult.OK)
            {
                PushBitmapToStack(CurrentBitmap);
            }
        }

        /// <summary>
        /// Single-colour text: passes the same colour as both gradient ends, so the vertical
        /// gradient becomes a solid fill.
        /// </summary>
        internal void InsertTextString(ref Bitmap SourceBitmap,
                                       int xPosition, int yPosition,
                                       string Text, string FontName, float FontSize, FontStyle Styles,
                                       string ColorName1,
                                       int OutputAngle, int Opacity)
        {
            InsertTextString(ref SourceBitmap, xPosition, yPosition, Text, FontName, FontSize, Styles, ColorName1, ColorName1, LinearGradientMode.Vertical, OutputAngle, Opacity);
        }


        /// <summary>
        /// Draws Text onto a copy of the bitmap and hands back the copy through the reference. The
        /// text is rendered into its own bitmap with a two-colour gradient, given the requested
        /// opacity, turned by OutputAngle about its centre and drawn with its bounding box's
        /// top-left at (xPosition, yPosition). Negative positions, font sizes below 8 and empty
        /// text return with no change.
        /// </summary>
        internal void InsertTextString(ref Bitmap SourceBitmap,
                                       int xPosition, int yPosition,
                                       string Text, string FontName, float FontSize, FontStyle Styles,
                                       string ColorName1, string ColorName2, LinearGradientMode TextGradient,
                                       int OutputAngle, int Opacity)
        {
            if (xPosition < 0 || yPosition < 0 || FontSize < 8 || String.IsNullOrEmpty(Text))
            {
                return;
            }

            Bitmap btmSourceImage = (Bitmap)SourceBitmap.Clone();
            Graphics grphs = Graphics.FromImage(btmSourceImage);

            // The font size is in pixels, not points, so FontSize 24 gives an em height of 24
            // image pixels whatever the screen resolution.
            Font font = new Font(FontName, FontSize, Styles, GraphicsUnit.Pixel);

            Color Color1 = Color.FromName(ColorName1);
            Color Color2 = Color.FromName(ColorName2);

            // The measured size, truncated to whole pixels, sets both the gradient's extent and
            // the text bitmap's size, so the gradient runs across the text itself.
            SizeF textSize = grphs.MeasureString(Text, font, Int32.MaxValue);
            Rectangle textRectangle = new Rectangle(0, 0, (int)textSize.Width, (int)textSize.Height);

            LinearGradientBrush linearGradientBrush = new LinearGradientBrush(textRectangle, Color1, Color2, TextGradient);

            Bitmap textImage = new Bitmap(textRectangle.Width, textRectangle.Height);
            Graphics textGraphics = Graphics.FromImage(textImage);

            textGraphics.FillRectangle(Brushes.Transparent, textRectangle);
            textGraphics.DrawString(Text, font, linearGradientBrush, 0, 0);

            // Opacity is clamped to -255 through 255 and divided by 255 to scale alpha through
            // Matrix33. Example: 128 scales alpha to about 0.50, half transparent; 255 leaves it
            // unchanged.
            if (Opacity < -255)
            {
                Opacity = -255;
            }

            if (Opacity > 255)
            {
                Opacity = 255;
            }

            ColorMatrix colorMatrix = new ColorMatrix(IdentityColorMatrixArray);
            colorMatrix.Matrix33 = Opacity / 255.0f;

            Bitmap btmTranslucentText = new Bitmap(textImage.Width, textImage.Height);

            ImageAttributes attributes = new ImageAttributes();
            attributes.SetColorMatrix(colorMatrix);

            Graphics translucentGraphics = Graphics.FromImage(btmTranslucentText);
            translucentGraphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            translucentGraphics.DrawImage(textImage, new Rectangle(0, 0, textImage.Width, textImage.Height),
                                        0, 0, textImage.Width, textImage.Height, GraphicsUnit.Pixel, attributes);

            textImage = (Bitmap)btmTranslucentText.Clone();
            // The translucent text is turned about its centre, and the output grows to the rotated
            // bounding box; for angles other than multiples of 180 the point drawn at (xPosition,
            // yPosition) is that box's corner, not the start of the text.
            textImage = RotateImage(textImage, OutputAngle);

            grphs.DrawImage(textImage, xPosition, yPosition);

            SourceBitmap = (Bitmap)btmSourceImage.Clone();
        }

        /// <summary>
        /// Same dialog flow as Insert Text, for the 2D barcode dialog.
        /// </summary>
        private void btnInsert2DBarcode_Click(object sender, EventArgs e)
        {
            Insert2DBarcodeDialog.ResetDialog(CurrentBitmap);

            if (Insert2DBarcodeDialog.ShowDialog() == DialogResult.OK)
            {
                PushBitmapToStack(CurrentBitmap);
            }
        }

        /// <summary>
        /// Same dialog flow as Insert Text, for the 1D barcode dialog.
        /// </summary>
        private void btnInsert1DBarcode_Click(object sender, EventArgs e)
        {
            Insert1DBarcodeDialog.ResetDialog(CurrentBitmap);

            if (Insert1DBarcodeDialog.ShowDialog() == DialogResult.OK)
            {
                PushBitmapToStack(CurrentBitmap);
            }
        }

        /// <summary>
        /// Draws BarcodeImage at its own pixel size with its top-left at InsertLocation onto a copy
        /// of the bitmap and hands back the copy through the reference; parts beyond the image edge
        /// are cut off.
        /// </summary>
        internal void InsertBarcodeImage(ref Bitmap SourceBitmap, Image BarcodeImage, Point InsertLocation)
        {
            Bitmap btmSourceImage = (Bitmap)SourceBitmap.Clone();
            Graphics grphs = Graphics.FromImage(btmSourceImage);

            grphs.DrawImage(BarcodeImage, new Rectangle(InsertLocation.X, InsertLocation.Y, BarcodeImage.Width, BarcodeImage.Height), 
                                            new Rectangle(0, 0, BarcodeImage.Width, BarcodeImage.Height), GraphicsUnit.Pixel);

            SourceBitmap = (Bitmap)btmSourceImage.Clone();
        }

        /// <summary>
        /// Enlarges the preview one step and shows a box-sized window at the centre of the enlarged
        /// thumbnail. Each step adds one box width to the thumbnail's longer side until the full
        /// image size is reached, and the scroll bars are set to cover the new size.
        /// </summary>
        private void btnImageZoomOut_Click(object sender, EventArgs e)
        {
            // Nothing to enlarge once the thumbnail already matches the image in either dimension.
            if (this.ThumbnailImageWidth >= this.CurrentBitmap.Width || this.ThumbnailImageHeight >= this.CurrentBitmap.Height)
            {
                return;
            }

            // Also returns when the thumbnail's longer side is shorter than the box, since the
            // step below divides by that side over the box size, which would then be 0.
            if ((ThumbnailImageWidth > ThumbnailImageHeight) && (ThumbnailImageWidth < ProcessingPreviewBox.Size.Width))
            {
                return;
            }
            if (ThumbnailImageWidth <= ThumbnailImageHeight && ThumbnailImageHeight < ProcessingPreviewBox.Size.Height)
            {
                return;
            }

            this.ZoomFactorForThumbnailImage++;

            int ZoomFactor;
            // Steps are whole multiples of the thumbnail's longer side over the box. Example: a
            // 1200x800 image fitted at 360x240 gives 1 and grows to 720x480; the next click gives
            // 2 and 1080x720; the next would be 1440x960, which passes 1200, so the full 1200x800
            // is used.
            if (ThumbnailImageWidth > ThumbnailImageHeight)
            {
                ZoomFactor = ThumbnailImageWidth / ProcessingPreviewBox.Size.Width;
            }
            else
            {
                ZoomFactor = ThumbnailImageHeight / ProcessingPreviewBox.Size.Height;
            }
            int ResizeZoomFactorForThumbnailImage = ZoomFactor + 1;

            int ZoomImageWidth = (ThumbnailImageWidth / ZoomFactor) * ResizeZoomFactorForThumbnailImage;
            int ZoomImageHeight = (ThumbnailImageHeight / ZoomFactor) * ResizeZoomFactorForThumbnailImage;

            if (ZoomImageWidth >= this.CurrentBitmap.Width || ZoomImageHeight >= this.CurrentBitmap.Height)
            {
                ZoomImageWidth = this.CurrentBitmap.Width;
                ZoomImageHeight = this.CurrentBitmap.Height;
            }

            // The scroll value is the window centre: Maximum is the enlarged size less half the
            // box, and the value starts in the middle. With LargeChange 1 the highest reachable
            // value equals Maximum, so for a width of 720 the range is 180 to 540 and the window's
            // left edge runs from 0 to 360.
            if (ZoomImageWidth > ProcessingPreviewBox.Size.Width)
            {
                hScrollPreviewZoom.Maximum = ZoomImageWidth - ProcessingPreviewBox.Size.Width / 2;
                hScrollPreviewZoom.Value = ZoomImageWidth / 2;
            }
            if (ZoomImageHeight > ProcessingPreviewBox.Size.Height)
            {
                vScrollPreviewZoom.Maximum = ZoomImageHeight - ProcessingPreviewBox.Size.Height / 2;
                vScrollPreviewZoom.Value = ZoomImageHeight / 2;
            }

            // Top-left of the centred window; for 720x480 this is (180, 60).
            ThumbnailImageLeftTopX = ZoomImageWidth / 2 - ProcessingPreviewBox.Size.Width / 2;
            ThumbnailImageLeftTopY = ZoomImageHeight / 2 - ProcessingPreviewBox.Size.Height / 2;

            if (IsSelectedCropArea)
            {
                this.PreviewProcessingImage(3, Color.Yellow, GetCropRectangle(), ZoomImageWidth, ZoomImageHeight, new Point(ThumbnailImageLeftTopX, ThumbnailImageLeftTopY));
            }
            else
            {
                this.PreviewProcessingImage(ZoomImageWidth, ZoomImageHeight, new Point(ThumbnailImageLeftTopX, ThumbnailImageLeftTopY));
            }
        }

        /// <summary>
        /// Shrinks the preview one step. At a factor of 1 or less it returns to the fitted preview,
        /// which sets the factor to 1; otherwise it requests a thumbnail bounded by a square of box
        /// width times the factor, centres the window and resets the scroll bars as Zoom Out does.
        /// </summary>
        private void btnImageZoomIn_Click(object sender, EventArgs e)
        {
            if (this.ThumbnailImageWidth <= this.ProcessingPreviewBox.Size.Width && this.ThumbnailImageHeight <= this.ProcessingPreviewBox.Size.Height)
            {
                return;
            }

            this.ZoomFactorForThumbnailImage--;

            if (this.ZoomFactorForThumbnailImage <= 1)
            {
                if (IsSelectedCropArea)
                {
                    this.PreviewProcessingImage(3, Color.Yellow, CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
                }
                else
                {
                    this.PreviewProcessingImage();
                }
            }
            else
            {
                // Example: factor 2 requests a 720x720 bound; the width and height used afterwards
                // are those of the thumbnail returned.
                int ResizeZoomFactorForThumbnailImage = ProcessingPreviewBox.Size.Width * ZoomFactorForThumbnailImage;

                Image imageThumbnail = MainObject.GetThumbnailImage(CurrentBitmap, new Size(ResizeZoomFactorForThumbnailImage, ResizeZoomFactorForThumbnailImage));

                int ZoomImageWidth = imageThumbnail.Width;
                int ZoomImageHeight = imageThumbnail.Height;

                if (ZoomImageWidth > this.ProcessingPreviewBox.Size.Width)
                {
                    hScrollPreviewZoom.Maximum = ZoomImageWidth - ProcessingPreviewBox.Size.Width / 2;
                    hScrollPreviewZoom.Value = ZoomImageWidth / 2;
                }
                if (ZoomImageHeight > ProcessingPreviewBox.Size.Height)
                {
                    vScrollPreviewZoom.Maximum = ZoomImageHeight - ProcessingPreviewBox.Size.Height / 2;
                    vScrollPreviewZoom.Value = ZoomImageHeight / 2;
                }

                ThumbnailImageLeftTopX = ZoomImageWidth / 2 - ProcessingPreviewBox.Size.Width / 2;
                ThumbnailImageLeftTopY = ZoomImageHeight / 2 - ProcessingPreviewBox.Size.Height / 2;

                if (IsSelectedCropArea)
                {
                    this.PreviewProcessingImage(3, Color.Yellow, GetCropRectangle(), ZoomImageWidth, ZoomImageHeight, new Point(ThumbnailImageLeftTopX, ThumbnailImageLeftTopY));
                }
                else
                {
                    this.PreviewProcessingImage(ZoomImageWidth, ZoomImageHeight, new Point(ThumbnailImageLeftTopX, ThumbnailImageLeftTopY));
                }
            }
        }

        /// <summary>
        /// MouseCaptureChanged fires when the scroll bar takes or releases the mouse, so the window
        /// moves when the user lets go rather than on every scroll step. The left edge is the value
        /// less half the box, and the thumbnail is rebuilt at the stored enlarged size.
        /// </summary>
        private void hScrollPreviewZoom_MouseCaptureChanged(object sender, EventArgs e)
        {
            ThumbnailImageLeftTopX = hScrollPreviewZoom.Value - ProcessingPreviewBox.Size.Width / 2;

            if (IsSelectedCropArea)
            {
                this.PreviewProcessingImage(3, Color.Yellow, GetCropRectangle(), ThumbnailImageWidth, ThumbnailImageHeight, new Point(ThumbnailImageLeftTopX, ThumbnailImageLeftTopY));
            }
            else
            {
                this.PreviewProcessingImage(ThumbnailImageWidth, ThumbnailImageHeight, new Point(ThumbnailImageLeftTopX, ThumbnailImageLeftTopY));
            }
        }

        /// <summary>
        /// Vertical counterpart: sets the window's top edge from the vertical scroll value.
        /// </summary>
        private void vScrollPreviewZoom_MouseCaptureChanged(object sender, EventArgs e)
        {
            ThumbnailImageLeftTopY = vScrollPreviewZoom.Value - ProcessingPreviewBox.Size.Height / 2;

            if (IsSelectedCropArea)
            {
                this.PreviewProcessingImage(3, Color.Yellow, GetCropRectangle(), ThumbnailImageWidth, ThumbnailImageHeight, new Point(ThumbnailImageLeftTopX, ThumbnailImageLeftTopY));
            }
            else
            {
                this.PreviewProcessingImage(ThumbnailImageWidth, ThumbnailImageHeight, new Point(ThumbnailImageLeftTopX, ThumbnailImageLeftTopY));
            }
        }

        /// <summary>
        /// Puts both scroll bars back at the middle of the stored thumbnail size and redraws the
        /// centred window.
        /// </summary>
        private void btnZoomCenter_Click(object sender, EventArgs e)
        {
            hScrollPreviewZoom.Value = ThumbnailImageWidth / 2;
            vScrollPreviewZoom.Value = ThumbnailImageHeight / 2;

            ThumbnailImageLeftTopX = ThumbnailImageWidth / 2 - ProcessingPreviewBox.Size.Width / 2;
            ThumbnailImageLeftTopY = ThumbnailImageHeight / 2 - ProcessingPreviewBox.Size.Height / 2;

            if (IsSelectedCropArea)
            {
                this.PreviewProcessingImage(3, Color.Yellow, GetCropRectangle(), ThumbnailImageWidth, ThumbnailImageHeight, new Point(ThumbnailImageLeftTopX, ThumbnailImageLeftTopY));
            }
            else
            {
                this.PreviewProcessingImage(ThumbnailImageWidth, ThumbnailImageHeight, new Point(ThumbnailImageLeftTopX, ThumbnailImageLeftTopY));
            }
        }

        /// <summary>
        /// Steps back one history entry, shows it fitted and restores the crop state stored with
        /// it; undoing past the first entry shows OriginalBitmap with no crop.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            bool SelectedCrop, ProcessWithCrop;
            Rectangle CropRectangle;
            CurrentBitmap = PopBitmapFromStack(out SelectedCrop, out ProcessWithCrop, out CropRectangle);
            this.PreviewProcessingImage();

            // The stored rectangle goes back through the text boxes and btnCropArea_Click, so it
            // is checked and applied the usual way; crop-only is set afterwards, once that call
            // has enabled the check box.
            if (SelectedCrop && (CropRectangle.X >= 0) && (CropRectangle.Y >= 0) && (CropRectangle.Width > 0) && (CropRectangle.Height > 0))
            {
                tbxCropStartX.Text = CropRectangle.X.ToString();
                tbxCropStartY.Text = CropRectangle.Y.ToString();
                tbxCropWidth.Text = CropRectangle.Width.ToString();
                tbxCropHeight.Text = CropRectangle.Height.ToString();

                btnCropArea_Click(null, null);
                chkWithinCropAreaOnly.Checked = ProcessWithCrop;
            }
            else
            {
                btnRemoveCropArea_Click(null, null);
            }
        }

        /// <summary>
        /// Steps forward one history entry and restores its image and crop state as Undo does; at
        /// the newest entry it shows that entry again.
        /// </summary>
        private void btnRedo_Click(object sender, EventArgs e)
        {
            bool SelectedCrop, ProcessWithCrop;
            Rectangle CropRectangle;
            CurrentBitmap = RePushBitmapToStack(out SelectedCrop, out ProcessWithCrop, out CropRectangle);
            this.PreviewProcessingImage();

            if (SelectedCrop && (CropRectangle.X >= 0) && (CropRectangle.Y >= 0) && (CropRectangle.Width > 0) && (CropRectangle.Height > 0))
            {
                tbxCropStartX.Text = CropRectangle.X.ToString();
                tbxCropStartY.Text = CropRectangle.Y.ToString();
                tbxCropWidth.Text = CropRectangle.Width.ToString();
                tbxCropHeight.Text = CropRectangle.Height.ToString();

                btnCropArea_Click(null, null);
                chkWithinCropAreaOnly.Checked = ProcessWithCrop;
            }
            else
            {
                btnRemoveCropArea_Click(null, null);
            }
        }

        /// <summary>
        /// Resizes the whole image to the dialog's width and height with high-quality bicubic
        /// scaling and the same pixel format, then pushes and shows the result; crop-only does not
        /// apply here.
        /// </summary>
        private void btnResizeImage_Click(object sender, EventArgs e)
        {
            ImageResizeDialog.ResetDialog(CurrentBitmap.Width, CurrentBitmap.Height);

            if (ImageResizeDialog.ShowDialog() == DialogResult.OK)
            {
                Bitmap tempBitmap = new Bitmap(ImageResizeDialog.NewImageWidth, ImageResizeDialog.NewImageHeight, CurrentBitmap.PixelFormat);

                Graphics g = Graphics.FromImage(tempBitmap);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                Rectangle SrcRectangle = new Rectangle(0, 0, CurrentBitmap.Width, CurrentBitmap.Height);
                Rectangle DstRectangle = new Rectangle(0, 0, ImageResizeDialog.NewImageWidth, ImageResizeDialog.NewImageHeight);
                g.DrawImage(CurrentBitmap, DstRectangle, SrcRectangle, GraphicsUnit.Pixel);

                CurrentBitmap = (Bitmap)tempBitmap.Clone();
                this.PushBitmapToStack(CurrentBitmap);
                this.PreviewProcessingImage();
            }
        }

        /// <summary>
        /// Maps a mouse position in the preview box to a pixel of CurrentBitmap for the fitted
        /// view. The scale is image size over box size on the image's longer side, and the centred
        /// thumbnail's margin, half the unused box space less 2, is removed first. Results are
        /// clamped to 0 through the image width and height.
        /// </summary>
        private void TranslateMouseCoordinateToActualImagePixel(MouseEventArgs e, ref int xPixel, ref int yPixel)
        {
            float Ratio = 1.0f;
            int xOffset = 0, yOffset = 0;

            if (CurrentBitmap.Width > CurrentBitmap.Height)
            {
                Ratio = (float)CurrentBitmap.Width / (float)ProcessingPreviewBox.Size.Width;

                yOffset = ProcessingPreviewBox.Size.Height - ProcessingPreviewBox.Image.Height;
                yOffset = (yOffset / 2) - 2;

                if (Ratio < 1.0f)
                {
                    xOffset = ProcessingPreviewBox.Size.Width - ProcessingPreviewBox.Image.Width;
                    xOffset = (xOffset / 2) - 2;
                }
            }
            else
            {
                Ratio = (float)CurrentBitmap.Height / (float)ProcessingPreviewBox.Size.Height;

                xOffset = ProcessingPreviewBox.Size.Width - ProcessingPreviewBox.Image.Width;
                xOffset = (xOffset / 2) - 2;

                if (Ratio < 1.0f)
                {
                    yOffset = ProcessingPreviewBox.Size.Height - ProcessingPreviewBox.Image.Height;
                    yOffset = (yOffset / 2) - 2;
                }
            }

            // Example: a 1200x800 image shown as 360x240 gives scale 3.33 and a top margin of (360
            // - 240) / 2 - 2 = 58, so a click at (180, 178) maps to (600, 400).
            float MouseDownPointX = ((float)e.X - (float)xOffset) * Ratio;
            if (MouseDownPointX < 0)
            {
                MouseDownPointX = 0.0f;
            }
            else if (MouseDownPointX > CurrentBitmap.Width)
            {
                MouseDownPointX = CurrentBitmap.Width;
            }

            float MouseDownPointY = ((float)e.Y - (float)yOffset) * Ratio;
            if (MouseDownPointY < 0)
            {
                MouseDownPointY = 0.0f;
            }
            else if (MouseDownPointY > CurrentBitmap.Height)
            {
                MouseDownPointY = CurrentBitmap.Height;
            }

            xPixel = (int)MouseDownPointX;
            yPixel = (int)MouseDownPointY;
        }

        /// <summary>
        /// Starts a mouse crop selection, only in the fitted view. Any applied crop is removed
        /// first; the pressed point becomes the anchor and is shown in the start boxes.
        /// </summary>
        private void ProcessingPreviewBox_MouseDown(object sender, MouseEventArgs e)
        {
            if ((sender == null) || (e == null) || (CurrentBitmap == null) || (ZoomFactorForThumbnailImage != 1))
            {
                return;
            }

            if (IsSelectedCropArea)
            {
                btnRemoveCropArea_Click(null, null);
            }

            MouseSelectionCropStartX = -1;
            MouseSelectionCropStartY = -1;
            this.TranslateMouseCoordinateToActualImagePixel(e, ref MouseSelectionCropStartX, ref MouseSelectionCropStartY);

            if (MouseSelectionCropStartX < 0 || MouseSelectionCropStartY < 0)
            {
                return;
            }

            tbxCropStartX.Text = MouseSelectionCropStartX.ToString();
            tbxCropStartY.Text = MouseSelectionCropStartY.ToString();

            IsMouseSelectionCropArea = true;
        }

        /// <summary>
        /// Ends a drag: converts the release point, ignores drags with no width or no height,
        /// orders the corners so the start is top-left, fills the size boxes and applies the
        /// rectangle through btnCropArea_Click, which trims it to the image.
        /// </summary>
        private void ProcessingPreviewBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (!IsMouseSelectionCropArea)
            {
                return;
            }

            if ((sender == null) || (e == null) || (CurrentBitmap == null) || (ZoomFactorForThumbnailImage != 1))
            {
                return;
            }

            IsMouseSelectionCropArea = false;

            int MouseSelectionCropEndX = -1, MouseSelectionCropEndY = -1;
            this.TranslateMouseCoordinateToActualImagePixel(e, ref MouseSelectionCropEndX, ref MouseSelectionCropEndY);
            if (MouseSelectionCropEndX < 0 || MouseSelectionCropEndY < 0)
            {
                return;
            }

            if (MouseSelectionCropEndX == MouseSelectionCropStartX || MouseSelectionCropEndY == MouseSelectionCropStartY)
            {
                return;
            }

            // Dragging up or left puts the release point before the anchor. Example: anchor x 300
            // and release x 120 give start 120 and width 180, and the start box is updated to
            // match.
            if (MouseSelectionCropEndX < MouseSelectionCropStartX)
            {
                int swapIntegerValue = MouseSelectionCropEndX;
                MouseSelectionCropEndX = MouseSelectionCropStartX;
                MouseSelectionCropStartX = swapIntegerValue;

                tbxCropStartX.Text = MouseSelectionCropStartX.ToString();
            }
            if (MouseSelectionCropEndY < MouseSelectionCropStartY)
            {
                int swapIntegerValue = MouseSelectionCropEndY;
                MouseSelectionCropEndY = MouseSelectionCropStartY;
                MouseSelectionCropStartY = swapIntegerValue;

                tbxCropStartY.Text = MouseSelectionCropStartY.ToString();
            }

            tbxCropWidth.Text = (MouseSelectionCropEndX - MouseSelectionCropStartX).ToString();
            tbxCropHeight.Text = (MouseSelectionCropEndY - MouseSelectionCropStartY).ToString();

            btnCropArea_Click(null, null);
        }

        /// <summary>
        /// Draws the live selection frame while dragging. The frame goes on a full-resolution copy
        /// that is then reduced to the fitted thumbnail, and the size boxes follow the drag; no
        /// crop is applied until MouseUp.
        /// </summary>
        private void ProcessingPreviewBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (!IsMouseSelectionCropArea)
            {
                return;
            }

            if ((sender == null) || (e == null) || (CurrentBitmap == null) || (ZoomFactorForThumbnailImage != 1))
            {
                return;
            }

            // Copies of the anchor are ordered instead of the fields, so dragging back across the
            // anchor leaves the anchor itself in place.
            int TempMouseSelectionCropStartX = MouseSelectionCropStartX;
            int TempMouseSelectionCropStartY = MouseSelectionCropStartY;

            int MouseSelectionCropEndX = -1, MouseSelectionCropEndY = -1;
            this.TranslateMouseCoordinateToActualImagePixel(e, ref MouseSelectionCropEndX, ref MouseSelectionCropEndY);

            if (MouseSelectionCropEndX < 0 || MouseSelectionCropEndY < 0)
            {
                return;
            }

            int swapIntegerValue;
            if (MouseSelectionCropEndX < TempMouseSelectionCropStartX)
            {
                swapIntegerValue = MouseSelectionCropEndX;
                MouseSelectionCropEndX = TempMouseSelectionCropStartX;
                TempMouseSelectionCropStartX = swapIntegerValue;
            }
            if (MouseSelectionCropEndY < TempMouseSelectionCropStartY)
            {
                swapIntegerValue = MouseSelectionCropEndY;
                MouseSelectionCropEndY = TempMouseSelectionCropStartY;
                TempMouseSelectionCropStartY = swapIntegerValue;
            }

            tbxCropWidth.Text = (MouseSelectionCropEndX - TempMouseSelectionCropStartX).ToString();
            tbxCropHeight.Text = (MouseSelectionCropEndY - TempMouseSelectionCropStartY).ToString();

            Bitmap btmTemp = new Bitmap(CurrentBitmap.Width, CurrentBitmap.Height);

            Graphics g = Graphics.FromImage(btmTemp);
            g.DrawImage(CurrentBitmap, new Rectangle(0, 0, CurrentBitmap.Width, CurrentBitmap.Height),
                                        0, 0, CurrentBitmap.Width, CurrentBitmap.Height, GraphicsUnit.Pixel);

            Pen pen = new Pen(Color.Yellow, 3);
            g.DrawRectangle(pen, TempMouseSelectionCropStartX, TempMouseSelectionCropStartY,
                            (MouseSelectionCropEndX - TempMouseSelectionCropStartX), (MouseSelectionCropEndY - TempMouseSelectionCropStartY));
            pen.Dispose();
            g.Dispose();

            ProcessingPreviewBox.Image = MainObject.GetThumbnailImage(btmTemp, new Size(ProcessingPreviewBox.Size.Width, ProcessingPreviewBox.Size.Height));
            if (ProcessingPreviewBox.Image != btmTemp)
            {
                btmTemp.Dispose();
            }
        }

        /// <summary>
        /// Hides the form and reports Cancel; when the form was opened with ShowDialog, setting
        /// DialogResult ends that call with this value.
        /// </summary>
        private void btnAbortEditing_Click(object sender, EventArgs e)
        {
            this.Hide();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Same as Abort Editing but reports OK.
        /// </summary>
        private void btnSaveEditing_Click(object sender, EventArgs e)
        {
            this.Hide();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Enables everything, then turns off what the current state cannot use: Zoom In and the
        /// centre button when the thumbnail fits the box, Zoom Out when there is no image or the
        /// thumbnail is already full size, each scroll bar whose side fits, and Undo and Redo by
        /// the history indices.
        /// </summary>
        private void EnableImageProcessingControls()
        {
            btnImageZoomOut.Enabled = true;
            btnImageZoomIn.Enabled = true;

            hScrollPreviewZoom.Visible = true;
            vScrollPreviewZoom.Visible = true;
            btnZoomCenter.Visible = true;

            btnUndo.Enabled = true;
            btnRedo.Enabled = true;

            if (ThumbnailImageWidth <= this.ProcessingPreviewBox.Size.Width && ThumbnailImageHeight <= this.ProcessingPreviewBox.Size.Height)
            {
                btnImageZoomIn.Enabled = false;
                btnZoomCenter.Visible = false;
            }

            if (this.CurrentBitmap == null || ThumbnailImageWidth >= this.CurrentBitmap.Width || ThumbnailImageHeight >= this.CurrentBitmap.Height)
            {
                btnImageZoomOut.Enabled = false;
            }

            if (!(ThumbnailImageWidth > ProcessingPreviewBox.Size.Width))
            {
                hScrollPreviewZoom.Visible = false;
            }
            if (!(ThumbnailImageHeight > ProcessingPreviewBox.Size.Height))
            {
                vScrollPreviewZoom.Visible = false;
            }

            // Example: after one edit Current and Last are both 0, so Undo is on and Redo off;
            // after Undo Current is -1, which turns Undo off and Redo on.
            if (LastImageListNumber == CurrentImageListNumber)
            {
                btnRedo.Enabled = false;
            }
            if (CurrentImageListNumber < 0)
            {
                btnUndo.Enabled = false;
            }

            if (ImageStack_LinkedList.Count <= 0)
            {
                btnUndo.Enabled = false;
                btnRedo.Enabled = false;
            }
        }

        /// <summary>
        /// Crop rectangle in image pixels, or (-1, -1, 0, 0) when none is applied, the same value
        /// the history stores for that case.
        /// </summary>
        internal Rectangle GetCropRectangle()
        {
            if (!IsSelectedCropArea)
            {
                return new Rectangle(-1, -1, 0, 0);
            }

            return new Rectangle(CropAreaStartX, CropAreaStartY, CropAreaWidth, CropAreaHeight);
        }

        /// <summary>
        /// While zoomed, gives the window's top-left together with the full enlarged thumbnail
        /// size; otherwise the same (-1, -1, 0, 0) value.
        /// </summary>
        internal Rectangle GetThumbnailZoomRectangle()
        {
            if (!(ZoomFactorForThumbnailImage > 1))
            {
                return new Rectangle(-1, -1, 0, 0);
            }

            return new Rectangle(ThumbnailImageLeftTopX, ThumbnailImageLeftTopY, ThumbnailImageWidth, ThumbnailImageHeight);
        }

        /// <summary>
        /// Lets other code read or replace the image being edited; a replacement is not pushed on
        /// the history and does not refresh the preview by itself.
        /// </summary>
        internal Bitmap InternalCurrentBitmap
        {
            get { return CurrentBitmap; }
            set { CurrentBitmap = value; }
        }

        /// <summary>
        /// True while a crop rectangle is applied.
        /// </summary>
        internal bool IsSetCropping
        {
            get { return IsSelectedCropArea; }
        }

        /// <summary>
        /// 0 with no preview, 1 when fitted, above 1 while zoomed.
        /// </summary>
        internal int PreviewZoomFactor
        {
            get { return ZoomFactorForThumbnailImage; }
        }

        /// <summary>
        /// Language resources come from the main form, so these two properties need InitialForm to
        /// have run; MainObject is null before that.
        /// </summary>
        internal ResourceManager LanguageResourcesObject
        {
            get
            {
                return MainObject.LanguageResourcesObject;
            }
        }

        internal CultureInfo LanguageCultureInformation
        {
            get
            {
                return MainObject.LanguageCultureInformation;
            }
        }
    }
}

/*
 * Manages the poster and full-screen image albums, whose ImageListCollection lists hold IMAGEITEM
 * records pointing at local JPEG files, each with a device file name.
 * ImageNameStringsForCurrentAlbum mirrors the device names of the album selected in
 * comboUserAlbums and is edited index for index with that album's list. listUserImages is rebuilt
 * from the collection by RefreshUserImagesList, and a selected entry is previewed in
 * PicturePreviewBox. The default logo lives separately in DeviceDefaultImage. Device actions go
 * through the BuildCommand_ methods or SendDeviceCommand, and delete-logo and firmware results
 * come back through callbacks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using System.IO;
using System.Resources;
using System.Drawing;
using System.Drawing.Imaging;
using MessagingToolkit.Barcode;
using MessagingToolkit.QRCode.Codec;



namespace GraphicDisplay_SetupTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Finds the largest size that fits inside maxSize at the source's aspect ratio, without
        /// enlarging. An image that already fits keeps its size, and any zero or negative dimension
        /// gives 0x0. The smaller scale ratio wins: 800x600 into 200x200 compares 0.25 with 0.333
        /// and gives 200x150. Results are truncated, so a very thin image can end up 0 pixels wide
        /// or high.
        /// </summary>
        internal Size GetThumbnailSize(Image SourceImage, Size maxSize)
        {
            if ((maxSize.Width <= 0) || (maxSize.Height <= 0) ||
                (SourceImage.Width <= 0) || (SourceImage.Height <= 0))
            {
                return new Size(0, 0);
            }

            if ((SourceImage.Width <= maxSize.Width) && (SourceImage.Height <= maxSize.Height))
            {
                return SourceImage.Size;
            }

            double scaleCoef;

            if ((double)maxSize.Width / SourceImage.Width < (double)maxSize.Height / SourceImage.Height)
            {
                scaleCoef = (double)maxSize.Width / (double)SourceImage.Width;
            }
            else
            {
                scaleCoef = (double)maxSize.Height / (double)SourceImage.Height;
            }

            return new Size((int)(SourceImage.Width * scaleCoef), (int)(SourceImage.Height * scaleCoef));  
        }

        /// <summary>
        /// Replaces the preview with a new bitmap of the box's size filled with the control
        /// background colour. The Graphics object is disposed in finally, so it is released even if
        /// Clear throws.
        /// </summary>
        private void ClearPicturePreviewBox()
        {
            Image emptyImage = new Bitmap(PicturePreviewBox.Size.Width, PicturePreviewBox.Size.Height);
            Graphics gpEmptyImage = Graphics.FromImage(emptyImage);
            try
            {
                gpEmptyImage.Clear(SystemColors.Control);
            }
            finally
            {
                gpEmptyImage.Dispose();
            }
            PicturePreviewBox.Image = emptyImage;
        }

        /// <summary>
        /// Returns a scaled copy when the source exceeds maxSize in either direction, and otherwise
        /// the source object itself. When no scaling happened, disposing the result also disposes
        /// the source. The copy is drawn from the full source rectangle into a new Bitmap of the
        /// computed size.
        /// </summary>
        internal Image GetThumbnailImage(Image SourceImage, Size maxSize)
        {
            if ((SourceImage.Width > maxSize.Width) ||
                (SourceImage.Height > maxSize.Height))
            {
                    Size ThumbnailSize = GetThumbnailSize(SourceImage, maxSize);
                    Image destImage = new Bitmap(ThumbnailSize.Width, ThumbnailSize.Height);
                    using (Graphics graphics = Graphics.FromImage(destImage))
                    {
                        Rectangle destRect = new Rectangle(0, 0, ThumbnailSize.Width, ThumbnailSize.Height);
                        Rectangle sourceRect = new Rectangle(0, 0, SourceImage.Width, SourceImage.Height);
                        graphics.DrawImage(SourceImage, destRect, sourceRect, GraphicsUnit.Pixel);
                    }
                    return destImage;
            }
            else
                return SourceImage;
        }

        /// <summary>
        /// The file's bytes are read into memory first, so the decoded image does not hold the file
        /// open. That leaves the file free to be overwritten, as btnImageProcessing_Click does. The
        /// thumbnail is a separate image, so the source can be disposed straight after. An empty or
        /// missing path leaves the preview unchanged.
        /// </summary>
        private void PreviewThumbnailImage(string FullFileName)
        {
            if ((FullFileName == string.Empty) || (!File.Exists(FullFileName)))
                return;

            Image SourceImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(FullFileName)));
            
            Size oSize = GetThumbnailSize(SourceImage, PicturePreviewBox.Size);
            PicturePreviewBox.Image = SourceImage.GetThumbnailImage(
                oSize.Width, oSize.Height, 
                null, 
                IntPtr.Zero);
            SourceImage.Dispose();
        }

        /// <summary>
        /// Starts the dialog in the last folder stored in the registry when that folder still
        /// exists, and allows several files at once. Each file passes through ImageListOperation on
        /// its own, so a rejected file does not stop the others from being added.
        /// </summary>
        private void btnSelectAddImage_Click(object sender, EventArgs e)
        {
            if (comboUserAlbums.SelectedIndex < 0)
                return;

            OpenFileDialog.Multiselect = true;
            OpenFileDialog.FileName = string.Empty;
            OpenFileDialog.Filter = "JPEG Image File (*.jpg)|*.jpg";

            object regKeyItemObject = null;
            bool IsReadKeyItemOK = ReadWindowsRegistryKeyItem(EnumWindowsRegistryKeyItem.LastImageSelectedPath, ref regKeyItemObject);

            if (IsReadKeyItemOK)
            {
                string LastSelectedPath = (string)regKeyItemObject;
                if (Directory.Exists(LastSelectedPath))
                {
                    OpenFileDialog.InitialDirectory = LastSelectedPath;
                }
            }
          
            if (OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (OpenFileDialog.FileName != string.Empty)
                {
                    foreach (string fileName in OpenFileDialog.FileNames)
                    {
                        ImageListOperation(EnumImageListOperation.AddToLast, -1, fileName);
                    }
                } 
            }
        }

        private void btnSelectRemoveImage_Click(object sender, EventArgs e)
        {
            if ((comboUserAlbums.SelectedIndex < 0) || (listUserImages.SelectedIndex < 0))
                return;

            ImageListOperation(EnumImageListOperation.RemoveAt, listUserImages.SelectedIndex, string.Empty);
        }

        /// <summary>
        /// Exchanges two items, possibly across albums, by replacing each slot in place with
        /// RemoveAt and then Insert. For [A,B,C] with source 2 and target 1, the first pair of
        /// steps gives [A,C,C] and the second [A,C,B]. Both items are read before any change, so an
        /// index past the end, such as moving the last item down, throws there and is swallowed
        /// with nothing moved. The name list follows only for the album selected in
        /// comboUserAlbums.
        /// </summary>
        private void SwapImageListItem(int srcAlbumIdx, int srcImageIdx, int dstAlbumIdx, int dstImageIdx)
        {
            if ((srcAlbumIdx < 0) || (dstAlbumIdx < 0) || (dstAlbumIdx < 0) || (dstImageIdx < 0))
                return;

            if ((srcAlbumIdx == dstAlbumIdx) && (srcImageIdx == dstImageIdx))
                return;

            try
            {
                //swap the image list in this album
                IMAGEITEM srcImageItem = ImageAlbumCollection[srcAlbumIdx].ImageListCollection[srcImageIdx];
                IMAGEITEM dstImageItem = ImageAlbumCollection[dstAlbumIdx].ImageListCollection[dstImageIdx];

                ImageAlbumCollection[dstAlbumIdx].ImageListCollection.RemoveAt(dstImageIdx);
                ImageAlbumCollection[dstAlbumIdx].ImageListCollection.Insert(dstImageIdx, srcImageItem);

                ImageAlbumCollection[srcAlbumIdx].ImageListCollection.RemoveAt(srcImageIdx);
                ImageAlbumCollection[srcAlbumIdx].ImageListCollection.Insert(srcImageIdx, dstImageItem);

                if (comboUserAlbums.SelectedIndex == dstAlbumIdx)
                {
                    ImageNameStringsForCurrentAlbum.RemoveAt(dstImageIdx);
                    ImageNameStringsForCurrentAlbum.Insert(dstImageIdx, srcImageItem.ImageName);
                }

                if (comboUserAlbums.SelectedIndex == srcAlbumIdx)
                {
                    ImageNameStringsForCurrentAlbum.RemoveAt(srcImageIdx);
                    ImageNameStringsForCurrentAlbum.Insert(srcImageIdx, dstImageItem.ImageName);
                }
            }
            catch (Exception)
            {
                //do nothing
            }
        }

        /// <summary>
        /// Edits the selected album and returns false when it could not act. Every branch changes
        /// ImageAlbumCollection and ImageNameStringsForCurrentAlbum at the same index. ReplaceAt is
        /// the exception: it keeps the device name, so only the collection changes. Keeping the two
        /// lists in step is what lets name allocation look only at the name list.
        /// </summary>
        private bool ImageListOperation(EnumImageListOperation Operation, int Position, string FullFileName)
        {
            if (Operation == EnumImageListOperation.Undo)
                return false;

            if (ImageAlbumCollection.Count <= 0)
                return false;

            if (comboUserAlbums.SelectedIndex < 0)
                return false;

            int AlbumIndex = comboUserAlbums.SelectedIndex;

            //check parameter
            if ((Operation == EnumImageListOperation.AddToLast) ||
                (Operation == EnumImageListOperation.MoveTop) ||
                (Operation == EnumImageListOperation.MoveEnd) ||
                (Operation == EnumImageListOperation.Clear))
            {
                    //no position check needed
            }
            else
            {
                // Positional operations need an existing index in the album, or the method returns
                // false before touching anything.
                if ((Position < 0) || (Position >= ImageAlbumCollection[AlbumIndex].ImageListCollection.Count))
                    return false;
            }

            switch (Operation)
            {
                case EnumImageListOperation.Clear:
                    ImageNameStringsForCurrentAlbum.Clear();
                    ImageAlbumCollection[AlbumIndex].ImageListCollection.Clear();
                    break;

                case EnumImageListOperation.AddToLast:
                case EnumImageListOperation.InsertAt:
                    {
                        // An empty or missing path returns false without a message.
                        if ((FullFileName == string.Empty) || (!File.Exists(FullFileName)))
                            return false;

                        string DeviceImageName = string.Empty;
                        bool IsFoundAvailableName = false;

                        // Takes the first device name not yet used in this album, so names freed
                        // by removals are reused. Album 1 holding A01P000.JPG and A01P002.JPG gets
                        // A01P001.JPG. If all DEVICE_IMAGE_LIST_MAX names are taken, nothing is
                        // added and the method still returns true.
                        for (int cnt = 0; cnt < DEVICE_IMAGE_LIST_MAX; cnt++)
                        {
                            DeviceImageName = "A" + AlbumIndex.ToString("D2") + "P" + cnt.ToString("D3") + ".JPG";
                            if (ImageNameStringsForCurrentAlbum.Contains(DeviceImageName))
                                continue;
                            else
                            {
                                IsFoundAvailableName = true;
                                break;
                            }
                        }

                        if (IsFoundAvailableName)
                        {
                            FileInfo fileInfo = new FileInfo(FullFileName);
                            IMAGEITEM imageItem = new IMAGEITEM();
                            imageItem.ImageName = DeviceImageName;
                            imageItem.PathName = fileInfo.DirectoryName;
                            imageItem.FileName = fileInfo.Name;
                            imageItem.ImageSize = fileInfo.Length;

                            // new Bitmap throws for a file GDI+ cannot decode, and nothing here
                            // catches it, so the exception reaches the caller. The using block
                            // disposes the bitmap on every path, the early returns included.
                            using (Image oImage = new Bitmap(FullFileName))
                            {
                                if ((uint)imageItem.ImageSize > DEVICE_IMAGE_SIZE_MAXIMUM)
                                {
                                    string message = "Image Size Must Smaller than 4M-Bytes: " + FullFileName;
                                    string ResString = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                                    MessageBox.Show(message, ResString, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    return false;
                                }

                                // RawFormat reflects the decoded content, so a file named .jpg
                                // that holds another format is rejected.
                                if (!oImage.RawFormat.Equals(ImageFormat.Jpeg))
                                {
                                    string message = "Image not JPEG Format: " + FullFileName;
                                    string ResString = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                                    MessageBox.Show(message, ResString, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    return false;
                                }

                                imageItem.ImageWidth = oImage.Width;
                                imageItem.ImageHeight = oImage.Height;

                                // The folder is remembered for the next add dialog only after both
                                // checks pass.
                                WriteWindowsRegistryKeyItem(EnumWindowsRegistryKeyItem.LastImageSelectedPath, fileInfo.DirectoryName);
                            }


                            // Both lists receive the item at the same index. Only then is
                            // listUserImages rebuilt and the new entry selected.
                            if (Operation == EnumImageListOperation.AddToLast)
                            {
                                ImageNameStringsForCurrentAlbum.Add(DeviceImageName);
                                ImageAlbumCollection[AlbumIndex].ImageListCollection.Add(imageItem);
                            }
                            else
                            {
                                ImageNameStringsForCurrentAlbum.Insert(Position, DeviceImageName);
                                ImageAlbumCollection[AlbumIndex].ImageListCollection.Insert(Position, imageItem);
                            }

                            RefreshUserImagesList();

                            if (Operation == EnumImageListOperation.AddToLast)
                            {
                                listUserImages.SelectedIndex = listUserImages.Items.Count - 1;
                            }
                            else
                            {
                                listUserImages.SelectedIndex = Position;
                            }
                        }
                    }
                    break;

                // Swaps the file behind an entry but keeps its device name. The device slot and
                // ImageNameStringsForCurrentAlbum therefore stay the same, and the list text needs
                // no rebuild; only the preview is refreshed.
                case EnumImageListOperation.ReplaceAt:
                    {
                        if ((FullFileName == string.Empty) || (!File.Exists(FullFileName)))
                            return false;

                        FileInfo fileInfo = new FileInfo(FullFileName);

                        IMAGEITEM newImageItem = new IMAGEITEM();
                        newImageItem.ImageName = ImageAlbumCollection[AlbumIndex].ImageListCollection[Position].ImageName;
                        newImageItem.PathName = fileInfo.DirectoryName;
                        newImageItem.FileName = fileInfo.Name;
                        newImageItem.ImageSize = fileInfo.Length;

                        using (Image oImage = new Bitmap(FullFileName))
                        {
                            if ((uint)newImageItem.ImageSize > DEVICE_IMAGE_SIZE_MAXIMUM)
                            {
                                string message = "Image Size Must Smaller than 4M-Bytes: " + FullFileName;
                                string ResString = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                                MessageBox.Show(message, ResString, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                return false;
                            }

                            if (!oImage.RawFormat.Equals(ImageFormat.Jpeg))
                            {
                                string message = "Image not JPEG Format: " + FullFileName;
                                string ResString = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                                MessageBox.Show(message, ResString, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                return false;
                            }

                            newImageItem.ImageWidth = oImage.Width;
                            newImageItem.ImageHeight = oImage.Height;

                            WriteWindowsRegistryKeyItem(EnumWindowsRegistryKeyItem.LastImageSelectedPath, fileInfo.DirectoryName);
                        }

                        ImageAlbumCollection[AlbumIndex].ImageListCollection.RemoveAt(Position);
                        ImageAlbumCollection[AlbumIndex].ImageListCollection.Insert(Position, newImageItem);

                        PreviewThumbnailImage(FullFileName); //refresh image

                    } break;

                case EnumImageListOperation.RemoveAt:
                    {
                        ImageNameStringsForCurrentAlbum.RemoveAt(Position);
                        ImageAlbumCollection[AlbumIndex].ImageListCollection.RemoveAt(Position);
                        RefreshUserImagesList();
                        // RefreshUserImagesList has already cleared the selection, so this
                        // assignment changes nothing and raises no SelectedIndexChanged. The
                        // explicit handler call below is what clears the preview and labels.
                        listUserImages.SelectedIndex = -1;

                        //for selectedindex change, need to preview the image
                        listUserImages_SelectedIndexChanged(null, null);

                    } break;

                // Removes the item and reinserts it at index 0 in both lists, so [A,B,C] with
                // Position 2 becomes [C,A,B]. The item stays selected.
                case EnumImageListOperation.MoveTop:
                    {
                        IMAGEITEM tempImageItem = ImageAlbumCollection[AlbumIndex].ImageListCollection[Position];
                        ImageAlbumCollection[AlbumIndex].ImageListCollection.RemoveAt(Position);
                        ImageNameStringsForCurrentAlbum.RemoveAt(Position);

                        ImageAlbumCollection[AlbumIndex].ImageListCollection.Insert(0, tempImageItem);
                        ImageNameStringsForCurrentAlbum.Insert(0, tempImageItem.ImageName);

                        RefreshUserImagesList();
                        listUserImages.SelectedIndex = 0;


                    } break;

                // Removes the item and appends it to both lists, so [A,B,C] with Position 0
                // becomes [B,C,A].
                case EnumImageListOperation.MoveEnd:
                    {
                        IMAGEITEM tempImageItem = ImageAlbumCollection[AlbumIndex].ImageListCollection[Position];
                        ImageAlbumCollection[AlbumIndex].ImageListCollection.RemoveAt(Position);
                        ImageNameStringsForCurrentAlbum.RemoveAt(Position);

                        ImageAlbumCollection[AlbumIndex].ImageListCollection.Add(tempImageItem);
                        ImageNameStringsForCurrentAlbum.Add(tempImageItem.ImageName);

                        RefreshUserImagesList();
                        listUserImages.SelectedIndex = listUserImages.Items.Count - 1;

                    } break;

                // Swaps with the previous neighbour, and the selection follows the moved item. At
                // Position 0 the swap returns early and the selection becomes -1.
                case EnumImageListOperation.MoveUp:
                    {
                        SwapImageListItem(AlbumIndex, Position, AlbumIndex, Position - 1);
                        RefreshUserImagesList();
                        listUserImages.SelectedIndex = Position - 1;

                    } break;

                case EnumImageListOperation.MoveDown:
                    {
                        SwapImageListItem(AlbumIndex, Position, AlbumIndex, Position + 1);
                        RefreshUserImagesList();
                        listUserImages.SelectedIndex = Position + 1;

                    } break;

                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// With no albums listed, the two default albums are created first. btnAddAlbum_Click calls
        /// back into this method, but by then the combo has items, so the recursion stops after one
        /// level. Buttons that talk to the device also require an open port.
        /// </summary>
        private void RefreshGraphicSettingControls()
        {
            if (comboUserAlbums.Items.Count <= 0)
            {
                btnAddAlbum_Click(null, null);
            }
            
            comboUserAlbums.Enabled = true;
            panelGraphicImageGroup.Enabled = true;

            // Adding stays possible while fewer than DEVICE_IMAGE_LIST_MAX entries exist, which is
            // the number of device names ImageListOperation can hand out.
            btnSelectAddImage.Enabled = (listUserImages.Items.Count < DEVICE_IMAGE_LIST_MAX);
            btnSelectRemoveImage.Enabled = (listUserImages.SelectedIndex >= 0);
            btnDownloadAlbumImages.Enabled = (comboUserAlbums.SelectedIndex >= 0) && ConnectedComPort.IsOpen;
            btnShowSelectedImageOnDevice.Enabled = ((listUserImages.SelectedIndex >= 0) && ConnectedComPort.IsOpen);

            btnPreviewDefaultImage.Enabled = IsSettingDefaultImage;
            btnDownloadDefaultImage.Enabled = ConnectedComPort.IsOpen && IsSettingDefaultImage;
            btnDeleteDefaultLogo.Enabled = ConnectedComPort.IsOpen && IsSettingDefaultImage;
        }

        /// <summary>
        /// Lists the selected album with a three-digit position prefix, for example "002 :
        /// A00P005.JPG". The selection is cleared first and stays cleared, so callers must set it
        /// afterwards.
        /// </summary>
        private void RefreshUserImagesList()
        {
            listUserImages.SelectedIndex = -1;
            listUserImages.Items.Clear();

            if (comboUserAlbums.SelectedIndex < 0)
                return;

            int AlbumIndex = comboUserAlbums.SelectedIndex;
            if (ImageAlbumCollection[AlbumIndex].ImageListCollection.Count <= 0)
                return;

            for (int Counter = 0; Counter < ImageAlbumCollection[AlbumIndex].ImageListCollection.Count; Counter++)
            {
                string strItem = Counter.ToString("D3") + " : " + ImageAlbumCollection[AlbumIndex].ImageListCollection[Counter].ImageName;
                listUserImages.Items.Add(strItem);
            }
        }

        /// <summary>
        /// Resets to exactly two albums: poster at index 0 and full screen at index 1. Their order
        /// matches comboUserAlbums, so a combo index can index ImageAlbumCollection directly.
        /// IMAGEALBUM is a struct, since its fields are assigned on an unassigned local, so the
        /// collection holds copies. List edits still take effect because ImageListCollection is a
        /// shared List reference.
        /// </summary>
        private void btnAddAlbum_Click(object sender, EventArgs e)
        {
            ImageAlbumCollection.Clear();

            IMAGEALBUM posterAlbum;
            posterAlbum.AlbumKind = (byte)EnumAlbumKind.PosterAlbum;
            posterAlbum.AlbumName = "PosterAlbum"; // cannot have any space
            posterAlbum.ImageListCollection = new List<IMAGEITEM>();
            ImageAlbumCollection.Add(posterAlbum);
            comboUserAlbums.Items.Add(posterAlbum.AlbumName);

            IMAGEALBUM fullScreenAlbum;
            fullScreenAlbum.AlbumKind = (byte)EnumAlbumKind.FullScreenAlbum;
            fullScreenAlbum.AlbumName = "FullScreenAlbum"; // cannot have any space
            fullScreenAlbum.ImageListCollection = new List<IMAGEITEM>();
            ImageAlbumCollection.Add(fullScreenAlbum);
            comboUserAlbums.Items.Add(fullScreenAlbum.AlbumName);

            // Setting the index raises SelectedIndexChanged only when the index actually changes.
            comboUserAlbums.SelectedIndex = 0;

            RefreshGraphicSettingControls();
        }

        /// <summary>
        /// Rebuilds ImageNameStringsForCurrentAlbum from the newly selected album, which is what
        /// ties that list to the current selection. It then clears the preview and lists the album
        /// with nothing selected.
        /// </summary>
        private void comboUserAlbums_SelectedIndexChanged(object sender, EventArgs e)
        {
            // select album, not need to preview
            ClearPicturePreviewBox();

            if (comboUserAlbums.SelectedIndex >= 0)
            {
                ImageNameStringsForCurrentAlbum.Clear();
                if (ImageAlbumCollection[comboUserAlbums.SelectedIndex].ImageListCollection.Count > 0)
                {
                    for (int cnt = 0; cnt < ImageAlbumCollection[comboUserAlbums.SelectedIndex].ImageListCollection.Count; cnt++)
                    {
                        ImageNameStringsForCurrentAlbum.Add(ImageAlbumCollection[comboUserAlbums.SelectedIndex].ImageListCollection[cnt].ImageName);
                    }
                }
            }

            RefreshUserImagesList();
        }

        /// <summary>
        /// Checks the album and image indices step by step, and previews the entry only when its
        /// file still exists at PathName\FileName. In every other case, SelectedIndex -1 included,
        /// the preview and the three labels are cleared. The method is also called directly with
        /// null arguments after a removal.
        /// </summary>
        private void listUserImages_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool IsReadyPreviewImageList = true;

            if ((listUserImages.Items.Count <= 0) || (comboUserAlbums.Items.Count <= 0))
            {
                IsReadyPreviewImageList = false;
            }

            if ((comboUserAlbums.SelectedIndex < 0) || (ImageAlbumCollection.Count <= comboUserAlbums.SelectedIndex))
            {
                IsReadyPreviewImageList = false;
            }

            int AlbumIndex = comboUserAlbums.SelectedIndex;
            int ImageIndex = listUserImages.SelectedIndex;

            if (IsReadyPreviewImageList)
            {
                if (ImageAlbumCollection[AlbumIndex].ImageListCollection.Count <= ImageIndex)
                {
                    IsReadyPreviewImageList = false;
                }
            }

            if (IsReadyPreviewImageList)
            {
                IsReadyPreviewImageList = false;
        
                if (ImageIndex >= 0)
                {
                    IMAGEITEM imageItem = ImageAlbumCollection[AlbumIndex].ImageListCollection[ImageIndex];
                    string fullFileName = imageItem.PathName + "\\" + imageItem.FileName;

                    if (File.Exists(fullFileName))
                    {
                        IsReadyPreviewImageList = true;
                        PreviewThumbnailImage(fullFileName);
                        lblImageFileInformation.Text = fullFileName + " ; [FileSize = " + imageItem.ImageSize.ToString() + "]";
                        lblImageResolutionWidth.Text = "Width = " + imageItem.ImageWidth.ToString();
                        lblImageResolutionHeight.Text = "Height = " + imageItem.ImageHeight.ToString();
                    }
                }  
            }

            if (!IsReadyPreviewImageList)
            {
                ClearPicturePreviewBox();
                lblImageFileInformation.Text = string.Empty;
                lblImageResolutionWidth.Text = string.Empty;
                lblImageResolutionHeight.Text = string.Empty;
            }

            RefreshGraphicSettingControls();
        }

        /// <summary>
        /// Chooses the logo image. The same size and JPEG checks as for album images apply. On
        /// success the device name is fixed to LOGO.JPG, the DEFAULT_PICTURE_FILE command item is
        /// updated, and the preview also sends the display-default command when the port is open.
        /// </summary>
        private void btnSelectNewDefaultImage_Click(object sender, EventArgs e)
        {
            if (IsSettingDefaultImage)
            {
                OpenFileDialog.FileName = DeviceDefaultImage.PathName + "\\" + DeviceDefaultImage.FileName;
            }
            else
            {
                OpenFileDialog.FileName = string.Empty;
            }
            OpenFileDialog.Filter = "JPEG Image File (*.jpg)|*.jpg";
            OpenFileDialog.Multiselect = false;
            if (OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo fileInfo = new FileInfo(OpenFileDialog.FileName);
                using (Image oImage = new Bitmap(OpenFileDialog.FileName))
                {
                    if ((uint)fileInfo.Length > DEVICE_IMAGE_SIZE_MAXIMUM)
                    {
                        string message = "Image Size Must Smaller than 4M-Bytes: " + OpenFileDialog.FileName;
                        string ResString = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                        MessageBox.Show(message, ResString, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    if (!oImage.RawFormat.Equals(ImageFormat.Jpeg))
                    {
                        string message = "Image not JPEG Format: " + OpenFileDialog.FileName;
                        string ResString = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                        MessageBox.Show(message, ResString, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    DeviceDefaultImage.ImageName = "LOGO.JPG";
                    DeviceDefaultImage.PathName = fileInfo.DirectoryName;
                    DeviceDefaultImage.FileName = fileInfo.Name;
                    DeviceDefaultImage.ImageSize = fileInfo.Length;
                    DeviceDefaultImage.ImageWidth = oImage.Width;
                    DeviceDefaultImage.ImageHeight = oImage.Height;

                    WriteWindowsRegistryKeyItem(EnumWindowsRegistryKeyItem.LastImageSelectedPath, fileInfo.DirectoryName);
                }
                IsSettingDefaultImage = true;
                UpdateDisplayCommandItem(EnumDisplayCommand.DEFAULT_PICTURE_FILE, -1, DeviceDefaultImage.ImageName);
                btnPreviewDefaultImage_Click(null, null);
                RefreshGraphicSettingControls();
            }
        }

        /// <summary>
        /// Shows the stored logo file locally and asks the device to display its default image.
        /// Nothing happens when no logo is set or its file is gone.
        /// </summary>
        private void btnPreviewDefaultImage_Click(object sender, EventArgs e)
        {
            if (IsSettingDefaultImage == false)
                return;

            string fullFileName = DeviceDefaultImage.PathName + "\\" + DeviceDefaultImage.FileName;
            if (File.Exists(fullFileName))
            {
                PreviewThumbnailImage(fullFileName);
                lblImageResolutionWidth.Text = "Width = " + DeviceDefaultImage.ImageWidth.ToString();
                lblImageResolutionHeight.Text = "Height = " + DeviceDefaultImage.ImageHeight.ToString();
                lblImageFileInformation.Text = fullFileName + " ; [FileSize = " + DeviceDefaultImage.ImageSize.ToString() + "]";

                BuildCommand_DisplayDefaultImage();
            }
        }

        /// <summary>
        /// Sends the delete request with a 5000 ms limit, and DeleteDefaultLogoCallBack handles the
        /// outcome.
        /// </summary>
        private void btnDeleteDefaultLogo_Click(object sender, EventArgs e)
        {
            if (IsSettingDefaultImage == false)
                return;

            BuildCommand_DeleteDefaultImage(new TransferDoneEventHandler(DeleteDefaultLogoCallBack), 5000);
        }

        /// <summary>
        /// Completed and FinalAnswerNAK are both handled as done. The logo is reset to
        /// NullImageItem, IsSettingDefaultImage is cleared and the device is told to show its
        /// default image. Any other result, such as a timeout, keeps the logo and shows the result
        /// name.
        /// </summary>
        private void DeleteDefaultLogoCallBack()
        {
            TransferFunctionCallBack = null;
            EnumTransferDoneResult doneResult = DeviceCommandResultArray[(int)EnumDeviceCommand.DeleteDefaultImage];

            if ((doneResult == EnumTransferDoneResult.Completed) || (doneResult == EnumTransferDoneResult.FinalAnswerNAK))
            {
                DeviceDefaultImage = NullImageItem;
                IsSettingDefaultImage = false;
                BuildCommand_DisplayDefaultImage();
                ClearPicturePreviewBox();
                RefreshGraphicSettingControls();
            }
            else
            {
                string message = "Delete Default Image Failed!! (" + doneResult.ToString() + ")";
                string ResString = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                MessageBox.Show(message, ResString, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// After the selection checks, any album kind other than poster is sent as full screen.
        /// BuildCommand_DisplayImageByName compares this byte with the IMAGE_KIND_ constants and
        /// sends nothing for an unmatched value, so the EnumAlbumKind values must agree with them.
        /// </summary>
        private void btnShowSelectedImageOnDevice_Click(object sender, EventArgs e)
        {
            bool IsReadyToSendShowCommand = true;
            if ((listUserImages.Items.Count <= 0) || (comboUserAlbums.Items.Count <= 0))
            {
                IsReadyToSendShowCommand = false;
            }

            if ((comboUserAlbums.SelectedIndex < 0) || (ImageAlbumCollection.Count <= comboUserAlbums.SelectedIndex))
            {
                IsReadyToSendShowCommand = false;
            }

            if (listUserImages.SelectedIndex < 0)
            {
                IsReadyToSendShowCommand = false;
            }

            int AlbumIndex = -1;
            int ImageIndex = -1;
            if (IsReadyToSendShowCommand)
            {
                AlbumIndex = comboUserAlbums.SelectedIndex;
                ImageIndex = listUserImages.SelectedIndex;

                if (ImageAlbumCollection[AlbumIndex].ImageListCollection.Count <= ImageIndex)
                {
                    IsReadyToSendShowCommand = false;
                }
            }

            if ((IsReadyToSendShowCommand == false) || (AlbumIndex < 0) || (ImageIndex < 0))
            {
                string ResString = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                MessageBox.Show("Cannot perform show image command. No image been selected?", ResString, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            byte AlbumKind = (byte)EnumAlbumKind.PosterAlbum;
            if (ImageAlbumCollection[AlbumIndex].AlbumKind != (byte)EnumAlbumKind.PosterAlbum)
            {
                AlbumKind = (byte)EnumAlbumKind.FullScreenAlbum;
            }

            BuildCommand_DisplayImageByName(AlbumKind, ImageAlbumCollection[AlbumIndex].ImageListCollection[ImageIndex].ImageName);
        }

        /// <summary>
        /// Opens the selected image in ImageProcessingDialog. On OK, the result is saved as JPEG
        /// into a folder under StartupPath named after the project file with ".xml" removed, so
        /// Demo.xml gives StartupPath\Demo. File and device names stay the same, which is why an
        /// existing file of that name in the folder is deleted first. Width, height and size come
        /// from the new bitmap and saved file.
        /// </summary>
        private void btnImageProcessing_Click(object sender, EventArgs e)
        {
            if ((listUserImages.Items.Count <= 0) || (comboUserAlbums.Items.Count <= 0))
            {
                return;
            }
            if ((comboUserAlbums.SelectedIndex < 0) || (ImageAlbumCollection.Count <= comboUserAlbums.SelectedIndex))
            {
                return;
            }

            if (listUserImages.SelectedIndex < 0)
            {
                return;
            }

            IMAGEITEM imageItem = ImageAlbumCollection[comboUserAlbums.SelectedIndex].ImageListCollection[listUserImages.SelectedIndex];

            if (ImageProcessingDialog.SetInitialImage(imageItem.PathName + "\\" + imageItem.FileName) == false)
                return;

            if (ImageProcessingDialog.ShowDialog() == DialogResult.OK)
            {
                imageItem.PathName = Application.StartupPath + "\\" + ApplicationDefaultProjectFileName.Replace(".xml", "");
                if (!Directory.Exists(imageItem.PathName))
                {
                    Directory.CreateDirectory(imageItem.PathName);
                }
                else
                {
                    if (File.Exists(imageItem.PathName + "\\" + imageItem.FileName))
                    {
                        File.Delete(imageItem.PathName + "\\" + imageItem.FileName);
                    }
                }

                imageItem.ImageWidth = ImageProcessingDialog.InternalCurrentBitmap.Width;
                imageItem.ImageHeight = ImageProcessingDialog.InternalCurrentBitmap.Height;
                // written through File: Mono's Image.Save does not map the '\' paths
                using (FileStream savedFile = File.Create(imageItem.PathName + "\\" + imageItem.FileName))
                {
                    ImageProcessingDialog.InternalCurrentBitmap.Save(savedFile, ImageFormat.Jpeg);
                }
                FileInfo fileInfo = new FileInfo(imageItem.PathName + "\\" + imageItem.FileName);
                imageItem.ImageSize = fileInfo.Length;

                // The entry is replaced in place. ImageNameStringsForCurrentAlbum needs no change
                // because the device name is kept.
                ImageAlbumCollection[comboUserAlbums.SelectedIndex].ImageListCollection.RemoveAt(listUserImages.SelectedIndex);
                ImageAlbumCollection[comboUserAlbums.SelectedIndex].ImageListCollection.Insert(listUserImages.SelectedIndex, imageItem);

                PreviewThumbnailImage(imageItem.PathName + "\\" + imageItem.FileName);

            }
        }

        /// <summary>
        /// Reads as 0 until BuildCommand_GetFreeMemorySize has set IsReadDeviceFreeMemorySize. The
        /// setter always stores into DeviceFreeMemorySizeCore.
        /// </summary>
        internal uint DeviceFreeMemorySize
        {
            get
            {
                if (!IsReadDeviceFreeMemorySize)
                    return 0;

                return DeviceFreeMemorySizeCore;
            }
            set
            {
                DeviceFreeMemorySizeCore = value;
            }
        }

        /// <summary>
        /// Keeps the chosen path both in the text box and in DownloadFirmwareFileName, which the
        /// download button reads.
        /// </summary>
        private void btnSelectFirmwareFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog.FileName = string.Empty;
            OpenFileDialog.Filter = "Firmware ISP File (*.isp)|*.isp";

            if (OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (OpenFileDialog.FileName != string.Empty)
                {
                    tbxFirmwareFileName.Text = OpenFileDialog.FileName;
                    DownloadFirmwareFileName = OpenFileDialog.FileName;
                }
            }
        }

        /// <summary>
        /// Reads the whole firmware file into DownloadFileBuffer, disables the editor and scales
        /// the progress bar to the file length in bytes. It then sends the start sequence with
        /// DownloadFirmwareFileCallBack and a 5000 ms limit. A read error shows a message and
        /// leaves the editor untouched.
        /// </summary>
        private void btnDownloadFirmwareFile_Click(object sender, EventArgs e)
        {
            if (ConnectedComPort.IsOpen == false)
                return;

            if ((DownloadFirmwareFileName == string.Empty) || (!File.Exists(DownloadFirmwareFileName)))
            {
                string ResString = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                MessageBox.Show("Firmware file not existed!!", ResString, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            try
            {
                DownloadFileInformation = new FileInfo(DownloadFirmwareFileName);
                DownloadFileBuffer = new byte[DownloadFileInformation.Length];

                using (FileStream inputFileStream = new FileStream(DownloadFirmwareFileName, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader reader = new BinaryReader(inputFileStream))
                    {
                        DownloadFileBuffer = reader.ReadBytes((int)DownloadFileInformation.Length);
                        reader.Close();
                    }
                    inputFileStream.Close();
                }
            }
            catch (Exception)
            {
                string ResString = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                MessageBox.Show("Cannot open firmware file!!", ResString, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            SetEditorAvailableCondition(false);

            FirmwareTransferProgressBar.Maximum = (int)DownloadFileInformation.Length;
            FirmwareTransferProgressBar.Value = 0;
            // Transfer state starts over: no packet is ready, the position in DownloadFileBuffer
            // is 0, and the frame sequence is 1, the first block number in XMODEM.
            IsReadyForNextPacket = false;
            CurrentBinaryPosition = 0;
            DownloadFrameSequence = 1;
            RS232SendBufferLength = 0;

            //start string = 31 + 28 + 29 + "ISP"
            RS232SendBuffer[RS232SendBufferLength++] = 0x1F;
            RS232SendBuffer[RS232SendBufferLength++] = 0x1C;
            RS232SendBuffer[RS232SendBufferLength++] = 0x1D;
            RS232SendBuffer[RS232SendBufferLength++] = 0x49;
            RS232SendBuffer[RS232SendBufferLength++] = 0x53;
            RS232SendBuffer[RS232SendBufferLength++] = 0x50;

            SendDeviceCommand(EnumDeviceCommand.DownloadFirmwareXModemMode, new TransferDoneEventHandler(DownloadFirmwareFileCallBack), 5000);
        }
    }
}

// Issue 8: logo, album images and firmware reach the display stand-in (bytes stored equal the source files), the
// project keeps the images chosen, and the XMODEM rules the transfers rest on.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using GraphicDisplay_SetupTool;
using System.Windows.Forms;
using Xunit;

namespace SetupTool.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test and disposes it afterwards, so each test gets its
    /// own image folder and it is removed along with its contents.
    /// </summary>
    public class TransferTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "images-" + Guid.NewGuid().ToString("N"));

        public TransferTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        // a JPEG made for the run; `padding` bytes after its end make it as large as a test needs
        private string Jpeg(string name, int width, int height, int padding = 0)
        {
            string file = Path.Combine(folder, name);
            using (Bitmap picture = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(picture))
                {
                    // The modulo keeps each component within 0 to 255; for example, 800 gives 800
                    // % 256 = 32.
                    g.Clear(Color.FromArgb(width % 256, height % 256, 90));
                    g.DrawString(name, SystemFonts.DefaultFont, Brushes.White, 2, 2);
                }
                picture.Save(file, ImageFormat.Jpeg);
            }
            // Zero bytes appended after the JPEG data grow the file without changing the picture.
            if (padding > 0) using (FileStream f = new FileStream(file, FileMode.Append)) f.Write(new byte[padding], 0, padding);
            return file;
        }

        private static void AssertStored(DisplayLine line, string area, string name, string source)
        {
            // On failure, the assertion shows the whole device log.
            Assert.True(File.Exists(line.StoredFile(area, name)), area + "/" + name + " not stored:\n" + string.Join("\n", line.Log));
            // The stored file must equal the source file byte for byte.
            Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(line.StoredFile(area, name)));
        }

        [Fact]
        public void LogoIsPreviewedDownloadedWholeAndDeleted() => Ui.Run(() =>
        {
            string logo = Jpeg("logo.jpg", 320, 200);
            // 4,200,000 padding bytes put the file above 4 × 1024 × 1024 = 4,194,304 bytes, beyond
            // the 4 MB limit.
            string huge = Jpeg("huge.jpg", 64, 48, 4200000);
            using (DisplayLine line = DisplayLine.WithStandIn())
            using (ToolWindow tool = new ToolWindow())
            {
                tool.Open(line);
                tool.Tab("tabGraphicSetting");
                tool.Choose(huge);
                tool.Click("btnSelectNewDefaultImage");
                Assert.Contains(tool.Messages, m => m.Contains("Image Size Must Smaller than 4M-Bytes"));
                // A refused image leaves the download button disabled.
                Assert.False(tool.Get<Button>("btnDownloadDefaultImage").Enabled);

                tool.Choose(logo);
                tool.Click("btnSelectNewDefaultImage");
                Assert.Equal("Width = 320", tool.Text("lblImageResolutionWidth"));
                Assert.NotNull(tool.Get<PictureBox>("PicturePreviewBox").Image);
                tool.Click("btnDownloadDefaultImage");
                Assert.True(tool.WaitMessage("Download Default Image to Device Completed.", 15000), string.Join("\n", tool.Messages.Concat(line.Log)));
                AssertStored(line, "logo", "LOGO.JPG", logo);
                string[] log = line.LogSince(0);
                // The device's free memory is read before the XMODEM-1K transfer of the logo
                // starts.
                Assert.True(Array.FindIndex(log, l => l.StartsWith("read free memory")) < Array.FindIndex(log, l => l.StartsWith("XMODEM-1K receive of logo")));

                tool.Click("btnDeleteDefaultLogo");
                Assert.True(line.WaitLog("delete logo LOGO.JPG: deleted", 3000));
                // Deleting the logo disables the download button again.
                Assert.True(tool.Pump(() => !tool.Get<Button>("btnDownloadDefaultImage").Enabled, 3000));
                Assert.False(File.Exists(line.StoredFile("logo", "LOGO.JPG")));
            }
        });
    
        [Fact]
        public void AlbumImagesAreNamedRemovedShownAndDownloadedWholeIntoTheirArea() => Ui.Run(() =>
        {
            // d.jpg has the same size as a.jpg but carries 5,000 padding bytes.
            string[] images = { Jpeg("a.jpg", 800, 480), Jpeg("b.jpg", 640, 480), Jpeg("c.jpg", 320, 240), Jpeg("d.jpg", 800, 480, 5000) };
            using (DisplayLine line = DisplayLine.WithStandIn())
            using (ToolWindow tool = new ToolWindow())
            {
                tool.Open(line);
                tool.Tab("tabGraphicSetting");
                ListBox list = tool.Get<ListBox>("listUserImages");
                tool.Choose(images.Take(3).ToArray());
                tool.Click("btnSelectAddImage");
                // Each entry is a position, then a name with the album number after A and the
                // image's number after P.
                Assert.Equal(new[] { "000 : A00P000.JPG", "001 : A00P001.JPG", "002 : A00P002.JPG" }, list.Items.Cast<string>());
                list.SelectedIndex = 1;
                tool.Click("btnSelectRemoveImage");
                // Removing an entry renumbers the positions but keeps the names: c.jpg shows at
                // 001 and is still named A00P002.JPG.
                Assert.Equal(new[] { "000 : A00P000.JPG", "001 : A00P002.JPG" }, list.Items.Cast<string>());
                list.SelectedIndex = 1;
                tool.Click("btnShowSelectedImageOnDevice");
                // Showing an image before any download only gets a "not stored" entry in the
                // device log.
                Assert.True(line.WaitLog("show poster image A00P002.JPG: not stored", 3000));

                tool.Click("btnDownloadAlbumImages");
                Assert.True(tool.WaitMessage("Download Selected Album to Device Completed.", 15000), string.Join("\n", tool.Messages.Concat(line.Log)));
                AssertStored(line, "poster", "A00P000.JPG", images[0]);
                AssertStored(line, "poster", "A00P002.JPG", images[2]);
                string[] log = line.LogSince(0);
                // The album's earlier poster images are deleted before the first image transfer.
                Assert.True(Array.FindIndex(log, l => l.StartsWith("delete all poster images")) < Array.FindIndex(log, l => l.StartsWith("direct image transfer")));
                list.SelectedIndex = 1;
                tool.Click("btnShowSelectedImageOnDevice");
                // After the download, showing the image reports the stored size of c.jpg.
                Assert.True(line.WaitLog("show poster image A00P002.JPG (" + new FileInfo(images[2]).Length + " bytes) on the screen", 3000));

                // In album 1, the first image is added and then removed, so d.jpg is named
                // A01P000.JPG again.
                tool.Get<ComboBox>("comboUserAlbums").SelectedIndex = 1;
                tool.Choose(images[2]);
                tool.Click("btnSelectAddImage");
                list.SelectedIndex = 0;
                tool.Click("btnSelectRemoveImage");
                tool.Choose(images[3]);
                tool.Click("btnSelectAddImage");
                Assert.Equal(new[] { "000 : A01P000.JPG" }, list.Items.Cast<string>());
                tool.Click("btnDownloadAlbumImages");
                Assert.True(tool.Pump(() => tool.Messages.Count(m => m.Contains("Download Selected Album to Device Completed.")) == 2, 15000), string.Join("\n", tool.Messages));
                // Album 1's image goes to the fullscreen area, while album 0's went to the poster
                // area.
                AssertStored(line, "fullscreen", "A01P000.JPG", images[3]);
                // Album 0's stored image is still there after album 1's download.
                Assert.True(File.Exists(line.StoredFile("poster", "A00P000.JPG")));
            }
        });

        [Fact]
        public void FirmwareArrivesPacketByPacketAndTheToolEnds() => Ui.Run(() =>
        {
            string firmware = Path.Combine(folder, "display.isp");
            // 2,600 bytes is two full 1,024-byte packets and a third one that is only partly
            // filled.
            File.WriteAllBytes(firmware, Enumerable.Range(0, 2600).Select(i => (byte)(i * 7 + 1)).ToArray());
            using (DisplayLine line = DisplayLine.WithStandIn())
            using (ToolWindow tool = new ToolWindow())
            {
                tool.Open(line);
                tool.Tab("tabAdvancedSetting");
                tool.Choose(firmware);
                tool.Click("btnSelectFirmwareFile");
                Assert.Equal(firmware, tool.Text("tbxFirmwareFileName"));
                tool.Click("btnDownloadFirmwareFile");
                Assert.True(tool.WaitMessage(Resource(tool, "MessageString_DownloadFirmwareDoneAndExit"), 15000), string.Join("\n", tool.Messages.Concat(line.Log)));
                AssertStored(line, "firmware", "FIRMWARE.ISP", firmware);
                // Substring(8, 20) takes the 20 characters after "XMODEM: " and trims a trailing
                // comma or space. "packet 1 (1024 bytes" is exactly 20 characters, and the EOT
                // line gives "EOT after 3 packets".
                Assert.Equal(new[] { "packet 1 (1024 bytes", "packet 2 (1024 bytes", "packet 3 (1024 bytes", "EOT after 3 packets" },
                    line.LogSince(0).Where(l => l.StartsWith("XMODEM: ")).Select(l => l.Substring(8, 20).TrimEnd(',', ' ')));
                // After a firmware download, the tool closes its window.
                Assert.True(tool.Form.IsDisposed || !tool.Form.Visible);
            }
        });

        private static string Resource(ToolWindow tool, string key)
        {
            return tool.Get<System.Resources.ResourceManager>("ApplicationLanguageResources").GetString(key, System.Globalization.CultureInfo.GetCultureInfo("en"));
        }

        // CRC-16 of XMODEM-CRC (polynomial 0x1021, start 0), to check the tool's packets
        private static int Crc16(byte[] data)
        {
            int crc = 0;
            foreach (byte b in data)
            {
                crc ^= b << 8;
                for (int i = 0; i < 8; i++) crc = (crc & 0x8000) != 0 ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
            }
            return crc;
        }

        [Fact]
        public void XModemPacketsAreFramedPaddedCheckedWrappedAndANakEndsTheTransfer() => Ui.Run(() =>
        {
            string firmware = Path.Combine(folder, "small.isp");
            // 1,124 bytes with values 1 to 251, none of them zero, so the zero padding can be told
            // apart from the data; 1,124 − 1,024 leaves 100 bytes for the second packet.
            byte[] content = Enumerable.Range(0, 1124).Select(i => (byte)(i % 251 + 1)).ToArray();
            File.WriteAllBytes(firmware, content);
            using (DisplayLine line = DisplayLine.Raw())
            using (ToolWindow tool = new ToolWindow())
            {
                tool.Open(line);
                tool.Tab("tabAdvancedSetting");
                tool.Choose(firmware);
                tool.Click("btnSelectFirmwareFile");
                tool.Click("btnDownloadFirmwareFile");
                // The firmware transfer begins with this 6-byte command.
                Assert.Equal(new byte[] { 0x1F, 0x1C, 0x1D, (byte)'I', (byte)'S', (byte)'P' }, line.ReadFar(6, 2000));
                // In XMODEM, a 'C' from the receiver asks the sender to use CRC checks.
                line.WriteFar((byte)'C');
                byte[] first = null;
                // Reading with a zero wait inside Pump keeps the UI thread running while the tool
                // produces the packet. 1,029 bytes is 3 header bytes, 1,024 data bytes and 2 CRC
                // bytes.
                Assert.True(tool.Pump(() => (first = line.ReadFar(1029, 0)).Length > 0, 3000));
                first = first.Concat(line.ReadFar(1029 - first.Length, 2000)).ToArray();
                // 0x02 begins a 1K block, followed by sequence 1 and its complement, 255 − 1 =
                // 254.
                Assert.Equal(new byte[] { 0x02, 1, 254 }, first.Take(3));
                Assert.Equal(content.Take(1024), first.Skip(3).Take(1024));
                // The CRC comes high byte first.
                Assert.Equal(Crc16(content.Take(1024).ToArray()), first[1027] << 8 | first[1028]);

                // as if this were packet 255: the next one carries sequence 0
                typeof(MainForm).GetField("DownloadFrameSequence", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(tool.Form, (byte)255);
                // The ACK makes the tool send its next packet, which now carries sequence 0 with
                // complement 255.
                line.WriteFar(0x06);
                byte[] second = null;
                Assert.True(tool.Pump(() => (second = line.ReadFar(1029, 0)).Length > 0, 3000));
                second = second.Concat(line.ReadFar(1029 - second.Length, 2000)).ToArray();
                // 100 data bytes followed by 924 zero bytes fill the 1,024-byte block.
                byte[] padded = content.Skip(1024).Concat(new byte[924]).ToArray();
                Assert.Equal(new byte[] { 0x02, 0, 255 }, second.Take(3));
                Assert.Equal(padded, second.Skip(3).Take(1024));
                Assert.Equal(Crc16(padded), second[1027] << 8 | second[1028]);

                // A NAK is answered with the cancel byte 0x18, not with the packet sent again.
                line.WriteFar(0x15);
                byte[] cancel = null;
                Assert.True(tool.Pump(() => (cancel = line.ReadFar(1, 0)).Length > 0, 3000));
                Assert.Equal(new byte[] { 0x18 }, cancel);
                // Once the cancel is acknowledged, the tool reports the failed download with
                // "(IOError)".
                line.WriteFar(0x06);
                Assert.True(tool.WaitMessage(Resource(tool, "MessageString_DownloadFirmwareFailed") + " (IOError)", 3000), string.Join("\n", tool.Messages));
            }
        });

        [Fact]
        public void ChosenImagesAreInTheProjectSavedAtExitAndThereAtTheNextStart() => Ui.Run(() =>
        {
            // Default.xml is the project written at exit and loaded by the next window.
            string project = Path.Combine(ToolWindow.ProgramFolder, "Default.xml");
            string logo = Jpeg("logo.jpg", 200, 100);
            string[] images = { Jpeg("e.jpg", 100, 80), Jpeg("f.jpg", 120, 90) };
            using (DisplayLine line = DisplayLine.WithStandIn())
            try
            {
                using (ToolWindow tool = new ToolWindow())
                {
                    tool.Open(line);
                    tool.Tab("tabGraphicSetting");
                    tool.Choose(logo);
                    tool.Click("btnSelectNewDefaultImage");
                    tool.Choose(images);
                    tool.Click("btnSelectAddImage");
                    tool.Click("btnExitApplication");
                    Assert.True(tool.WaitMessage("Write Configuration to Device is Successful.", 5000), string.Join("\n", tool.Messages));
                }
                string saved = File.ReadAllText(project);
                Assert.Contains("FileName=\"logo.jpg\"", saved);
                // The second image added to album 0 is saved under A00P001.JPG.
                Assert.Contains("ImageName=\"A00P001.JPG\"", saved);
                // a name beyond Latin-1 in the project reaches the display as '?'
                File.WriteAllText(project, saved.Replace("A00P001.JPG", "A00P001Ā.JPG"));
                using (ToolWindow tool = new ToolWindow())
                {
                    tool.Open(line);
                    tool.Tab("tabGraphicSetting");
                    // Index 1 is the image whose name was changed.
                    tool.Get<ListBox>("listUserImages").SelectedIndex = 1;
                    tool.Click("btnShowSelectedImageOnDevice");
                    Assert.True(line.WaitLog("show poster image A00P001?.JPG", 3000), string.Join("\n", line.Log));
                    // The original project is put back so that the third window loads the plain
                    // names.
                    File.WriteAllText(project, saved);
                }
                // No port is opened this time: the list and the logo come from the project alone.
                using (ToolWindow tool = new ToolWindow())
                {
                    tool.Tab("tabGraphicSetting");
                    Assert.Equal(new[] { "000 : A00P000.JPG", "001 : A00P001.JPG" }, tool.Get<ListBox>("listUserImages").Items.Cast<string>());
                    Assert.True(tool.Get<Button>("btnPreviewDefaultImage").Enabled);
                    tool.Click("btnPreviewDefaultImage");
                    // Previewing reads the logo file, which reports its width of 200.
                    Assert.Equal("Width = 200", tool.Text("lblImageResolutionWidth"));
                }
            }
            finally
            {
                File.Delete(project);
            }
        });
    }
}

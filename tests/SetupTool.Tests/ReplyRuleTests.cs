// The reply rules the tool's jobs rest on (port_DataReceived -> CheckReceiveData -> tmrCheckFinalAnswered -> the
// callback), with the test itself on the far end of the line: ACK, NAK, no answer within the wait, and a '>' text
// reply parsed into the configuration table.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using GraphicDisplay_SetupTool;
using Xunit;

namespace SetupTool.Tests
{
    public class ReplyRuleTests
    {
        /// <summary>
        /// Each row pairs what the far end sends back after the configuration frame with the
        /// message the tool must show: the ACK byte 0x06, the NAK byte 0x15, or an empty array,
        /// which writes nothing and so leaves the tool to give up on its wait.
        /// </summary>
        [Theory]
        [InlineData(new byte[] { 0x06 }, "Write Configuration to Device is Successful.")]
        [InlineData(new byte[] { 0x15 }, "Write Configuration to Device is Failed!! (FinalAnswerNAK)")]
        [InlineData(new byte[0], "Write Configuration to Device is Failed!! (FinalAnswerTimeout)")]
        public void TheAnswerOrItsAbsenceEndsTheWait(byte[] answer, string message) => Ui.Run(() =>
        {
            // With Raw, the test plays the far end itself, reading the tool's bytes and writing
            // its replies by hand.
            using (DisplayLine line = DisplayLine.Raw())
            using (ToolWindow tool = new ToolWindow())
            try
            {
                tool.Open(line);
                // The click handler is called by reflection with a null sender and null event
                // arguments; Call picks the first MainForm method of that name that has two
                // parameters.
                tool.Call("btnWriteDeviceConfiguration_Click", null, null);
                // Reads the 6-byte head first because its last two bytes give the length of the
                // rest.
                byte[] sent = line.ReadFar(6, 1000);
                // The length is little-endian, so sent[4] is the low byte and sent[5] the high
                // byte. For example, 0x34 and 0x02 give 0x34 + 2 × 256 = 564 body bytes, and 564 +
                // 6 − 6 = 564 more bytes are read on top of the head.
                sent = sent.Concat(line.ReadFar(sent[4] + sent[5] * 256 + 6 - sent.Length, 3000)).ToArray();
                Assert.Equal(new byte[] { 0x1F, 0x28, 0x53, 0x41 }, sent.Take(4));
                // The length field counts only the body after the 6-byte head, not the head
                // itself.
                Assert.Equal(sent.Length - 6, sent[4] + sent[5] * 256);
                // The body carries the configuration as "NAME = hex" text lines; 000080 is the
                // background colour a new window has here, the same 0, 0, 128 a reset shows in
                // SettingsTests.
                Assert.Contains("BG_COLOR = 000080\r\n", Encoding.ASCII.GetString(sent));
                line.WriteFar(answer);
                // A failure prints every message box text collected so far. The 7 s allowance has
                // to cover the tool's own wait for the row with no answer.
                Assert.True(tool.WaitMessage(message, 7000), string.Join("\n", tool.Messages));
            }
            finally
            {
                // Default.xml in the program folder is the project a new window loads (see the
                // exit test in SettingsTests), so it is removed before another test starts.
                File.Delete(Path.Combine(ToolWindow.ProgramFolder, "Default.xml"));
            }
        });

        [Fact]
        public void AnAlbumDownloadWhoseDeleteFailedDeletesAgainWhenClickedAgain() => Ui.Run(() =>
        {
            // A unique temporary file name, so the JPEG cannot clash with a file left by an
            // earlier run.
            string image = Path.Combine(Path.GetTempPath(), "album-" + Guid.NewGuid().ToString("N") + ".jpg");
            using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(80, 40)) picture.Save(image, System.Drawing.Imaging.ImageFormat.Jpeg);
            using (DisplayLine line = DisplayLine.Raw())
            using (ToolWindow tool = new ToolWindow())
            try
            {
                tool.Open(line);
                tool.Tab("tabGraphicSetting");
                tool.Choose(image);
                tool.Click("btnSelectAddImage");
                // No reply is ever written in this test, so the delete command that opens the
                // album download goes unanswered.
                tool.Click("btnDownloadAlbumImages");
                // Two bytes are enough to compare the start of the delete command with its second
                // sending below.
                byte[] delete = line.ReadFar(2, 1000);
                Assert.Equal(0x1F, delete[0]);
                // The unanswered delete ends the download with a timeout message instead of going
                // on to send images.
                Assert.True(tool.WaitMessage("Download Album Failed on DeleteAllDeviceImages!! (FinalAnswerTimeout)", 7000), string.Join("\n", tool.Messages));
                tool.Click("btnDownloadAlbumImages");
                // The second click sends the same delete again rather than skipping to the image
                // transfer.
                Assert.Equal(delete, line.ReadFar(2, 1000));
            }
            finally
            {
                File.Delete(image);
            }
        });

        // the configuration table's value for an item (FindDisplayCommandItem), null when the table lacks it
        private static int? TableValue(ToolWindow tool, string item)
        {
            // Both the nested enum and the method are private, so they are reached by reflection;
            // the method is chosen by its exact signature of (enum, ref int, ref int).
            Type items = typeof(MainForm).GetNestedType("EnumDisplayCommand", BindingFlags.NonPublic);
            MethodInfo find = typeof(MainForm).GetMethod("FindDisplayCommandItem", BindingFlags.Instance | BindingFlags.NonPublic, null,
                new[] { items, typeof(int).MakeByRefType(), typeof(int).MakeByRefType() }, null);
            // Invoke copies the ref results back into args, so after the call args[2] holds the
            // item's value; args[1] is not read.
            object[] args = { Enum.Parse(items, item), 0, 0 };
            // The method's bool result decides between the value and null.
            return (bool)find.Invoke(tool.Form, args) ? (int?)args[2] : null;
        }

        [Fact]
        public void TextReplyIsParsedIntoTheConfigurationTable() => Ui.Run(() =>
        {
            using (DisplayLine line = DisplayLine.Raw())
            using (ToolWindow tool = new ToolWindow())
            {
                tool.Open(line);
                tool.Click("btnReadDeviceConfiguration");
                // Only the 4-byte command is read; the test then answers it as the device would.
                Assert.Equal(new byte[] { 0x1F, 0x28, 0x47, 0x73 }, line.ReadFar(4, 1000));
                // A '>' reply of CR-LF lines closed by a NUL byte. Colours are hex and sizes and
                // code pages are decimal.
                line.WriteFar(Encoding.ASCII.GetBytes(">Display settings\r\nBG_COLOR = 0A0B0C\r\nPD_SIZE_W = 400\r\nLINE2_BGCOLOR = 1000000\r\nCODE_PAGE = 19\r\n\0"));
                // The red box changing to "10" (0x0A) marks that the reply has been parsed.
                Assert.True(tool.Pump(() => tool.Text("tbxBackgroungColorR") == "10", 3000), string.Join("\n", tool.Messages));
                // BG_COLOR 0A0B0C splits into 10, 11 and 12. LINE2_BGCOLOR = 1000000, the value a
                // cleared line colour is sent as in SettingsTests, is held as 256 in each of R, G
                // and B. The table has no entry for PD_SIZE_H after this reply.
                Assert.Equal(new int?[] { 10, 11, 12, 400, 256, 256, 256, 19, null },
                    new[] { "BG_COLOR_R", "BG_COLOR_G", "BG_COLOR_B", "PD_SIZE_W", "LINE2_BGCOLOR_R", "LINE2_BGCOLOR_G", "LINE2_BGCOLOR_B", "CODE_PAGE", "PD_SIZE_H" }
                    .Select(item => TableValue(tool, item)));
                // DEFAULT_COMMENT_TITLE is found in the table but holds −1.
                Assert.Equal(-1, TableValue(tool, "DEFAULT_COMMENT_TITLE"));
                // CODE_PAGE 19 is shown as PC858_Euro, the same pairing the advanced settings test
                // sends the other way.
                Assert.Equal("PC858_Euro", tool.Text("comboCodePage"));

                // a reply that is not '>' text is refused
                tool.Click("btnReadDeviceConfiguration");
                // The repeated read command is consumed unchecked, since it was already compared
                // above.
                line.ReadFar(4, 1000);
                // The same kind of line, but behind '?' instead of '>'.
                line.WriteFar(Encoding.ASCII.GetBytes("?BG_COLOR = 010101\r\n\0"));
                Assert.True(tool.WaitMessage("Cannot Analysis Received Message!!", 3000), string.Join("\n", tool.Messages));
                // A refused reply leaves the values parsed from the earlier reply in place.
                Assert.Equal("10", tool.Text("tbxBackgroungColorR"));
            }
        });
    }
}

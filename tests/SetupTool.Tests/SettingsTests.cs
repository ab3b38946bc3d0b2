// Issue 7: the port, the device configuration and the demo commands, through MainForm's own buttons with the display
// stand-in behind the port.
using System;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace SetupTool.Tests
{
    public class SettingsTests
    {
        // the stand-in's defaults with some values changed, as a defaults file for it
        private static string Defaults(string folder, params string[] changes)
        {
            // DefaultConfiguration.txt is read from the test binaries' folder.
            string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DefaultConfiguration.txt"));
            foreach (string change in changes)
            {
                string name = change.Substring(0, change.IndexOf(' '));
                // Matching on the name plus a space keeps a change to PD_SIZE_W from overwriting a
                // longer name such as PD_SIZE_W_X, which only starts with it.
                lines = lines.Select(l => l.StartsWith(name + " ") ? change : l).ToArray();
            }
            // A fresh name for each call, so the test deletes only its own file.
            string file = Path.Combine(folder, "defaults-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(file, lines);
            return file;
        }

        private static string Resource(ToolWindow tool, string key)
        {
            // The English strings are read explicitly, so button texts and messages compare the
            // same whatever culture the machine runs in.
            return tool.Get<ResourceManager>("ApplicationLanguageResources").GetString(key, System.Globalization.CultureInfo.GetCultureInfo("en"));
        }

        [Fact]
        public void PortIsListedOpensClosesAndIsChosenAgainAtNextStart() => Ui.Run(() =>
        {
            using (DisplayLine line = DisplayLine.WithStandIn())
            {
                using (ToolWindow tool = new ToolWindow())
                {
                    // The baud rate is set before the port opens, so it is the rate stored and
                    // offered again to the next window.
                    tool.SetText("comboBaudRate", "19200");
                    tool.Open(line);
                    // While the port is open, the port button shows its "close" text.
                    Assert.Equal(Resource(tool, "ControlText_btnComPortClose"), tool.Text("btnComPort"));
                    // The apply buttons work only while the port is open, so closing it disables
                    // them again below.
                    Assert.True(tool.Get<Control>("btnApplyPDSetting").Enabled);
                    tool.Click("btnComPort");
                    Assert.Equal(Resource(tool, "ControlText_btnComPortOpen"), tool.Text("btnComPort"));
                    Assert.False(tool.Get<Control>("btnApplyPDSetting").Enabled);
                    // Leaving through the tool's own exit button is what stores the chosen port
                    // and baud rate for the next start.
                    tool.Click("btnExitApplication");
                }
                using (ToolWindow tool = new ToolWindow())
                {
                    // A new window, with no port opened yet, preselects the port and rate used
                    // last.
                    Assert.Equal(line.PortName, tool.Text("cmbPortName"));
                    Assert.Equal("19200", tool.Text("comboBaudRate"));
                }
            }
        });

        [Fact]
        public void ReadConfigurationShowsTheDeviceValuesAndResetSendsTheReset() => Ui.Run(() =>
        {
            string folder = Path.GetTempPath();
            // Each change overrides one line of the defaults the device answers a read with, so
            // the read can be checked value by value.
            string defaults = Defaults(folder, "BG_COLOR = 102030", "PD_SIZE_W = 400", "PD_SIZE_H = 480", "PD_POS_X = 400",
                "PD_LINE_COUNT = 4", "PD_CHAR_COUNT = 10", "CODE_PAGE = 16", "COMMAND_MODE = 3", "LINE1_COLOR = 0A0B0C",
                "PICTURE_RUNNING_MODE = 1", "PICTURE_RUNNING_PERIOD = 25", "SCREEN_SAVER_TIME = 30");
            // The defaults file is handed to the device behind the line through its "--defaults"
            // argument.
            using (DisplayLine line = DisplayLine.WithStandIn("--defaults", defaults))
            using (ToolWindow tool = new ToolWindow())
            {
                tool.Open(line);
                tool.Click("btnReadDeviceConfiguration");
                // BG_COLOR 102030 is hex, so it splits into R 0x10 = 16, G 0x20 = 32 and B 0x30 =
                // 48. The red box reaching "16" marks the reply as parsed.
                Assert.True(tool.Pump(() => tool.Text("tbxBackgroungColorR") == "16", 5000), string.Join("\n", tool.Messages));
                Assert.Equal(new[] { "16", "32", "48" }, new[] { "tbxBackgroungColorR", "tbxBackgroungColorG", "tbxBackgroungColorB" }.Select(tool.Text));
                // PD_POS_Y is not among the changes and keeps its default of 0.
                Assert.Equal(new[] { "400", "480", "400", "0" }, new[] { "tbxPDAreaWidth", "tbxPDAreaHeight", "tbxPDAreaPositionX", "tbxPDAreaPositionY" }.Select(tool.Text));
                // Index 3 is the size mode that the basic settings test shows sending a 400 × 480
                // area at x 400 with 4 lines of 10 characters, the same values set here.
                Assert.Equal(3, tool.Get<ComboBox>("comboTextDisplaySizeMode").SelectedIndex);
                Assert.Equal(4, tool.Get<NumericUpDown>("numericLineCount").Value);
                // CODE_PAGE 16 is shown as W1252_Latin, and COMMAND_MODE 3 below as AEDEX.
                Assert.Equal("W1252_Latin", tool.Text("comboCodePage"));
                Assert.Equal("AEDEX", tool.Text("comboCommandMode"));
                // LINE1_COLOR 0A0B0C shows its red 0x0A as "10" in the line font boxes.
                Assert.Equal("10", tool.Text("tbxPDLineFontColorR"));
                // PICTURE_RUNNING_MODE = 1 checks the "on" radio button.
                Assert.True(tool.Get<RadioButton>("radioPictureRunningOn").Checked);
                Assert.Equal("25", tool.Text("tbxPictureSlideShowSpeed"));
                Assert.Equal("30", tool.Text("tbxScreenSaverWaitTime"));
                // The device logs how many items it answered.
                Assert.Contains(line.Log, l => l.Contains("read configuration: answering 47 items"));

                tool.Click("btnResetDefaultConfiguration");
                // The reset is checked on the device side by its log entry, then in the boxes.
                Assert.True(line.WaitLog("reset configuration to defaults", 3000));
                // After the reset the background is 0, 0, 128, the 000080 default also seen in
                // ReplyRuleTests.
                Assert.Equal(new[] { "0", "0", "128" }, new[] { "tbxBackgroungColorR", "tbxBackgroungColorG", "tbxBackgroungColorB" }.Select(tool.Text));
            }
            // The defaults file is deleted only after the line is disposed, once the device no
            // longer uses it.
            File.Delete(defaults);
        });

        [Fact]
        public void BasicSettingsReachTheDevice() => Ui.Run(() =>
        {
            using (DisplayLine line = DisplayLine.WithStandIn())
            using (ToolWindow tool = new ToolWindow())
            {
                tool.Open(line);
                tool.Tab("tabBasicSetting");
                // Size mode 3 produces the first two expected entries: the text area, then the
                // line and character counts.
                tool.Get<ComboBox>("comboTextDisplaySizeMode").SelectedIndex = 3;
                tool.Click("btnApplyPDSetting");
                // All three colour groups get R 10, G 20, B 30, which are sent as hex 0A141E.
                foreach (string box in new[] { "tbxBackgroungColor", "tbxPDAreaColor", "tbxPDFontColor" })
                {
                    tool.SetText(box + "R", "10");
                    tool.SetText(box + "G", "20");
                    tool.SetText(box + "B", "30");
                }
                tool.Click("btnApplyBackgroundColor");
                tool.Click("btnApplyPDAreaColor");
                tool.Click("btnApplyPDFontColor");
                // The helper's timer clicks btnColor_Red in the colour picker and then its hide
                // button; applying afterwards sends FF0000.
                tool.ColorToPick = "Red";
                tool.Click("btnPDFontColorSelection");
                tool.Click("btnApplyPDFontColor");
                // a line's colour: the row number first (it shows the row's stored colour), then R, G, B
                tool.Get<NumericUpDown>("numericCurrentLineFontNumber").Value = 3;
                tool.SetText("tbxPDLineFontColorR", "1");
                tool.SetText("tbxPDLineFontColorG", "2");
                tool.SetText("tbxPDLineFontColorB", "3");
                tool.Click("btnApplyPDLineFontColor");
                tool.SetText("tbxPDLineFontColorR", "");
                tool.Click("btnApplyPDLineFontColor");
                tool.Get<NumericUpDown>("numericCurrentLineBackgroundNumber").Value = 12;
                tool.SetText("tbxLineBackgroundColorR", "10");
                tool.SetText("tbxLineBackgroundColorG", "20");
                tool.SetText("tbxLineBackgroundColorB", "30");
                tool.Click("btnApplyPDLineBackgroundColor");
                // refused value: the boxes go back to the stored colour, which is sent again
                tool.SetText("tbxBackgroungColorR", "300");
                tool.Click("btnApplyBackgroundColor");
                // The refused value puts back the stored 10, and that stored colour is sent again,
                // as the tenth expected entry shows.
                Assert.Equal("10", tool.Text("tbxBackgroungColorR"));
                // A non-number is refused the same way and produces the eleventh entry.
                tool.SetText("tbxBackgroungColorG", "x");
                tool.Click("btnApplyBackgroundColor");
                Assert.Equal("20", tool.Text("tbxBackgroungColorG"));

                // LINE12_BGCOLOR is not the last entry: the two resent BG_COLOR lines follow it,
                // so a further pause comes before the comparison.
                Assert.True(line.WaitLog("LINE12_BGCOLOR", 3000));
                DisplayLine.Wait(() => false, 300);
                // One entry per apply click, in click order.
                Assert.Equal(new[]
                {
                    "text display area: PD_POS_X = 400 PD_POS_Y = 0 PD_SIZE_W = 400 PD_SIZE_H = 480",
                    "line and character count: PD_LINE_COUNT = 4 PD_CHAR_COUNT = 10",
                    "colour R=10 G=20 B=30: BG_COLOR = 0A141E",
                    "colour R=10 G=20 B=30: PD_COLOR = 0A141E",
                    "colour R=10 G=20 B=30: FONT_COLOR = 0A141E",
                    "colour R=255 G=0 B=0: FONT_COLOR = FF0000",
                    "line 3 font colour R=1 G=2 B=3: LINE3_COLOR = 010203",
                    "clear line 3 font colour: LINE3_COLOR = 1000000",
                    "line 12 background colour R=10 G=20 B=30: LINE12_BGCOLOR = 0A141E",
                    "colour R=10 G=20 B=30: BG_COLOR = 0A141E",
                    "colour R=10 G=20 B=30: BG_COLOR = 0A141E",
                }, line.LogSince(1));
            }
        });

        [Fact]
        public void AdvancedSettingsReachTheDevice() => Ui.Run(() =>
        {
            using (DisplayLine line = DisplayLine.WithStandIn())
            using (ToolWindow tool = new ToolWindow())
            {
                tool.Open(line);
                tool.Tab("tabAdvancedSetting");
                // Selected indexes are sent as the item values: command mode 2 gives COMMAND_MODE
                // = 2, and baud index 1 gives COM_MODE = 1.
                tool.Get<ComboBox>("comboCommandMode").SelectedIndex = 2;
                tool.Get<ComboBox>("comboDeviceBaudRate").SelectedIndex = 1;
                tool.Click("btnApplyAdvancedGroup");
                // The code page is chosen by its text; PC858_Euro is sent as 19.
                tool.Get<ComboBox>("comboCodePage").Text = "PC858_Euro";
                tool.Get<ComboBox>("comboInternationalChar").SelectedIndex = 2;
                tool.Get<ComboBox>("comboDeviceLanguageFont").SelectedIndex = 1;
                tool.Click("btnApplyCharacterCodeGroup");
                tool.Get<RadioButton>("radioPictureRunningOn").Checked = true;
                tool.Get<ComboBox>("comboPictureScaleMode").SelectedIndex = 1;
                // The slide show speed is sent exactly as typed, here 300.
                tool.SetText("tbxPictureSlideShowSpeed", "300");
                tool.Click("btnApplyPictureDisplayGroup");
                tool.Get<RadioButton>("radioScreenSaverRunningOn").Checked = true;
                tool.Get<ComboBox>("comboScreenSaverScaleMode").SelectedIndex = 1;
                tool.SetText("tbxScreenSaverWaitTime", "60");
                tool.SetText("tbxScreenSaverSlideShowSpeed", "5");
                tool.Click("btnApplyScreenSaverGroup");

                // SCREEN_SAVER_PERIOD is the last entry expected, so waiting for it means all the
                // groups have arrived.
                Assert.True(line.WaitLog("SCREEN_SAVER_PERIOD", 3000));
                // Each group's apply sends its items in this order, one "set" entry each.
                Assert.Equal(new[]
                {
                    "set: COMMAND_MODE = 2", "set: COM_MODE = 1",
                    "set: CODE_PAGE = 19", "set: INTL_CHAR = 2", "set: CHINESEFONT = 1",
                    "set: PICTURE_RUNNING_MODE = 1", "set: PICTURE_DISPLAY_MODE = 1", "set: PICTURE_RUNNING_PERIOD = 300",
                    "set: SCREEN_SAVER_DISPLAY_MODE = 1", "set: SCREEN_SAVER_TIME = 60", "set: SCREEN_SAVER_PERIOD = 5",
                }, line.LogSince(1));
            }
        });

        [Fact]
        public void DemoCommandsReachTheDevice() => Ui.Run(() =>
        {
            using (DisplayLine line = DisplayLine.WithStandIn())
            using (ToolWindow tool = new ToolWindow())
            {
                tool.Open(line);
                tool.Tab("tabAdvancedSetting");
                // Text strings are encoded in the chosen code page. In Windows-1252, é is E9 and €
                // is 80, as the text entry below expects.
                tool.Get<ComboBox>("comboCodePage").Text = "W1252_Latin";
                tool.Click("btnApplyCharacterCodeGroup");
                tool.Tab("tabDisplayControl");
                // Each button sends one command, logged in click order.
                foreach (string button in new[] { "btnCursorOn", "btnCursorOff", "btnCursorMoveHome", "btnCursorMoveLeftMost",
                    "btnCursorMoveRightMost", "btnCursorMoveUp", "btnCursorMoveDown", "btnCursorMoveLeft", "btnCursorMoveRight",
                    "btnClearDisplayScreen", "btnClearCursorLine", "btnOverwriteMode", "btnVerticalScrollMode", "btnHorizontalScrollMode" })
                {
                    tool.Click(button);
                }
                tool.SetText("tbxTextPositionX", "5");
                tool.SetText("tbxTextPositionY", "2");
                tool.Click("btnChangeTextPosition");
                tool.SetText("tbxDisplayTextString", "Café 5€");
                tool.Click("btnSendDisplayTextString");
                tool.SetText("tbxMovingSignString", "Welcome");
                tool.Click("btnSendMovingSignString");
                tool.SetText("tbxDynamicTextFontColorR", "255");
                tool.SetText("tbxDynamicTextFontColorG", "0");
                tool.SetText("tbxDynamicTextFontColorB", "0");
                tool.Click("btnDynamicTextFontColor");
                // An empty component turns the dynamic background colour off, whereas 255, 0, 0
                // above turned the font colour on.
                tool.SetText("tbxDynamicTextBackColorR", "");
                tool.Click("btnDynamicTextBackColor");

                Assert.True(line.WaitLog("dynamic text background", 3000));
                // Skip(3) drops the code page group's three set entries (CODE_PAGE, INTL_CHAR,
                // CHINESEFONT) sent before the demo commands.
                Assert.Equal(new[]
                {
                    "cursor on", "cursor off", "cursor home", "cursor to left-most position", "cursor to right-most position",
                    "cursor up", "cursor down", "cursor left", "cursor right", "clear screen", "clear cursor line",
                    "overwrite mode", "vertical scroll mode", "horizontal scroll mode", "cursor position x=5 y=2",
                    "text: \"Café 5€\" [43 61 66 E9 20 35 80]", "moving sign: \"Welcome\" [57 65 6C 63 6F 6D 65]",
                    "dynamic text font colour on R=255 G=0 B=0", "dynamic text background colour off",
                }, line.LogSince(1).Skip(3));
            }
        });

        [Fact]
        public void SavingAProjectWithoutAFileNameAsksForOne() => Ui.Run(() =>
        {
            // A unique temporary path, deleted in the finally block.
            string project = Path.Combine(Path.GetTempPath(), "project-" + Guid.NewGuid().ToString("N") + ".xml");
            using (ToolWindow tool = new ToolWindow())
            try
            {
                tool.Get<CheckBox>("chkApplicationAutomaticMode").Checked = false;
                // A new project has no file name yet, so saving it opens the save dialog.
                tool.Call("btnCreateNewProject_Click", null, null);
                tool.SetText("tbxPictureSlideShowSpeed", "42");
                // The queued path is typed into the save dialog by the helper's timer.
                tool.Choose(project);
                tool.Call("btnSaveProjectFile_Click", null, null);
                Assert.True(tool.WaitMessage("Save Project to File Done.", 5000), string.Join("\n", tool.Messages));
                // The saved XML keeps the typed speed as an attribute.
                Assert.Contains("PICTURE_RUNNING_PERIOD=\"42\"", File.ReadAllText(project));
            }
            finally
            {
                File.Delete(project);
            }
        });

        [Fact]
        public void ExitWithThePortOpenWritesTheDeviceAndTheProjectWhichTheNextStartLoads() => Ui.Run(() =>
        {
            // Default.xml in the program folder is both the project written at exit and the one
            // the next window loads.
            string project = Path.Combine(ToolWindow.ProgramFolder, "Default.xml");
            using (DisplayLine line = DisplayLine.WithStandIn())
            try
            {
                using (ToolWindow tool = new ToolWindow())
                {
                    tool.Open(line);
                    tool.SetText("tbxBackgroungColorR", "10");
                    tool.Click("btnApplyBackgroundColor");
                    tool.SetText("tbxPictureSlideShowSpeed", "42");
                    // Exiting with the port open writes the configuration to the device and then
                    // saves the project.
                    tool.Click("btnExitApplication");
                    Assert.True(tool.WaitMessage("Write Configuration to Device is Successful.", 5000), string.Join("\n", tool.Messages));
                }
                // The written configuration is logged as indented lines; red 10 replaces the 00 in
                // the default 000080, giving 0A0080.
                Assert.Contains("    BG_COLOR = 0A0080", line.LogSince(0));
                Assert.Contains("    PICTURE_RUNNING_PERIOD = 42", line.LogSince(0));
                // The project stores the colour component in decimal.
                Assert.Contains("BG_COLOR_R=\"10\"", File.ReadAllText(project));
                // A window with no port opened shows the values loaded from Default.xml.
                using (ToolWindow tool = new ToolWindow())
                {
                    Assert.Equal("10", tool.Text("tbxBackgroungColorR"));
                    Assert.Equal("42", tool.Text("tbxPictureSlideShowSpeed"));
                }
            }
            finally
            {
                // Removed so that no later test starts from this project.
                File.Delete(project);
            }
        });
    }
}

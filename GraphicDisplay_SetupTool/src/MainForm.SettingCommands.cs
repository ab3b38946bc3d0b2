/*
 * Turns settings entered on the form into serial command frames for the display device and sends
 * them. Every BuildCommand_ method returns at once while ConnectedComPort is closed; otherwise it
 * writes a complete frame into the shared RS232SendBuffer, sets RS232SendBufferLength and calls
 * SendDeviceCommand, so each call overwrites the frame before it. The Apply handlers first run the
 * matching CheckAndUpdate method or swatch handler, which validates the controls and stores values
 * in the display-command table. They then read values back from the table or from the controls and
 * call one or more builders, spacing consecutive sends with MyDelay(50).
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Resources;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GraphicDisplay_SetupTool
{
    public partial class MainForm : Form
    {
#region build command flow
        /// <summary>
        /// Validates the three dynamic-text background boxes and sends the result straight to the
        /// device. In-range values paint the swatch and go out with the enable flag set. An empty
        /// box, unparsable text or an out-of-range value resets the swatch to SystemColors.Control
        /// and sends the disabled form with 0,0,0. btnColorSelection_Click also calls this handler
        /// with null arguments after the color dialog closes, and sender and e are never read.
        /// </summary>
        private void btnDynamicTextBackColor_Click(object sender, EventArgs e)
        {

            if (tbxDynamicTextBackColorR.Text != String.Empty && tbxDynamicTextBackColorG.Text != String.Empty && tbxDynamicTextBackColorB.Text != String.Empty)
            {
                // Int32.Parse throws on text such as "12a" or on overflow, and the catch routes
                // that case to the same disabled frame as an empty box.
                try
                {
                    int Color_R = Int32.Parse(tbxDynamicTextBackColorR.Text);
                    int Color_G = Int32.Parse(tbxDynamicTextBackColorG.Text);
                    int Color_B = Int32.Parse(tbxDynamicTextBackColorB.Text);

                    // A negative entry such as -1 parses without error but fails this check and
                    // lands in the else branch.
                    if (Color_R >= 0 && Color_R <= COLOR_DEEP_MAXIMUM
                        && Color_G >= 0 && Color_G <= COLOR_DEEP_MAXIMUM
                        && Color_B >= 0 && Color_B <= COLOR_DEEP_MAXIMUM)
                    {
                        btnDynamicTextBackColor.BackColor = Color.FromArgb(Color_R, Color_G, Color_B);
                        BuildCommand_SetDynamicTextBackColor(Color_R, Color_G, Color_B, true);
                    }
                    else
                    {
                        btnDynamicTextBackColor.BackColor = SystemColors.Control;
                        BuildCommand_SetDynamicTextBackColor(0, 0, 0, false);
                    }
                }
                catch (Exception)
                {
                    btnDynamicTextBackColor.BackColor = SystemColors.Control;
                    BuildCommand_SetDynamicTextBackColor(0, 0, 0, false);
                }
            }
            else
            {
                btnDynamicTextBackColor.BackColor = SystemColors.Control;
                BuildCommand_SetDynamicTextBackColor(0, 0, 0, false);
            }
        }


        #region moving sign
        /// <summary>
        /// Encodes the moving-sign text in the selected code page and sends it as one frame.
        /// Nothing happens while the port is closed. An empty text, no code-page selection, a null
        /// conversion result or an encoded length above DEVICE_MOVING_SIGN_MAX shows the warning
        /// box instead of sending. The limit applies to the encoded byte count, so a code page that
        /// needs several bytes per character allows fewer characters.
        /// </summary>
        private void btnSendMovingSignString_Click(object sender, EventArgs e)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            bool IsSuccessful = true;
            int codepage = 0;
            byte[] textByteArray = null;

            // SelectedIndex below 0 means no code page is chosen, so comboCodePage.Text is never
            // parsed in that case.
            if (tbxMovingSignString.Text == String.Empty || comboCodePage.SelectedIndex < 0)
            {
                IsSuccessful = false;
            }

            if (IsSuccessful)
            {
                // The combo text is parsed case-insensitively as an EnumDeviceCodePage name, and
                // GetCodePageNumber maps it to the number used for conversion.
                // BuildCommand_SetCodePage sends the enum member's own value instead.
                codepage = GetCodePageNumber((EnumDeviceCodePage)Enum.Parse(typeof(EnumDeviceCodePage), comboCodePage.Text, true));

                textByteArray = UnicodeStringConvertToCodePage(tbxMovingSignString.Text, codepage);

                // A null result from the converter is handled the same way as text that is too
                // long.
                if (textByteArray == null || textByteArray.Length > DEVICE_MOVING_SIGN_MAX)
                {
                    IsSuccessful = false;
                }
            }

            if (IsSuccessful)
            {
                //1. command title
                RS232SendBuffer[0] = 5;

                //2. set text string and length-byte
                RS232SendBufferLength = 1;
                // Frame layout: byte 0 is 5, the encoded text starts at index 1, and a 0x0D byte
                // follows it. For "ABC" encoded as three bytes, the buffer holds 5, 'A', 'B', 'C',
                // 0x0D and the length ends at 5.
                Array.Copy(textByteArray, 0, RS232SendBuffer, RS232SendBufferLength, textByteArray.Length);
                RS232SendBufferLength += textByteArray.Length;
                // The post-increment writes 0x0D at the current end and counts it, so the final
                // length is the text byte count plus two.
                RS232SendBuffer[RS232SendBufferLength++] = 0x0D;

                //3. send command to device
                SendDeviceCommand(EnumDeviceCommand.MovingSignString, null, 0);
            }
            else
            {
                String WarningMessage, WarningTitle;
                WarningMessage = "Cannot send moving sign string to device, please check code page setting or input text.\r\n";
                WarningMessage += "The limitation of character number is between 1 to 40.";
                // Only the title comes from the localized resources; the message body above is
                // fixed English text.
                WarningTitle = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                MessageBox.Show(WarningMessage, WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

        }
        #endregion

        #region Build Command , For Device Command
        #region build command , command 3rd-byte = 0x40 + sub command
        /// <summary>
        /// Builds a seven-byte frame: the four header bytes, then R, G and B as raw bytes. Callers
        /// pass values already checked against 0..COLOR_DEEP_MAXIMUM, because in the default
        /// unchecked context a (byte) cast keeps only the low 8 bits.
        /// </summary>
        private void BuildCommand_SetDefaultPDFontColor(int Color_R, int Color_G, int Color_B)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x28; //DEFINE_COMMAND_LINE2,
            RS232SendBuffer[2] = 0x53; //DEFINE_COMMAND_LINE3,
            RS232SendBuffer[3] = 0x06; //DEFINE_SET_DEFAULT_PD_FONT_COLOR,
            RS232SendBuffer[4] =(byte)Color_R;
            RS232SendBuffer[5] =(byte)Color_G;
            RS232SendBuffer[6] =(byte)Color_B;
            RS232SendBufferLength=7;

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);
        }

        /// <summary>
        /// Uses the same seven-byte layout as the font-color frame and differs only in the
        /// sub-command byte at index 3.
        /// </summary>
        private void BuildCommand_SetDefaultPDBackColor(int Color_R, int Color_G, int Color_B)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x28; //DEFINE_COMMAND_LINE2,
            RS232SendBuffer[2] = 0x53; //DEFINE_COMMAND_LINE3,
            RS232SendBuffer[3] = 0x05; //DEFINE_SET_DEFAULT_PD_BACK_COLOR,
            RS232SendBuffer[4] = (byte)Color_R;
            RS232SendBuffer[5] = (byte)Color_G;
            RS232SendBuffer[6] = (byte)Color_B;
            RS232SendBufferLength = 7;

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);
        }

        /// <summary>
        /// Seven-byte frame for the screen background color: three header bytes, the sub-command,
        /// then R, G and B.
        /// </summary>
        private void BuildCommand_SetBackgroundColor(int Color_R, int Color_G, int Color_B)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x28; //DEFINE_COMMAND_LINE2,
            RS232SendBuffer[2] = 0x53; //DEFINE_COMMAND_LINE3,
            RS232SendBuffer[3] = 0x04; //DEFINE_SET_BACKGROUND_COLOR,
            RS232SendBuffer[4] =(byte)Color_R;
            RS232SendBuffer[5] =(byte)Color_G;
            RS232SendBuffer[6] =(byte)Color_B;
            RS232SendBufferLength=7;

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);
        }

        private void BuildCommand_SetPDLineFontColor(int LineNumber, int Color_R, int Color_G, int Color_B, bool IsClearColor)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x28; //DEFINE_COMMAND_LINE2,
            RS232SendBuffer[2] = 0x53; //DEFINE_COMMAND_LINE3,
            RS232SendBuffer[3] = 0x0B; //DEFINE_SET_PD_LINE_FONT_COLOR,
            RS232SendBufferLength = 4;

            // In the clear form a 0 byte comes first, so the line number sits at index 5 rather
            // than index 4.
            if (IsClearColor)
            {
                RS232SendBuffer[RS232SendBufferLength++] = 0;
                RS232SendBuffer[RS232SendBufferLength++] =(byte)LineNumber;
            }
            else
            {
                RS232SendBuffer[RS232SendBufferLength++] =(byte)LineNumber;
                RS232SendBuffer[RS232SendBufferLength++] =(byte)Color_R;
                RS232SendBuffer[RS232SendBufferLength++] =(byte)Color_G;
                RS232SendBuffer[RS232SendBufferLength++] =(byte)Color_B;
            }

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);
        }

        /// <summary>
        /// Uses the same two frame shapes as the line font-color command, under its own sub-command
        /// byte.
        /// </summary>
        private void BuildCommand_SetPDLineBackgroundColor(int LineNumber, int Color_R, int Color_G, int Color_B, bool IsClearColor)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x28; //DEFINE_COMMAND_LINE2,
            RS232SendBuffer[2] = 0x53; //DEFINE_COMMAND_LINE3,
            RS232SendBuffer[3] = 0x11; //DEFINE_SET_PD_LINE_BACK_COLOR,
            RS232SendBufferLength = 4;

            if (IsClearColor)
            {
                RS232SendBuffer[RS232SendBufferLength++] = 0;
                RS232SendBuffer[RS232SendBufferLength++] =(byte)LineNumber;
            }
            else
            {
                RS232SendBuffer[RS232SendBufferLength++] =(byte)LineNumber;
                RS232SendBuffer[RS232SendBufferLength++] =(byte)Color_R;
                RS232SendBuffer[RS232SendBufferLength++] =(byte)Color_G;
                RS232SendBuffer[RS232SendBufferLength++] =(byte)Color_B;
            }

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);
        }

        /// <summary>
        /// Dynamic-text frames use a shorter header than the other commands: 0x1F, the command
        /// byte, an enable flag of 1 or 0, then R, G and B, six bytes in all. The color bytes are
        /// sent even when the flag is 0; btnDynamicTextBackColor_Click passes 0,0,0 in that case.
        /// </summary>
        private void BuildCommand_SetDynamicTextBackColor(int Color_R, int Color_G, int Color_B, bool IsEnable)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x61; //DEFINE_COMMAND_DT_BACK
            if (IsEnable)
                RS232SendBuffer[2] = 0x01;
            else
                RS232SendBuffer[2] = 0x00;
            RS232SendBuffer[3] = (byte)Color_R;
            RS232SendBuffer[4] = (byte)Color_G;
            RS232SendBuffer[5] = (byte)Color_B;
            RS232SendBufferLength = 6;

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);
        }

        /// <summary>
        /// Uses the same six-byte layout as the dynamic-text background frame, with its own command
        /// byte at index 1.
        /// </summary>
        private void BuildCommand_SetDynamicTextFontColor(int Color_R, int Color_G, int Color_B, bool IsEnable)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x62; //DEFINE_COMMAND_DT_FONT
            if (IsEnable)
                RS232SendBuffer[2] = 0x01;
            else
                RS232SendBuffer[2] = 0x00;
            RS232SendBuffer[3] = (byte)Color_R;
            RS232SendBuffer[4] = (byte)Color_G;
            RS232SendBuffer[5] = (byte)Color_B;
            RS232SendBufferLength = 6;

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);
        }

        /// <summary>
        /// Five-byte frame with one parameter byte. btnApplyCharacterCodeGroup_Click passes the
        /// numeric value of the EnumDeviceCodePage member, not a combo index.
        /// </summary>
        private void BuildCommand_SetCodePage(int CodePage)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x28; //DEFINE_COMMAND_LINE2,
            RS232SendBuffer[2] = 0x53; //DEFINE_COMMAND_LINE3,
            RS232SendBuffer[3] = 0x08; //DEFINE_SET_CODEPAGE,
            RS232SendBuffer[4] =(byte)CodePage;
            RS232SendBufferLength=5;

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);
        }

        /// <summary>
        /// The caller passes comboInternationalChar.SelectedIndex, so the order of that combo's
        /// items decides the byte that is sent.
        /// </summary>
        private void BuildCommand_SetInternationalCharacter(int CharacterCode)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x28; //DEFINE_COMMAND_LINE2,
            RS232SendBuffer[2] = 0x53; //DEFINE_COMMAND_LINE3,
            RS232SendBuffer[3] = 0x09; //DEFINE_SET_CHARACTER_CODE,
            RS232SendBuffer[4] =(byte)CharacterCode;
            RS232SendBufferLength=5;

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);
        }

        /// <summary>
        /// Sends comboDeviceLanguageFont.SelectedIndex as the parameter, so reordering that combo's
        /// items changes what the device receives.
        /// </summary>
        private void BuildCommand_SetDeviceLanguageFont(int LanguageFont)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x28; //DEFINE_COMMAND_LINE2,
            RS232SendBuffer[2] = 0x53; //DEFINE_COMMAND_LINE3,
            RS232SendBuffer[3] = 0x15; //DEFINE_SET_DEVICE_LANGUAGE_FONT,
            RS232SendBuffer[4] =(byte)LanguageFont;
            RS232SendBufferLength=5;

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);
        }

        /// <summary>
        /// The command-mode value is the combo index from btnApplyAdvancedGroup_Click, cast to one
        /// byte.
        /// </summary>
        private void BuildCommand_SetCommandMode(int CommandMode)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x28; //DEFINE_COMMAND_LINE2,
            RS232SendBuffer[2] = 0x53; //DEFINE_COMMAND_LINE3,
            RS232SendBuffer[3] = 0x02; //DEFINE_SET_COMMAND_MODE,
            RS232SendBuffer[4] =(byte)CommandMode;
            RS232SendBufferLength=5;

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);

        }

        /// <summary>
        /// Called right after the command-mode frame, once MyDelay(50) has run; the parameter is
        /// the baud-rate combo index.
        /// </summary>
        private void BuildCommand_SetSerialPortMode(int SerialPortMode)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x28; //DEFINE_COMMAND_LINE2,
            RS232SendBuffer[2] = 0x53; //DEFINE_COMMAND_LINE3,
            RS232SendBuffer[3] = 0x03; //DEFINE_SET_RS232_MODE,
            RS232SendBuffer[4] =(byte)SerialPortMode;
            RS232SendBufferLength=5;

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);

        }

        /// <summary>
        /// The one-byte parameter comes from comboPictureScaleMode.SelectedIndex.
        /// </summary>
        private void BuildCommand_SetPictureDisplayMode(int PictureDisplayMode)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x28; //DEFINE_COMMAND_LINE2,
            RS232SendBuffer[2] = 0x53; //DEFINE_COMMAND_LINE3,
            RS232SendBuffer[3] = 0x0D; //DEFINE_SET_PICTURE_RUNNING_MODE,
            RS232SendBuffer[4] =(byte)PictureDisplayMode;
            RS232SendBufferLength=5;

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);

        }

        /// <summary>
        /// The one-byte parameter comes from comboScreenSaverScaleMode.SelectedIndex.
        /// </summary>
        private void BuildCommand_SetScreenSaverDisplayMode(int ScreenSaverDisplayMode)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x28; //DEFINE_COMMAND_LINE2,
            RS232SendBuffer[2] = 0x53; //DEFINE_COMMAND_LINE3,
            RS232SendBuffer[3] = 0x14; //DEFINE_SET_SCREEN_SAVER_DISPLAY_MODE,
            RS232SendBuffer[4] =(byte)ScreenSaverDisplayMode;
            RS232SendBufferLength=5;

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);
        }

        /// <summary>
        /// The parameter is 1 when radioPictureRunningOn is checked and 0 otherwise.
        /// </summary>
        private void BuildCommand_SetPictureRunningSwitch(int RunningSwitch)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x28; //DEFINE_COMMAND_LINE2,
            RS232SendBuffer[2] = 0x53; //DEFINE_COMMAND_LINE3,
            RS232SendBuffer[3] = 0x0E; //DEFINE_SET_PICTURE_RUNNING_SWITCH,
            RS232SendBuffer[4] =(byte)RunningSwitch;
            RS232SendBufferLength=5;

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);
        }

        /// <summary>
        /// Splits the interval into two bytes: the remainder after dividing by
        /// COLOR_DEEP_UNAVAILABLE goes to index 4 and the quotient to index 5, giving a six-byte
        /// frame. Only values whose quotient fits in one byte survive intact; a larger quotient
        /// loses its upper bits in the cast.
        /// </summary>
        private void BuildCommand_SetPictureRunningInterval(int RunningInterval)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x28; //DEFINE_COMMAND_LINE2,
            RS232SendBuffer[2] = 0x53; //DEFINE_COMMAND_LINE3,
            RS232SendBuffer[3] = 0x0F; //DEFINE_SET_PICTURE_RUNNING_INTERVAL,
            RS232SendBuffer[4] =(byte)(RunningInterval % COLOR_DEEP_UNAVAILABLE);
            RS232SendBuffer[5] =(byte)(RunningInterval / COLOR_DEEP_UNAVAILABLE);
            RS232SendBufferLength=6;

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);

        }

        /// <summary>
        /// Uses the same remainder-then-quotient split as the picture interval. The value is parsed
        /// from tbxScreenSaverWaitTime, whose text becomes "0" when the screen-saver radio is
        /// switched off.
        /// </summary>
        private void BuildCommand_SetScreenSaverStartInterval(int StartInterval)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x28; //DEFINE_COMMAND_LINE2,
            RS232SendBuffer[2] = 0x53; //DEFINE_COMMAND_LINE3,
            RS232SendBuffer[3] = 0x0C; //DEFINE_SET_SCREEN_SAVER_INTERVAL,
            RS232SendBuffer[4] =(byte)(StartInterval % COLOR_DEEP_UNAVAILABLE);
            RS232SendBuffer[5] =(byte)(StartInterval / COLOR_DEEP_UNAVAILABLE);
            RS232SendBufferLength=6;

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);

        }

        /// <summary>
        /// Encodes the screen-saver slide speed as a remainder-then-quotient byte pair.
        /// </summary>
        private void BuildCommand_SetScreenSaverRunningInterval(int RunningInterval)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x28; //DEFINE_COMMAND_LINE2,
            RS232SendBuffer[2] = 0x53; //DEFINE_COMMAND_LINE3,
            RS232SendBuffer[3] = 0x13; //DEFINE_SET_SCREEN_SAVER_RUN_INTERVAL,
            RS232SendBuffer[4] =(byte)(RunningInterval % COLOR_DEEP_UNAVAILABLE);
            RS232SendBuffer[5] =(byte)(RunningInterval / COLOR_DEEP_UNAVAILABLE);
            RS232SendBufferLength=6;

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);

        }

        /// <summary>
        /// Encodes X, Y, width and height in that order, each as a remainder/quotient pair by
        /// COLOR_DEEP_UNAVAILABLE, for a twelve-byte frame. Callers must pass position before size,
        /// even though btnApplyPDSetting_Click reads the size items first.
        /// </summary>
        private void BuildCommand_SetTextDisplayRange(int PositionX, int PositionY, int Width, int Height)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x28; //DEFINE_COMMAND_LINE2,
            RS232SendBuffer[2] = 0x53; //DEFINE_COMMAND_LINE3,
            RS232SendBuffer[3] = 0x0A; //DEFINE_SET_TEXT_DISPLAY_RANGE,
            RS232SendBuffer[4] =(byte)(PositionX % COLOR_DEEP_UNAVAILABLE);
            RS232SendBuffer[5] =(byte)(PositionX / COLOR_DEEP_UNAVAILABLE);
            RS232SendBuffer[6] =(byte)(PositionY % COLOR_DEEP_UNAVAILABLE);
            RS232SendBuffer[7] =(byte)(PositionY / COLOR_DEEP_UNAVAILABLE);
            RS232SendBuffer[8] =(byte)(Width % COLOR_DEEP_UNAVAILABLE);
            RS232SendBuffer[9] =(byte)(Width / COLOR_DEEP_UNAVAILABLE);
            RS232SendBuffer[10] =(byte)(Height % COLOR_DEEP_UNAVAILABLE);
            RS232SendBuffer[11] =(byte)(Height / COLOR_DEEP_UNAVAILABLE);
            RS232SendBufferLength=12;

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);

        }

        /// <summary>
        /// Both counts are single bytes, taken straight from numericLineCount and numericCharCount
        /// rather than from the display-command table.
        /// </summary>
        private void BuildCommand_SetLineAndCharacterCounts(int LineCount, int CharacterCount)
        {

            if (!ConnectedComPort.IsOpen)
                return;

            RS232SendBuffer[0] = 0x1F; //DEFINE_COMM_CMD, 
            RS232SendBuffer[1] = 0x28; //DEFINE_COMMAND_LINE2,
            RS232SendBuffer[2] = 0x53; //DEFINE_COMMAND_LINE3,
            RS232SendBuffer[3] = 0x01; //DEFINE_SET_LINE_AND_CHAR_COUNT,
            RS232SendBuffer[4] =(byte)LineCount;
            RS232SendBuffer[5] =(byte)CharacterCount;
            RS232SendBufferLength=6;

            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);
        }
        #endregion
        #endregion

        /// <summary>
        /// Validates and stores the PD area boxes through CheckAndUpdatePDAreaParamsPanel, which
        /// shows its own warning on bad input. It then reads the stored W, H, X and Y back from the
        /// table and sends the range frame, followed by the line and character counts. Nothing is
        /// sent if the port is closed or validation fails.
        /// </summary>
        private void btnApplyPDSetting_Click(object sender, EventArgs e)
        {
            if (!ConnectedComPort.IsOpen)
                return;

            if (!CheckAndUpdatePDAreaParamsPanel())
                return;

            int index = 0, Value_X = 0, Value_Y = 0, Value_W = 0, Value_H = 0;

            FindDisplayCommandItem(EnumDisplayCommand.PD_SIZE_W, ref index, ref Value_W);
            FindDisplayCommandItem(EnumDisplayCommand.PD_SIZE_H, ref index, ref Value_H);
            FindDisplayCommandItem(EnumDisplayCommand.PD_POS_X, ref index, ref Value_X);
            FindDisplayCommandItem(EnumDisplayCommand.PD_POS_Y, ref index, ref Value_Y);

            BuildCommand_SetTextDisplayRange(Value_X, Value_Y, Value_W, Value_H);

            //wait some time
            MyDelay(50);

            // The counts go out as a separate frame after the pause. Both frames share
            // RS232SendBuffer, and the range frame has already been handed to SendDeviceCommand
            // before this call overwrites it.
            BuildCommand_SetLineAndCharacterCounts((int)numericLineCount.Value, (int)numericCharCount.Value);
        }

        /// <summary>
        /// Commits the line font-color boxes for the line in numericCurrentLineFontNumber, then
        /// reads the three stored components back. If the line's enum slots are found and all three
        /// values lie in 0..COLOR_DEEP_MAXIMUM, the set form is sent. Otherwise IsMissValue stays
        /// true and the clear form goes out for that line. A component that is not found keeps its
        /// start value of -1 and so forces the clear form.
        /// </summary>
        private void btnApplyPDLineFontColor_Click(object sender, EventArgs e)
        {
            if (!ConnectedComPort.IsOpen)
                return;

            int Value_R = -1, Value_G = -1, Value_B = -1;

            EnumDisplayCommand Type_R;
            EnumDisplayCommand Type_G;
            EnumDisplayCommand Type_B;

            bool IsMissValue = true;

            // Running the swatch handler first makes the stored values match the text boxes, or
            // replaces them with COLOR_DEEP_UNAVAILABLE when the boxes are invalid.
            btnPDLineFontColor_Click(null, null);
            if (SearchLineFontColorEnums((int)numericCurrentLineFontNumber.Value, out Type_R, out Type_G, out Type_B))
            {
                int TempIndex = 0, TempValue = 0;
                // TempIndex and TempValue are reused across the three lookups; each Value_ is
                // assigned only when its own lookup succeeds.
                if (FindDisplayCommandItem(Type_R, ref TempIndex, ref TempValue))
                    Value_R = TempValue;                
                if (FindDisplayCommandItem(Type_G, ref TempIndex, ref TempValue))
                    Value_G = TempValue;                
                if (FindDisplayCommandItem(Type_B, ref TempIndex, ref TempValue))
                    Value_B = TempValue;

                if (Value_R >= 0 && Value_R <= COLOR_DEEP_MAXIMUM && Value_G >= 0 && Value_G <= COLOR_DEEP_MAXIMUM && Value_B >= 0 && Value_B <= COLOR_DEEP_MAXIMUM)
                {
                    IsMissValue = false;
                }
            }

            BuildCommand_SetPDLineFontColor((int)numericCurrentLineFontNumber.Value, Value_R, Value_G, Value_B, IsMissValue);
        }

        /// <summary>
        /// Follows the same flow as the line font-color apply, using the line-background swatch
        /// handler, enum search and frame.
        /// </summary>
        private void btnApplyPDLineBackgroundColor_Click(object sender, EventArgs e)
        {
            if (!ConnectedComPort.IsOpen)
                return;

            int Value_R = -1, Value_G = -1, Value_B = -1;

            EnumDisplayCommand Type_R;
            EnumDisplayCommand Type_G;
            EnumDisplayCommand Type_B;

            bool IsMissValue = true;

            btnPDLineBackgroundColor_Click(null, null);
            if (SearchLineBackgroundColorEnums((int)numericCurrentLineBackgroundNumber.Value, out Type_R, out Type_G, out Type_B))
            {
                int TempIndex = 0, TempValue = 0;
                if (FindDisplayCommandItem(Type_R, ref TempIndex, ref TempValue))
                    Value_R = TempValue;                
                if (FindDisplayCommandItem(Type_G, ref TempIndex, ref TempValue))
                    Value_G = TempValue;                
                if (FindDisplayCommandItem(Type_B, ref TempIndex, ref TempValue))
                    Value_B = TempValue;

                if (Value_R >= 0 && Value_R <= COLOR_DEEP_MAXIMUM && Value_G >= 0 && Value_G <= COLOR_DEEP_MAXIMUM && Value_B >= 0 && Value_B <= COLOR_DEEP_MAXIMUM)
                {
                    IsMissValue = false;
                }
            }
            
            BuildCommand_SetPDLineBackgroundColor((int)numericCurrentLineBackgroundNumber.Value, Value_R, Value_G, Value_B, IsMissValue);
        }

        /// <summary>
        /// Commits the background boxes through btnBackgroundColor_Click, reads BG_COLOR_R/G/B
        /// back, and sends the background frame only when all three are in range. Unlike the
        /// per-line handlers there is no clear form: an invalid or missing value simply means
        /// nothing is sent.
        /// </summary>
        private void btnApplyBackgroundColor_Click(object sender, EventArgs e)
        {
            if (!ConnectedComPort.IsOpen)
                return;

            int index = 0, TempValue=0, Value_R = -1, Value_G = -1, Value_B = -1;

            btnBackgroundColor_Click(null, null);
            if (FindDisplayCommandItem(EnumDisplayCommand.BG_COLOR_R, ref index, ref TempValue))
                Value_R = TempValue;           
            if (FindDisplayCommandItem(EnumDisplayCommand.BG_COLOR_G, ref index, ref TempValue))
                Value_G = TempValue;            
            if (FindDisplayCommandItem(EnumDisplayCommand.BG_COLOR_B, ref index, ref TempValue))
                Value_B = TempValue;

            if (Value_R >= 0 && Value_R <= COLOR_DEEP_MAXIMUM
                && Value_G >= 0 && Value_G <= COLOR_DEEP_MAXIMUM
                && Value_B >= 0 && Value_B <= COLOR_DEEP_MAXIMUM)
            {
                BuildCommand_SetBackgroundColor(Value_R, Value_G, Value_B);
            }

        }

        /// <summary>
        /// Same pattern for the default PD font color: commit through btnPDFontColor_Click, read
        /// FONT_COLOR_R/G/B, and send only if every component is within 0..COLOR_DEEP_MAXIMUM.
        /// </summary>
        private void btnApplyPDFontColor_Click(object sender, EventArgs e)
        {
            if (!ConnectedComPort.IsOpen)
                return;

            int index = 0, TempValue=0, Value_R = -1, Value_G = -1, Value_B = -1;

            btnPDFontColor_Click(null, null);
            if (FindDisplayCommandItem(EnumDisplayCommand.FONT_COLOR_R, ref index, ref TempValue))
                Value_R = TempValue;           
            if (FindDisplayCommandItem(EnumDisplayCommand.FONT_COLOR_G, ref index, ref TempValue))
                Value_G = TempValue;            
            if (FindDisplayCommandItem(EnumDisplayCommand.FONT_COLOR_B, ref index, ref TempValue))
                Value_B = TempValue;

            if (Value_R >= 0 && Value_R <= COLOR_DEEP_MAXIMUM
                && Value_G >= 0 && Value_G <= COLOR_DEEP_MAXIMUM
                && Value_B >= 0 && Value_B <= COLOR_DEEP_MAXIMUM)
            {
                BuildCommand_SetDefaultPDFontColor(Value_R, Value_G, Value_B);
            }
        }

        /// <summary>
        /// Same pattern for the PD area color, whose values go out through
        /// BuildCommand_SetDefaultPDBackColor.
        /// </summary>
        private void btnApplyPDAreaColor_Click(object sender, EventArgs e)
        {
            if (!ConnectedComPort.IsOpen)
                return;

            int index = 0, TempValue=0, Value_R = -1, Value_G = -1, Value_B = -1;

            btnPDAreaColor_Click(null, null);
            if (FindDisplayCommandItem(EnumDisplayCommand.PD_COLOR_R, ref index, ref TempValue))
                Value_R = TempValue;          
            if (FindDisplayCommandItem(EnumDisplayCommand.PD_COLOR_G, ref index, ref TempValue))
                Value_G = TempValue;           
            if (FindDisplayCommandItem(EnumDisplayCommand.PD_COLOR_B, ref index, ref TempValue))
                Value_B = TempValue;

            if (Value_R >= 0 && Value_R <= COLOR_DEEP_MAXIMUM
                && Value_G >= 0 && Value_G <= COLOR_DEEP_MAXIMUM
                && Value_B >= 0 && Value_B <= COLOR_DEEP_MAXIMUM)
            {
                BuildCommand_SetDefaultPDBackColor(Value_R, Value_G, Value_B);
            }
        }

        /// <summary>
        /// Stores both combo indexes through CheckAndUpdateAdvancedGroupPanel, which returns false
        /// without a message when either combo has no selection. It then sends command mode and
        /// serial-port mode as two frames separated by MyDelay(50).
        /// </summary>
        private void btnApplyAdvancedGroup_Click(object sender, EventArgs e)
        {
            if (!ConnectedComPort.IsOpen)
                return;

            if (!CheckAndUpdateAdvancedGroupPanel())
                return;

            BuildCommand_SetCommandMode(comboCommandMode.SelectedIndex);

            //wait some time
            MyDelay(50);

            BuildCommand_SetSerialPortMode(comboDeviceBaudRate.SelectedIndex);
        }

        /// <summary>
        /// Sends the running switch, display mode and running interval in that order, pausing
        /// between frames. The Int32.Parse at the end sees text that
        /// CheckAndUpdatePictureDisplayGroupPanel has just parsed, because that check returns false
        /// on any parse exception.
        /// </summary>
        private void btnApplyPictureDisplayGroup_Click(object sender, EventArgs e)
        {
            if (!ConnectedComPort.IsOpen)
                return;

            if (!CheckAndUpdatePictureDisplayGroupPanel())
                return;

            int RunningSwitch = 0;
            if (radioPictureRunningOn.Checked)
                RunningSwitch = 1;
            BuildCommand_SetPictureRunningSwitch(RunningSwitch);

            //wait some time
            MyDelay(50);
            BuildCommand_SetPictureDisplayMode(comboPictureScaleMode.SelectedIndex);

            //wait some time
            MyDelay(50);

            BuildCommand_SetPictureRunningInterval(Int32.Parse(tbxPictureSlideShowSpeed.Text));
        }

        /// <summary>
        /// Sends display mode, start interval and running interval with pauses between them. Both
        /// text boxes were already parsed inside CheckAndUpdateScreenSaverGroupPanel, so the
        /// Int32.Parse calls here get text known to parse.
        /// </summary>
        private void btnApplyScreenSaverGroup_Click(object sender, EventArgs e)
        {
            if (!ConnectedComPort.IsOpen)
                return;

            if (!CheckAndUpdateScreenSaverGroupPanel())
                return;

            BuildCommand_SetScreenSaverDisplayMode(comboScreenSaverScaleMode.SelectedIndex);

            //wait some time
            MyDelay(50);

            BuildCommand_SetScreenSaverStartInterval(Int32.Parse(tbxScreenSaverWaitTime.Text));

            //wait some time
            MyDelay(50);

            BuildCommand_SetScreenSaverRunningInterval(Int32.Parse(tbxScreenSaverSlideShowSpeed.Text));
        }

        /// <summary>
        /// Sends code page, international character and language font in that order. The Enum.Parse
        /// here runs after the Enum.IsDefined test in CheckAndUpdateCharacterCodeGroupPanel, so the
        /// combo text is an exact member name by then.
        /// </summary>
        private void btnApplyCharacterCodeGroup_Click(object sender, EventArgs e)
        {
            if (!ConnectedComPort.IsOpen)
                return;

            if (!CheckAndUpdateCharacterCodeGroupPanel())
                return;

            BuildCommand_SetCodePage((int)(EnumDeviceCodePage)Enum.Parse(typeof(EnumDeviceCodePage), comboCodePage.Text, true));

            //wait some time
            MyDelay(50);

            BuildCommand_SetInternationalCharacter(comboInternationalChar.SelectedIndex);

            //wait some time
            MyDelay(50);

            BuildCommand_SetDeviceLanguageFont(comboDeviceLanguageFont.SelectedIndex);
        }

        /// <summary>
        /// Makes the speed box and scale combo usable only while the slide show is on; nothing
        /// already stored or sent changes.
        /// </summary>
        private void radioPictureSlideShowSwitch_CheckedChanged(object sender, EventArgs e)
        {
            tbxPictureSlideShowSpeed.Enabled = radioPictureRunningOn.Checked;
            comboPictureScaleMode.Enabled = radioPictureRunningOn.Checked;
        }

        /// <summary>
        /// Enables the three screen-saver controls only while the on radio is checked.
        /// </summary>
        private void radioScreenSaverRunningSwitch_CheckedChanged(object sender, EventArgs e)
        {
            comboScreenSaverScaleMode.Enabled = radioScreenSaverRunningOn.Checked;
            tbxScreenSaverWaitTime.Enabled = radioScreenSaverRunningOn.Checked;
            tbxScreenSaverSlideShowSpeed.Enabled = radioScreenSaverRunningOn.Checked;

            // Writing "0" keeps the wait-time box non-empty and parseable while it is disabled.
            // CheckAndUpdateScreenSaverGroupPanel therefore still passes, and the next apply sends
            // a start interval of 0.
            if (!radioScreenSaverRunningOn.Checked)
            {
                tbxScreenSaverWaitTime.Text = "0";
            }
        }
#endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on the explicit disposing path, while
            // the base Form dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Drives the device-configuration workflow of the main form: writing every setting to the device
 * over the open serial port, loading and saving XML project files, creating new projects and
 * restoring defaults. All of these paths share DisplayCommandArray, a fixed-size table of
 * DISPLAYCOMMAND slots, each holding a command ID, an integer value, a string value and the text
 * line that represents it. The write handler packs the table into RS232SendBuffer behind a
 * six-byte header and hands it to SendDeviceCommand. The result arrives later in
 * WriteDeviceConfigurationCallBack, which may save the project automatically. The parsing helpers
 * rebuild the table from "NAME = value" text, expanding packed hex colours into three separate R,
 * G and B slots.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Configuration;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;

using Microsoft.Win32;

using System.IO.Ports;
using MessagingToolkit.Barcode;

namespace GraphicDisplay_SetupTool
{
    public partial class MainForm : Form
    {
        #region Form Button Event Function

        /// <summary>
        /// Sends the whole configuration to the device as one framed packet. It does nothing when
        /// the port is closed or when validation of the non-colour settings fails. The editor is
        /// disabled while the transfer runs, and WriteDeviceConfigurationCallBack re-enables it
        /// when the transfer ends.
        /// </summary>
        private void btnWriteDeviceConfiguration_Click(object sender, EventArgs e)
        {
            /* Check COM Port is available or not */
            if (false == ConnectedComPort.IsOpen)
            {
                return;
            }
            if (false == CheckAndUpdateConfigurationExceptColorItems())
            {
                return;
            }

            // Only manual mode asks for confirmation. Automatic mode writes straight away, and
            // answering No leaves the buffer and the editor untouched.
            if (false == chkApplicationAutomaticMode.Checked)
            {
                string ShowMessage = "To perform this command, all configuration will be always saved in device flash.\r\n";
                    ShowMessage += "Are you sure want to write configuration to device?";
                string CaptionTitle = ApplicationLanguageResources.GetString("MessageString_Information", ApplicationLanguageCulture);
                if (DialogResult.No == MessageBox.Show(ShowMessage, CaptionTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    return;
                }
            }
            // Starts the length at 6 to reserve the header bytes 0 to 5, which are filled in after
            // the payload is appended. Each AddCommandItemToSaveBuffer call receives the buffer
            // and the length by reference, so the final length is the header plus everything
            // appended. The order of these calls is the order in which the items appear in the
            // packet.
            RS232SendBufferLength = 6;
            AddCommandItemToSaveBuffer(EnumDisplayCommand.COMMAND_MODE, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumDisplayCommand.COM_MODE, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumDisplayCommand.CODE_PAGE, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumDisplayCommand.INTL_CHAR, ref RS232SendBuffer, ref RS232SendBufferLength);
            // Colour settings are passed as EnumMixedColorCommand values, one per colour.
            // Everything else is passed as an EnumDisplayCommand. This differs from the in-memory
            // table, which keeps each colour as three separate R, G and B slots.
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.BG_COLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumDisplayCommand.PD_SIZE_W, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumDisplayCommand.PD_SIZE_H, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumDisplayCommand.PD_POS_X, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumDisplayCommand.PD_POS_Y, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.PD_COLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumDisplayCommand.PD_LINE_COUNT, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumDisplayCommand.PD_CHAR_COUNT, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumDisplayCommand.FONT_SIZE, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.FONT_COLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE1_COLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE2_COLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE3_COLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE4_COLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE5_COLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE6_COLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE7_COLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE8_COLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE9_COLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE10_COLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE11_COLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE12_COLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE1_BGCOLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE2_BGCOLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE3_BGCOLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE4_BGCOLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE5_BGCOLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE6_BGCOLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE7_BGCOLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE8_BGCOLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE9_BGCOLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE10_BGCOLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE11_BGCOLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumMixedColorCommand.LINE12_BGCOLOR, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumDisplayCommand.DEFAULT_PICTURE_FILE, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumDisplayCommand.PICTURE_DISPLAY_MODE, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumDisplayCommand.PICTURE_RUNNING_MODE, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumDisplayCommand.PICTURE_RUNNING_PERIOD, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumDisplayCommand.SCREEN_SAVER_MODE, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumDisplayCommand.SCREEN_SAVER_TIME, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumDisplayCommand.SCREEN_SAVER_PERIOD, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumDisplayCommand.SCREEN_SAVER_DISPLAY_MODE, ref RS232SendBuffer, ref RS232SendBufferLength);
            AddCommandItemToSaveBuffer(EnumDisplayCommand.CHINESEFONT, ref RS232SendBuffer, ref RS232SendBufferLength);

            // Locks the editor before the send so the user cannot change settings while the packet
            // is in flight. Only the callback unlocks it again.
            SetEditorAvailableCondition(false);

            // Header bytes 0 to 3 are a fixed command prefix. Bytes 4 and 5 hold the payload size,
            // which is the total length minus the six header bytes, split into a remainder and a
            // quotient of COLOR_DEEP_UNAVAILABLE. The receiver can rebuild the size as byte4 +
            // byte5 * COLOR_DEEP_UNAVAILABLE.
            RS232SendBuffer[0] = 0x1F;
            RS232SendBuffer[1] = 0x28;
            RS232SendBuffer[2] = (byte)'S';
            RS232SendBuffer[3] = (byte)'A';
            RS232SendBuffer[4] = (byte)((RS232SendBufferLength - 6) % COLOR_DEEP_UNAVAILABLE);
            RS232SendBuffer[5] = (byte)((RS232SendBufferLength - 6) / COLOR_DEEP_UNAVAILABLE);

            // Registers WriteDeviceConfigurationCallBack as the completion handler for
            // SetAllDisplayCommandItems and passes 5000 as the last argument.
            SendDeviceCommand(EnumDeviceCommand.SetAllDisplayCommandItems, new TransferDoneEventHandler(WriteDeviceConfigurationCallBack), 5000);
        }
        /// <summary>
        /// Runs when the SetAllDisplayCommandItems transfer ends. It reads the outcome that the
        /// transfer code stored in DeviceCommandResultArray under that command's index. It reports
        /// success or failure to the user, and in automatic mode it also saves the project file
        /// after a successful write.
        /// </summary>
        private void WriteDeviceConfigurationCallBack()
        {
            // Clears the stored callback first, so this handler is detached before any dialog is
            // shown.
            TransferFunctionCallBack = null;

            string ShowMessage = "Write Configuration to Device is ";
            EnumTransferDoneResult Result = DeviceCommandResultArray[(int)EnumDeviceCommand.SetAllDisplayCommandItems];
            string CaptionTitle;
            if (EnumTransferDoneResult.Completed == Result)
            {
                // In automatic mode a successful write also persists the project. If no file name
                // exists yet, the default file under the startup folder is chosen first. The save
                // is then called with a null sender, so btnSaveProjectFile_Click finds a name
                // already set, shows no save dialog and suppresses its own "Save Project to File
                // Done." box. Only the success message below appears.
                if (true == chkApplicationAutomaticMode.Checked)
                {
                    if (DisplayProjectFileName == string.Empty)
                    {
                        SelectDefaultProjectFileName();
                    }
                    btnSaveProjectFile_Click(null, null);
                }

                ShowMessage += "Successful.";
                CaptionTitle = ApplicationLanguageResources.GetString("MessageString_Information", ApplicationLanguageCulture);
                MessageBox.Show(ShowMessage, CaptionTitle, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // The failure text includes the enum name of the result, so the user sees which
                // EnumTransferDoneResult ended the transfer.
                ShowMessage += string.Format("Failed!! ({0})", Result);
                CaptionTitle = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                MessageBox.Show(ShowMessage, CaptionTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            // The editor is re-enabled only if the form itself is still enabled.
            if (true == this.Enabled)
            {
                SetEditorAvailableCondition(true);
            }
        }
        /// <summary>
        /// Loads a project from an XML file. A user click shows an open dialog preset to the
        /// default project file in the startup folder. A programmatic call with a null sender in
        /// automatic mode skips the dialog and loads that preset default path directly.
        /// </summary>
        private void btnLoadProjectFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog.Filter = "XML File (*.xml)|*.xml";
            OpenFileDialog.FileName = Application.StartupPath + "\\" + ApplicationDefaultProjectFileName;
            OpenFileDialog.Multiselect = false;
            if (((true == chkApplicationAutomaticMode.Checked) && (null == sender))
             || (DialogResult.OK == OpenFileDialog.ShowDialog()))
            {
                // A cancelled dialog never reaches this point. An empty name, for example one
                // cleared in the dialog, is ignored without resetting anything.
                if (OpenFileDialog.FileName != string.Empty)
                {
                    // InitializeApplication runs before the new file name is stored and loaded.
                    // The controls are refreshed only when LoadDisplayProjectFromXmlFormat reports
                    // success.
                    InitializeApplication();
                    DisplayProjectFileName = OpenFileDialog.FileName;
                    if (true == LoadDisplayProjectFromXmlFormat())
                    {
                        RefreshGraphicSettingControls();
                    }
                }
            }
        }
        /// <summary>
        /// Saves the current configuration as an XML project. When a file name is already known it
        /// is reused without any dialog. Otherwise the user picks one, and cancelling that dialog
        /// leaves the name empty so nothing is written.
        /// </summary>
        private void btnSaveProjectFile_Click(object sender, EventArgs e)
        {
            /* Check all configuration setting is ok ? */
            if (false == CheckAndUpdateConfigurationExceptColorItems())
            {
                return;
            }

            /* Check Overwrite Prompt information */
            bool IsSameDisplayProjectFileName = false;
            // IsSameDisplayProjectFileName records whether a name existed before this call. Later
            // it decides whether the confirmation box is shown.
            if (DisplayProjectFileName != string.Empty)
            {
                IsSameDisplayProjectFileName = true;
            }
            SaveFileDialog.OverwritePrompt = true;
            if (true == IsSameDisplayProjectFileName)
            {
                SaveFileDialog.OverwritePrompt = false;
            }
            if (DisplayProjectFileName == string.Empty && DialogResult.OK == SaveFileDialog.ShowDialog())
            {
                DisplayProjectFileName = SaveFileDialog.FileName;
            }

            if (DisplayProjectFileName != string.Empty)
            {
                /* Save Display Project with Xml Format */
                SaveDisplayProjectAsXmlFormat();

                // The confirmation box is skipped in one case only: the file name already existed,
                // automatic mode is on, and the caller passed a null sender. That is exactly how
                // WriteDeviceConfigurationCallBack calls this method. Every user click, and every
                // save that had to ask for a new name, shows the box.
                if (false == IsSameDisplayProjectFileName || (false == chkApplicationAutomaticMode.Checked) || (sender != null))
                {
                    string CaptionTitle = ApplicationLanguageResources.GetString("MessageString_Information", ApplicationLanguageCulture);
                    MessageBox.Show("Save Project to File Done.", CaptionTitle, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
            }
        }
        /// <summary>
        /// Points the project at the default file in the application's startup folder. Later
        /// automatic saves therefore write there without asking for a name.
        /// </summary>
        private void SelectDefaultProjectFileName()
        {
            DisplayProjectFileName = Application.StartupPath + "\\" + ApplicationDefaultProjectFileName;
        }
        /// <summary>
        /// Starts a fresh project. It makes sure the command table exists, then rebuilds it from
        /// scratch with default values in a fixed slot order and refreshes the graphic controls. In
        /// automatic mode it also selects the default file name so later saves go there silently.
        /// </summary>
        private void btnCreateNewProject_Click(object sender, EventArgs e)
        {
            if (null == DisplayCommandArray)
            {
                DisplayCommandArray = new DISPLAYCOMMAND[DISPLAY_COMMAND_MAX_ITEM];
            }

            InitializeApplication();
            ResetAllDisplayCommandToDefault(true);
            RefreshGraphicSettingControls();

            if (true == chkApplicationAutomaticMode.Checked)
            {
                SelectDefaultProjectFileName();
            }
        }
        /// <summary>
        /// Restores default values in the existing table without changing which slot holds which
        /// command. The device is told to reset as well, but only when immediate configuration is
        /// checked and the port is open.
        /// </summary>
        private void btnResetDefaultConfiguration_Click(object sender, EventArgs e)
        {
            ResetAllDisplayCommandToDefault(false);
            if ((true == chkImmediateConfiguration.Checked)
             && (true == ConnectedComPort.IsOpen))
            {
                BuildCommand_ResetDeviceConfiguration();
            }
        }
        #endregion
        #region Display Command Array Function
        /// <summary>
        /// Marks every slot of the table unused. PrefixID and integerValue are set to -1 and the
        /// strings are emptied. Does nothing if the table was never allocated.
        /// </summary>
        private void InitialDisplayCommandArray()
        {
            if (null == DisplayCommandArray)
            {
                return;
            }

            for (int i = 0; i < DISPLAY_COMMAND_MAX_ITEM; i++)
            {
                DisplayCommandArray[i].LineLength = 0;
                DisplayCommandArray[i].PrefixID = -1;
                DisplayCommandArray[i].integerValue = -1;
                DisplayCommandArray[i].InUsed = false;
                DisplayCommandArray[i].stringValue = string.Empty;
                DisplayCommandArray[i].LineString = string.Empty;
            }
        }
        /// <summary>
        /// Writes default values for every known setting, then refreshes all controls and
        /// re-enables the editor. With IsNewProject true, the slots are filled in order from index
        /// 0 with explicit command IDs. That takes 29 + 6 * DEVICE_LINE_COUNT_MAX slots: 20 fixed
        /// items, three per line for font colours and three per line for background colours, then 9
        /// picture and screen-saver items. The total must not exceed DISPLAY_COMMAND_MAX_ITEM,
        /// because slots beyond it are rejected and silently skipped. With IsNewProject false, each
        /// command is located in its current slot and only its value changes.
        /// </summary>
        private void ResetAllDisplayCommandToDefault(bool IsNewProject)
        {
            if (null == DisplayCommandArray)
            {
                return;
            }

            int DisplayCommandIndex;
            if (true == IsNewProject)
            {
                DisplayCommandIndex = 0;
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.COMMAND_MODE, 1);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.COM_MODE, 2);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.CODE_PAGE, 0);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.INTL_CHAR, 0);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.BG_COLOR_R, 0);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.BG_COLOR_G, 0);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.BG_COLOR_B, 128);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.PD_SIZE_W, DEFAULT_PD_SIZE_WIDTH);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.PD_SIZE_H, DEFAULT_PD_SIZE_HEIGHT);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.PD_POS_X, DEFAULT_PD_POSITION_X);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.PD_POS_Y, DEFAULT_PD_POSITION_Y);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.PD_COLOR_R, 0);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.PD_COLOR_G, 0);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.PD_COLOR_B, 128);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.PD_LINE_COUNT, DEFAULT_PD_HALFSIZE_LINE_COUNT);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.PD_CHAR_COUNT, DEFAULT_PD_CHAR_COUNT);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.FONT_SIZE, DEFAULT_PD_FONT_SIZE);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.FONT_COLOR_R, COLOR_DEEP_MAXIMUM);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.FONT_COLOR_G, COLOR_DEEP_MAXIMUM);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.FONT_COLOR_B, COLOR_DEEP_MAXIMUM);
                EnumDisplayCommand EnumLineFontColorR, EnumLineFontColorG, EnumLineFontColorB;
                // Each line from 1 to DEVICE_LINE_COUNT_MAX gets its own R, G and B slots, set to
                // COLOR_DEEP_UNAVAILABLE. SearchLineFontColorEnums supplies the three command IDs
                // for line i.
                for (int i = 1; i <= DEVICE_LINE_COUNT_MAX; i++)
                {
                    SearchLineFontColorEnums(i, out EnumLineFontColorR, out EnumLineFontColorG, out EnumLineFontColorB);
                    UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumLineFontColorR, COLOR_DEEP_UNAVAILABLE);
                    UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumLineFontColorG, COLOR_DEEP_UNAVAILABLE);
                    UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumLineFontColorB, COLOR_DEEP_UNAVAILABLE);
                }
                numericCurrentLineFontNumber.Value = 1;

                EnumDisplayCommand EnumLineBackgroundColorR, EnumLineBackgroundColorG, EnumLineBackgroundColorB;
                for (int i = 1; i <= DEVICE_LINE_COUNT_MAX; i++)
                {
                    SearchLineBackgroundColorEnums(i, out EnumLineBackgroundColorR, out EnumLineBackgroundColorG, out EnumLineBackgroundColorB);
                    UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumLineBackgroundColorR, COLOR_DEEP_UNAVAILABLE);
                    UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumLineBackgroundColorG, COLOR_DEEP_UNAVAILABLE);
                    UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumLineBackgroundColorB, COLOR_DEEP_UNAVAILABLE);
                }
                numericCurrentLineBackgroundNumber.Value = 1;

                // This overload takes a string, so the slot stores the text and integerValue
                // becomes -1.
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.DEFAULT_PICTURE_FILE, "LOGO.JPG");
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.PICTURE_DISPLAY_MODE, 0);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.PICTURE_RUNNING_MODE, 0);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.PICTURE_RUNNING_PERIOD, DEFAULT_PICTURE_RUNNING_PERIOD);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.SCREEN_SAVER_MODE, 0);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.SCREEN_SAVER_TIME, DEFAULT_SCREENSAVER_TIMER);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.SCREEN_SAVER_PERIOD, DEFAULT_SCREENSAVER_RUNNING_PERIOD);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.SCREEN_SAVER_DISPLAY_MODE, 0);
                UpdateDisplayCommandItem(DisplayCommandIndex++, (int)EnumDisplayCommand.CHINESEFONT, 0);
            }
            else
            {
                // Passing -1 as the ID keeps the slot's existing PrefixID. A command that has no
                // slot yet is not added here: the lookup fails and the false return value is
                // ignored.
                UpdateDisplayCommandItem(EnumDisplayCommand.COMMAND_MODE, -1, 1);
                UpdateDisplayCommandItem(EnumDisplayCommand.COM_MODE, -1, 2);
                UpdateDisplayCommandItem(EnumDisplayCommand.CODE_PAGE, -1, 0);
                UpdateDisplayCommandItem(EnumDisplayCommand.INTL_CHAR, -1, 0);
                UpdateDisplayCommandItem(EnumDisplayCommand.BG_COLOR_R, -1, 0);
                UpdateDisplayCommandItem(EnumDisplayCommand.BG_COLOR_G, -1, 0);
                UpdateDisplayCommandItem(EnumDisplayCommand.BG_COLOR_B, -1, 128);
                UpdateDisplayCommandItem(EnumDisplayCommand.PD_SIZE_W, -1, DEFAULT_PD_SIZE_WIDTH);
                UpdateDisplayCommandItem(EnumDisplayCommand.PD_SIZE_H, -1, DEFAULT_PD_SIZE_HEIGHT);
                UpdateDisplayCommandItem(EnumDisplayCommand.PD_POS_X, -1, DEFAULT_PD_POSITION_X);
                UpdateDisplayCommandItem(EnumDisplayCommand.PD_POS_Y, -1, DEFAULT_PD_POSITION_Y);
                UpdateDisplayCommandItem(EnumDisplayCommand.PD_COLOR_R, -1, 0);
                UpdateDisplayCommandItem(EnumDisplayCommand.PD_COLOR_G, -1, 0);
                UpdateDisplayCommandItem(EnumDisplayCommand.PD_COLOR_B, -1, 128);
                UpdateDisplayCommandItem(EnumDisplayCommand.PD_LINE_COUNT, -1, DEFAULT_PD_HALFSIZE_LINE_COUNT);
                UpdateDisplayCommandItem(EnumDisplayCommand.PD_CHAR_COUNT, -1, DEFAULT_PD_CHAR_COUNT);
                UpdateDisplayCommandItem(EnumDisplayCommand.FONT_SIZE, -1, DEFAULT_PD_FONT_SIZE);
                UpdateDisplayCommandItem(EnumDisplayCommand.FONT_COLOR_R, -1, COLOR_DEEP_MAXIMUM);
                UpdateDisplayCommandItem(EnumDisplayCommand.FONT_COLOR_G, -1, COLOR_DEEP_MAXIMUM);
                UpdateDisplayCommandItem(EnumDisplayCommand.FONT_COLOR_B, -1, COLOR_DEEP_MAXIMUM);
                EnumDisplayCommand EnumLineFontColorR, EnumLineFontColorG, EnumLineFontColorB;
                for (int i = 1; i <= DEVICE_LINE_COUNT_MAX; i++)
                {
                    SearchLineFontColorEnums(i, out EnumLineFontColorR, out EnumLineFontColorG, out EnumLineFontColorB);
                    UpdateDisplayCommandItem(EnumLineFontColorR, -1, COLOR_DEEP_UNAVAILABLE);
                    UpdateDisplayCommandItem(EnumLineFontColorG, -1, COLOR_DEEP_UNAVAILABLE);
                    UpdateDisplayCommandItem(EnumLineFontColorB, -1, COLOR_DEEP_UNAVAILABLE);
                }
                numericCurrentLineFontNumber.Value = 1;

                EnumDisplayCommand EnumLineBackgroundColorR, EnumLineBackgroundColorG, EnumLineBackgroundColorB;
                for (int i = 1; i <= DEVICE_LINE_COUNT_MAX; i++)
                {
                    SearchLineBackgroundColorEnums(i, out EnumLineBackgroundColorR, out EnumLineBackgroundColorG, out EnumLineBackgroundColorB);
                    UpdateDisplayCommandItem(EnumLineBackgroundColorR, -1, COLOR_DEEP_UNAVAILABLE);
                    UpdateDisplayCommandItem(EnumLineBackgroundColorG, -1, COLOR_DEEP_UNAVAILABLE);
                    UpdateDisplayCommandItem(EnumLineBackgroundColorB, -1, COLOR_DEEP_UNAVAILABLE);
                }
                numericCurrentLineBackgroundNumber.Value = 1;

                UpdateDisplayCommandItem(EnumDisplayCommand.DEFAULT_PICTURE_FILE, -1, "LOGO.JPG");
                UpdateDisplayCommandItem(EnumDisplayCommand.PICTURE_DISPLAY_MODE, -1, 0);
                UpdateDisplayCommandItem(EnumDisplayCommand.PICTURE_RUNNING_MODE, -1, 0);
                UpdateDisplayCommandItem(EnumDisplayCommand.PICTURE_RUNNING_PERIOD, -1, DEFAULT_PICTURE_RUNNING_PERIOD);
                UpdateDisplayCommandItem(EnumDisplayCommand.SCREEN_SAVER_MODE, -1, 0);
                UpdateDisplayCommandItem(EnumDisplayCommand.SCREEN_SAVER_TIME, -1, DEFAULT_SCREENSAVER_TIMER);
                UpdateDisplayCommandItem(EnumDisplayCommand.SCREEN_SAVER_PERIOD, -1, DEFAULT_SCREENSAVER_RUNNING_PERIOD);
                UpdateDisplayCommandItem(EnumDisplayCommand.SCREEN_SAVER_DISPLAY_MODE, -1, 0);
                UpdateDisplayCommandItem(EnumDisplayCommand.CHINESEFONT, -1, 0);
            }

            UpdateAllDisplayControls();
            SetEditorAvailableCondition(true);
        }
        /// <summary>
        /// Finds the slot that currently holds EnumItem and updates it through the index-based
        /// overload. It returns false, changing nothing, when the command is not in the table.
        /// </summary>
        private bool UpdateDisplayCommandItem(EnumDisplayCommand EnumItem, int NewID, int NewValue)
        {
            /* Get Display Command Item Index *
             *  <Array Index>         <Array Value>
             *   DisplayCommandIndex[0] = DISPLAYCOMMAND structure
             */
            int ItemIndex = 0;
            int ValueTemp = 0;
            if (false == FindDisplayCommandItem(EnumItem, ref ItemIndex, ref ValueTemp))
            {
                return false;
            }
            return (UpdateDisplayCommandItem(ItemIndex, NewID, NewValue));
        }
        /// <summary>
        /// Updates one slot by index and rebuilds its text line. An ID below 0 keeps the current
        /// PrefixID, and an ID of DISPLAY_COMMAND_MAX_ITEM or more is rejected. A negative value
        /// keeps the current value. That means -1 cannot be stored through this overload, even
        /// though elsewhere it marks a missing integer.
        /// </summary>
        private bool UpdateDisplayCommandItem(int ItemIndex, int NewID, int NewValue)
        {
            bool IsOk = true;

            if (null == DisplayCommandArray)
            {
                return false;
            }
            if ((ItemIndex < 0) || (ItemIndex >= DISPLAY_COMMAND_MAX_ITEM))
            {
                return false;
            }
            if (DISPLAY_COMMAND_MAX_ITEM <= NewID)
            {
                return false;
            }

            try
            {
                if (0 <= NewID)
                {
                    DisplayCommandArray[ItemIndex].PrefixID = NewID;
                }
                // The string form is kept in step with the integer, so stringValue always reflects
                // the value that was just written.
                if (0 <= NewValue)
                {
                    DisplayCommandArray[ItemIndex].integerValue = NewValue;
                    DisplayCommandArray[ItemIndex].stringValue = NewValue.ToString();
                }

                DisplayCommandArray[ItemIndex].InUsed = true;
                // For every command except DEFAULT_COMMENT_TITLE, the line is rebuilt as the enum
                // name, " = ", the value and CRLF. For example, CODE_PAGE with value 0 gives
                // "CODE_PAGE = 0\r\n", with a LineLength of 15.
                if (DisplayCommandArray[ItemIndex].PrefixID != (int)EnumDisplayCommand.DEFAULT_COMMENT_TITLE)
                {
                    DisplayCommandArray[ItemIndex].LineString = ((EnumDisplayCommand)DisplayCommandArray[ItemIndex].PrefixID).ToString() + " = ";
                }
                DisplayCommandArray[ItemIndex].LineString += DisplayCommandArray[ItemIndex].stringValue + "\r\n";
                DisplayCommandArray[ItemIndex].LineLength = DisplayCommandArray[ItemIndex].LineString.Length;
            }
            catch (System.Exception)
            {
                IsOk = false;
            }
            return (IsOk);
        }
        private bool UpdateDisplayCommandItem(EnumDisplayCommand EnumItem, int NewID, string NewValue)
        {
            /* Get Display Command Item Index *
             *  <Array Index>         <Array Value>
             *   DisplayCommandIndex[0] = DISPLAYCOMMAND structure
             */
            int ItemIndex = 0;
            string ValueTemp = string.Empty;
            if (false == FindDisplayCommandItem(EnumItem, ref ItemIndex, ref ValueTemp))
            {
                return false;
            }
            return (UpdateDisplayCommandItem(ItemIndex, NewID, NewValue));
        }
        /// <summary>
        /// String-valued twin of the index-based update. An empty NewValue keeps the existing text.
        /// Otherwise integerValue is set to -1 to mark the slot as text rather than a number.
        /// </summary>
        private bool UpdateDisplayCommandItem(int ItemIndex, int NewID, string NewValue)
        {
            bool IsOk = true;

            if (null == DisplayCommandArray)
            {
                return false;
            }
            if ((ItemIndex < 0) || (ItemIndex >= DISPLAY_COMMAND_MAX_ITEM))
            {
                return false;
            }
            if (DISPLAY_COMMAND_MAX_ITEM <= NewID)
            {
                return false;
            }

            try
            {
                if (0 <= NewID)
                {
                    DisplayCommandArray[ItemIndex].PrefixID = NewID;
                }
                if (string.Empty != NewValue)
                {
                    DisplayCommandArray[ItemIndex].integerValue = -1;
                    DisplayCommandArray[ItemIndex].stringValue = NewValue;
                }

                DisplayCommandArray[ItemIndex].InUsed = true;
                if (DisplayCommandArray[ItemIndex].PrefixID != (int)EnumDisplayCommand.DEFAULT_COMMENT_TITLE)
                {
                    DisplayCommandArray[ItemIndex].LineString = ((EnumDisplayCommand)DisplayCommandArray[ItemIndex].PrefixID).ToString() + " = ";
                }
                DisplayCommandArray[ItemIndex].LineString += DisplayCommandArray[ItemIndex].stringValue + "\r\n";
                DisplayCommandArray[ItemIndex].LineLength = DisplayCommandArray[ItemIndex].LineString.Length;
            }
            catch (System.Exception)
            {
                IsOk = false;
            }
            return (IsOk);
        }
        /// <summary>
        /// Rebuilds the entire command table from a text block of "NAME = value" lines read from
        /// the device. Every slot is cleared first, then each input line fills the next slot in
        /// order. A packed colour entry expands into three slots. Returns false when any exception
        /// ends parsing, which includes running past the end of the table; slots filled before the
        /// failure keep their contents.
        /// </summary>
        private bool UpdateAllDisplayCommandFromDevice(string InputString)
        {
            bool IsOk = true;

            if (null == DisplayCommandArray)
            {
                DisplayCommandArray = new DISPLAYCOMMAND[DISPLAY_COMMAND_MAX_ITEM];
            }
            InitialDisplayCommandArray();

            using (var reader = new StringReader(InputString))
            {
                var reply = string.Empty;
                var command = string.Empty;
                int iLine = 0;
                int FindIndex = -1;

                try
                {
                    while ((reply = reader.ReadLine()) != null)
                    {
                        // The raw line and its length including CRLF are stored before the spaces
                        // are stripped. Comment lines and unknown lines are therefore kept in
                        // their original form.
                        DisplayCommandArray[iLine].InUsed = true;
                        DisplayCommandArray[iLine].LineString = reply + "\r\n";
                        DisplayCommandArray[iLine].LineLength = reply.Length + 2;

                        reply = reply.Replace(" ", "");         /* Ignore all space character */
                        // Splits at the first '='. The check is for a position greater than 0, so
                        // a line that starts with '=' or has no '=' is treated as a comment. For
                        // example, "PD_SIZE_W = 320" becomes "PD_SIZE_W=320", which splits at
                        // index 9 into "PD_SIZE_W" and "320". All spaces were removed, including
                        // any inside the value.
                        if ((FindIndex = reply.IndexOf("=")) > 0)
                        {
                            command = reply.Substring(0, FindIndex);
                            DisplayCommandArray[iLine].stringValue = reply.Substring(FindIndex + 1, (reply.Length - FindIndex - 1));

                            /* ["Argument Symbol" = "Argument Value",] *
                             * 'Argument Symbol' must to find from the Enums Label.
                             * When the Enums Label found, it will be ID of Display Command List.
                             */
                            if (true == Enum.IsDefined(typeof(EnumDisplayCommand), command))
                            {
                                DisplayCommandArray[iLine].PrefixID = (int)(EnumDisplayCommand)Enum.Parse(typeof(EnumDisplayCommand), command, true);
                            }
                            else
                            {
                                // A name that is not an EnumDisplayCommand may be a packed colour.
                                // The expansion writes three consecutive slots starting at iLine
                                // and advances iLine past them itself, so continue skips the
                                // iLine++ below. Its first slot replaces the raw line stored
                                // above.
                                if (true == ExpandAndUpdateMixedColorCommandItem(command, DisplayCommandArray[iLine].stringValue, ref iLine))
                                {
                                    continue;
                                }
                                // Neither a display command nor a colour: the text line is kept
                                // but marked with PrefixID -1.
                                DisplayCommandArray[iLine].PrefixID = -1;
                            }

                            /* ["Argument Symbol" = "Argument Value",] *
                             * Re-Check value of Argument Value, make sure the Argument Value is only 'Number String'.
                             */
                            try
                            {
                                // Non-numeric values, such as a picture file name, fail here and
                                // leave integerValue at -1, while stringValue keeps the text.
                                DisplayCommandArray[iLine].integerValue = Int32.Parse(DisplayCommandArray[iLine].stringValue);
                            }
                            catch (System.Exception)
                            {
                                DisplayCommandArray[iLine].integerValue = -1;
                            }
                        }
                        else
                        {
                            // Lines without a name are stored as comment entries. The
                            // space-stripped text becomes the value.
                            DisplayCommandArray[iLine].PrefixID = (int)EnumDisplayCommand.DEFAULT_COMMENT_TITLE;
                            DisplayCommandArray[iLine].integerValue = -1;
                            DisplayCommandArray[iLine].stringValue = reply;
                        }
                        iLine++;
                    }
                }
                catch (System.Exception)
                {
                    IsOk = false;
                }
            }
            return (IsOk);
        }

        /// <summary>
        /// Turns one packed colour entry into three slots holding its R, G and B components.
        /// PrefixString must parse, ignoring case, as an EnumMixedColorCommand that maps to three
        /// display IDs, and MixedColorString must be hexadecimal. If either check fails, it returns
        /// false before touching the table or CurrentIndex. On success, CurrentIndex moves forward
        /// by exactly 3.
        /// </summary>
        private bool ExpandAndUpdateMixedColorCommandItem(string PrefixString, string MixedColorString, ref int CurrentIndex)
        {
            if (null == DisplayCommandArray)
            {
                return false;
            }

            UInt32 MixedColors;
            int iColorR = COLOR_DEEP_UNAVAILABLE;
            int iColorG = COLOR_DEEP_UNAVAILABLE;
            int iColorB = COLOR_DEEP_UNAVAILABLE;
            EnumDisplayCommand EnumColorR, EnumColorG, EnumColorB;
            try
            {
                if (false == SearchMixedColorEnumToDisplayEnums((EnumMixedColorCommand)Enum.Parse(typeof(EnumMixedColorCommand), PrefixString, true), out EnumColorR, out EnumColorG, out EnumColorB))
                {
                    return false;
                }

                MixedColors = UInt32.Parse(MixedColorString, System.Globalization.NumberStyles.HexNumber);
            }
            catch (System.Exception)
            {
                return false;
            }

            /* Skip unused color value */
            if (MixedColors < MIXED_COLOR_UNUSED)
            {
                iColorR = (int)(MixedColors >> 16) & COLOR_DEEP_MAXIMUM;
                iColorG = (int)(MixedColors >> 8) & COLOR_DEEP_MAXIMUM;
                iColorB = (int)(MixedColors) & COLOR_DEEP_MAXIMUM;
            }

            // The three writes have no bounds check. If they run past the table, the
            // IndexOutOfRangeException reaches the try block in UpdateAllDisplayCommandFromDevice.
            DisplayCommandArray[CurrentIndex].InUsed = true;
            DisplayCommandArray[CurrentIndex].PrefixID = (int)EnumColorR;
            DisplayCommandArray[CurrentIndex].integerValue = iColorR;
            DisplayCommandArray[CurrentIndex].stringValue = iColorR.ToString();
            DisplayCommandArray[CurrentIndex].LineString = EnumColorR.ToString() + " = " + iColorR.ToString() + "\r\n";
            DisplayCommandArray[CurrentIndex].LineLength = DisplayCommandArray[CurrentIndex].LineString.Length;
            CurrentIndex++;
            DisplayCommandArray[CurrentIndex].InUsed = true;
            DisplayCommandArray[CurrentIndex].PrefixID = (int)EnumColorG;
            DisplayCommandArray[CurrentIndex].integerValue = iColorG;
            DisplayCommandArray[CurrentIndex].stringValue = iColorG.ToString();
            DisplayCommandArray[CurrentIndex].LineString = EnumColorG.ToString() + " = " + iColorG.ToString() + "\r\n";
            DisplayCommandArray[CurrentIndex].LineLength = DisplayCommandArray[CurrentIndex].LineString.Length;
            CurrentIndex++;
            DisplayCommandArray[CurrentIndex].InUsed = true;
            DisplayCommandArray[CurrentIndex].PrefixID = (int)EnumColorB;
            DisplayCommandArray[CurrentIndex].integerValue = iColorB;
            DisplayCommandArray[CurrentIndex].stringValue = iColorB.ToString();
            DisplayCommandArray[CurrentIndex].LineString = EnumColorB.ToString() + " = " + iColorB.ToString() + "\r\n";
            DisplayCommandArray[CurrentIndex].LineLength = DisplayCommandArray[CurrentIndex].LineString.Length;
            CurrentIndex++;
            return true;
        }
        /// <summary>
        /// Looks up a command by its name, ignoring case, through the enum-based overload, which is
        /// given an integer slot for the value. An unknown name makes Enum.Parse throw an
        /// ArgumentException, which this method does not catch.
        /// </summary>
        private bool FindDisplayCommandItem(string ByItemName, ref int ItemIndex, ref int ItemValue)
        {
            return FindDisplayCommandItem((EnumDisplayCommand)Enum.Parse(typeof(EnumDisplayCommand), ByItemName, true), ref ItemIndex, ref ItemValue);
        }
        /// <summary>
        /// Same name lookup for string-valued commands. It forwards to the enum-based overload that
        /// returns the slot's text, and an unknown name again throws from Enum.Parse.
        /// </summary>
        private bool FindDisplayCommandItem(string ByItemName, ref int ItemIndex, ref string ItemValue)
        {
            return FindDisplayCommandItem((EnumDisplayCommand)Enum.Parse(typeof(EnumDisplayCommand), ByItemName, true), ref ItemIndex, ref ItemValue);
        }
        #endregion
   }
}

/*
 * Builds byte commands for a serially attached display, sends them over ConnectedComPort and
 * evaluates the replies. A BuildCommand_ method or button handler fills RS232SendBuffer and
 * RS232SendBufferLength. SendDeviceCommand then resets that command's result slot, clears the
 * answer flags and writes the buffer. port_DataReceived appends incoming bytes to
 * RS232ReceiveBuffer, and CheckReceiveData sets the answer flags from the last byte. When a
 * callback is supplied, tmrCheckFinalAnswered polls those flags, records the outcome in
 * DeviceCommandResultArray and calls TransferFunctionCallBack. Each send overwrites
 * CurrentDeviceCommand and the callback, so a second command sent before the first is answered
 * takes over the wait.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Resources;
using System.IO.Ports;
using System.Linq;
using System.Security.Permissions;
using GraphicDisplay_SetupTool.Properties;

namespace GraphicDisplay_SetupTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Converts a string to device bytes, and an empty string gives null. In single-byte mode
        /// each character becomes one byte, and anything above 0xFF becomes '?'. In double-byte
        /// mode BitConverter supplies the character's two bytes, low byte first on a little-endian
        /// host. The high byte is written first and only when nonzero, so 'A' (0x0041) gives 41
        /// while U+0141 gives 01 41. The buffer is sized at two bytes per character and then
        /// trimmed to the count written.
        /// </summary>
        internal byte[] UnicodeStringToByteArray(String s, bool IsSupportDoubleBytes)
        {
            if (s == String.Empty) return null;
            Char[] CharacterArray = s.ToCharArray();
            Byte[] result = new Byte[CharacterArray.Length * 2];
            Byte[] temp = new Byte[2];
            int j = 0;
            for (int Index = 0; Index < CharacterArray.Length; Index++)
            {
                if (!IsSupportDoubleBytes)
                {
                    result[j++] = CharacterArray[Index] <= 0xFF ? (byte)CharacterArray[Index] : (byte)'?';
                }
                else
                {
                    temp = BitConverter.GetBytes(CharacterArray[Index]);
                    if (temp[1] != 0)
                    {
                        result[j++] = temp[1];
                    }
                    result[j++] = temp[0];
                }
            }
            Array.Resize<Byte>(ref result, j);
            return (result);
        }

        /// <summary>
        /// Formats each byte as an uppercase hex pair followed by a space, so {0x0A, 0xFF} becomes
        /// "0A FF " with a trailing space. Convert.ToString(b, 16) yields lowercase text without a
        /// leading zero, which is why the PadLeft and the final ToUpper are needed.
        /// </summary>
        internal string ByteArrayToHexString(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));
            return sb.ToString().ToUpper();
        }

        /// <summary>
        /// Maps the device code-page enum to the numeric identifier that Encoding.GetEncoding
        /// takes, and any value not listed gives -1.
        /// </summary>
        private int GetCodePageNumber(EnumDeviceCodePage CodePage)
        {
            switch (CodePage)
            {
                case EnumDeviceCodePage.PC437: return (437);
                case EnumDeviceCodePage.PC850_Western_Euro: return (850);
                case EnumDeviceCodePage.PC860_Portuguese: return (860);
                case EnumDeviceCodePage.PC863_Canadian_French: return (863);
                case EnumDeviceCodePage.PC865_Nordic: return (865);
                case EnumDeviceCodePage.PC866_Cyrillic2: return (866);
                case EnumDeviceCodePage.PC864_Arabic: return (864);
                case EnumDeviceCodePage.W1252_Latin: return (1252);
                case EnumDeviceCodePage.PC858_Euro: return (858);
                case EnumDeviceCodePage.PC862: return (862);
                case EnumDeviceCodePage.W1254_Turkish: return (1254);
                case EnumDeviceCodePage.W1251_Cyrillic: return (1251);
                case EnumDeviceCodePage.PC775_Baltic: return (775);
                case EnumDeviceCodePage.W1255_Hebrew: return (1255);
                case EnumDeviceCodePage.PC855_Cyrillic: return (855);
                case EnumDeviceCodePage.PC857_Turkish: return (857);
                case EnumDeviceCodePage.PC852_Latin: return (852);
                case EnumDeviceCodePage.PC737_Greek: return (737);
                case EnumDeviceCodePage.W1257_Baltic: return (1257);
                case EnumDeviceCodePage.W1253_Greek: return (1253);
                default: return (-1);
            }
        }

        /// <summary>
        /// Encodes a string in the given code page, with extra handling for 858. There, each
        /// EURO_DOLLAR_SIGN_UNICODE character is removed before encoding, and
        /// EURO_DOLLAR_SIGN_CP858 is inserted back at its original index afterwards. Any exception,
        /// for example from an unknown code page, makes the result null.
        /// </summary>
        private byte[] UnicodeStringConvertToCodePageWithEuroSign(String s, int CodePage)
        {
            List<int> EuroList = new List<int>();
            List<byte> MergedList = null;
            byte[] ReturnBytes = null;
            
            try
            {
                Char[] CharacterArray = s.ToCharArray();
                if (CodePage == 858)
                {
                    for (int i = 0; i < s.Length; i++)
                    {
                        if (CharacterArray[i] == EURO_DOLLAR_SIGN_UNICODE)
                        {
                            EuroList.Add(i);
                        }
                    }
                    if (EuroList.Count > 0)
                    {
                        s = s.Replace(EURO_DOLLAR_SIGN_UNICODE.ToString(), "");
                    }
                }

                Encoding enc = Encoding.GetEncoding(CodePage);
                // The output holds one byte per character of the possibly shortened string. If the
                // encoded form needs more room, the encoder throws and the catch returns null.
                byte[] ConvertedBytes = new byte[s.Length];
                enc.GetEncoder().GetBytes(s.ToCharArray(), 0, s.Length, ConvertedBytes, 0, true);

                if (CodePage == 858 && EuroList.Count > 0)
                {
                    MergedList = new List<byte>();
                    for (int i = 0; i < ConvertedBytes.Length; i++)
                    {
                        MergedList.Add(ConvertedBytes[i]);
                    }
                    // Indices were recorded in ascending order, so inserting them in that order
                    // restores every position. For "a€b€" the indices 1 and 3 are kept and "ab"
                    // encodes to two bytes. Inserting at 1 gives a€b, and inserting at 3 gives
                    // a€b€.
                    for (int i = 0; i < EuroList.Count; i++)
                    {
                        MergedList.Insert(EuroList[i], EURO_DOLLAR_SIGN_CP858);
                    }
                    ReturnBytes = new byte[MergedList.Count];
                    for (int i = 0; i < MergedList.Count; i++)
                    {
                        ReturnBytes[i] = MergedList[i];
                    }
                }
                else
                {
                    ReturnBytes = ConvertedBytes;
                }

            }
            catch (Exception)
            {
                return null;
            }

            return (ReturnBytes);
        }

        /// <summary>
        /// Same encoding without the euro handling: one output byte per input character, and null
        /// on any exception. Characters the code page lacks are written by the encoding's fallback
        /// instead of failing.
        /// </summary>
        private byte[] UnicodeStringConvertToCodePage(String s, int CodePage)
        {
            byte[] ReturnBytes = null;

            try
            {
                Encoding enc = Encoding.GetEncoding(CodePage);
                ReturnBytes = new byte[s.Length];
                enc.GetEncoder().GetBytes(s.ToCharArray(), 0, s.Length, ReturnBytes, 0, true);
            }
            catch (Exception)
            {
                return null;
            }

            return (ReturnBytes);
        }

        /// <summary>
        /// Sets the first Length elements to Value. A Length larger than the array throws
        /// IndexOutOfRangeException partway through.
        /// </summary>
        private void memset(byte[] Array1, byte Value, int Length)
        {
            for (int Index = 0; Index < Length; Index++)
            {
                Array1[Index] = Value;
            }
        }

        /// <summary>
        /// Waits by polling the clock while pumping messages with Application.DoEvents, so the
        /// window keeps responding. Event handlers, timer ticks included, can run inside this call,
        /// and the thread stays busy for the whole delay.
        /// </summary>
        private void MyDelay(int delay_milliseconds)
        {
            DateTime TimeOn = DateTime.Now;
            while ((DateTime.Now - TimeOn).TotalMilliseconds < delay_milliseconds)
            {
                Application.DoEvents();
            }

        }

        /// <summary>
        /// Stores the chosen baud rate and port in SerialSettings and persists them. int.Parse
        /// throws FormatException when the baud box text is not a number.
        /// </summary>
        private void SaveSettings()
        {
            SerialSettings.BaudRate = int.Parse(comboBaudRate.Text);
            SerialSettings.PortName = cmbPortName.Text;
            SerialSettings.Save();
        }

        /// <summary>
        /// Reselects the saved port only if it is present now. Otherwise it picks the last entry of
        /// the numerically ordered list. With no ports at all it warns the user and closes the
        /// form.
        /// </summary>
        private void InitializeControlValues()
        {
            comboBaudRate.Text = SerialSettings.BaudRate.ToString();
            RefreshComPortList();
            if (cmbPortName.Items.Contains(SerialSettings.PortName)) cmbPortName.Text = SerialSettings.PortName;
            else if (cmbPortName.Items.Count > 0) cmbPortName.SelectedIndex = cmbPortName.Items.Count - 1;
            else
            {
                String MessageString_NoAnyAvailableSerialPort = ApplicationLanguageResources.GetString("MessageString_NoAnyAvailableSerialPort", ApplicationLanguageCulture);
                String MessageString_SerialPortUnavalible = ApplicationLanguageResources.GetString("MessageString_SerialPortUnavalible", ApplicationLanguageCulture);
                MessageBox.Show(MessageString_NoAnyAvailableSerialPort, MessageString_SerialPortUnavalible,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                Close();
            }
        }

        /// <summary>
        /// Resets the received length before writing, so the reply is collected from the start of
        /// RS232ReceiveBuffer and CheckReceiveData sees only bytes that arrived after this send.
        /// Returns false without sending when the port is closed.
        /// </summary>
        private bool port_DataSend()
        {
            if (!ConnectedComPort.IsOpen) return (false);
            RS232ReceiveBufferLength = 0;
            ConnectedComPort.Write(RS232SendBuffer, 0, RS232SendBufferLength);
            return (true);
        }

        /// <summary>
        /// SerialPort raises DataReceived on a worker thread, so the receive buffer and its length
        /// are written here while UI-thread timers read the flags derived from them. All available
        /// bytes are appended after those already held. The buffer must have room for everything
        /// received since the last port_DataSend, or CopyTo throws.
        /// </summary>
        private void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (!ConnectedComPort.IsOpen) return;
            int BufferForReceive = ConnectedComPort.BytesToRead;
            Byte[] InBuffer = new Byte[BufferForReceive];
            ConnectedComPort.Read(InBuffer, 0, BufferForReceive);
            InBuffer.CopyTo(RS232ReceiveBuffer, RS232ReceiveBufferLength);
            RS232ReceiveBufferLength += BufferForReceive;
            CheckReceiveData();
        }
        /// <summary>
        /// Rescans only while disconnected, so the list never changes under an open connection.
        /// </summary>
        private void tmrCheckComPorts_Tick(object sender, EventArgs e)
        {
            if (!ConnectedComPort.IsOpen) RefreshComPortList();
        }

        /// <summary>
        /// The combo is rebuilt only when the overload returns a selection, which needs a changed
        /// set of port names and a port that can be selected. The items are then replaced by the
        /// numerically ordered names.
        /// </summary>
        private void RefreshComPortList()
        {
            string NewSelection = RefreshComPortList(cmbPortName.Items.Cast<string>(), cmbPortName.SelectedItem as string, ConnectedComPort.IsOpen);

            if (!String.IsNullOrEmpty(NewSelection))
            {
                cmbPortName.Items.Clear();
                cmbPortName.Items.AddRange(OrderedPortNames());
                cmbPortName.SelectedItem = NewSelection;
            }
        }
        /// <summary>
        /// Compares the current port names with PreviousPortNames in both directions and returns
        /// null when nothing changed. When the port is open, the current selection is kept if it
        /// still exists. When it is closed, a newly appeared port takes priority. Example: previous
        /// COM1, COM3 and now COM1, COM3, COM5 with COM3 selected gives COM3 when open and COM5
        /// when closed. The fallback is the last ordered port, or null when there are none.
        /// </summary>
        private string RefreshComPortList(IEnumerable<String> PreviousPortNames, String CurrentSelection, Boolean PortOpen)
        {
            string newSelected = null;
            string[] ports = SerialPort.GetPortNames();
            bool updated = (PreviousPortNames.Except(ports)).Count() > 0 || (ports.Except(PreviousPortNames)).Count() > 0;
            if (updated)
            {
                ports = OrderedPortNames();
                // orderby compares whole strings, so if COM9 and COM10 appear together, COM9 sorts
                // last and is the one chosen.
                var newPortFound = (from a in SerialPort.GetPortNames().Except(PreviousPortNames) orderby a select a).LastOrDefault();
                if (PortOpen)
                {
                    if (ports.Contains(CurrentSelection)) newSelected = CurrentSelection;
                    else if (!String.IsNullOrEmpty(newPortFound)) newSelected = newPortFound;
                    else newSelected = ports.LastOrDefault();
                }
                else
                {
                    if (!String.IsNullOrEmpty(newPortFound)) newSelected = newPortFound;
                    else if (ports.Contains(CurrentSelection)) newSelected = CurrentSelection;
                    else newSelected = ports.LastOrDefault();
                }
            }
            return newSelected;
        }

        /// <summary>
        /// The sort key is the number after the first three characters. Names that are too short or
        /// not numeric get key 0 and come first, in their original order. Example: COM10, COM2,
        /// COM3 becomes COM2, COM3, COM10, where a plain string sort would put COM10 first.
        /// </summary>
        private string[] OrderedPortNames()
        {
            // Just a placeholder for a successful parsing of a string to an integer
            int num;

            // Order the serial port names in numberic order (if possible)
            return SerialPort.GetPortNames().OrderBy(a => a.Length > 3 && int.TryParse(a.Substring(3), out num) ? num : 0).ToArray();
        }

        /// <summary>
        /// Toggles the connection. Closing always updates the status text, even when Close throws.
        /// When called from code with a null sender, a close failure refreshes the controls and is
        /// raised as ApplicationException; a button click ignores it. Opening does nothing while
        /// the port or baud field is empty. Otherwise it configures 8 data bits, one stop bit and
        /// no parity, and raises RTS and DTR only after Open succeeds.
        /// </summary>
        private void btnComPort_Click(object sender, EventArgs e)
        {

            bool ComPortExceptionError;

            if (ConnectedComPort.IsOpen)
            {
                ComPortExceptionError = false;
                try
                {
                    ConnectedComPort.Close();
                }
                catch (Exception)
                {
                    ComPortExceptionError = true;
                }
                finally
                {
                    lblStatusBar.Text = cmbPortName.Text + " is closed!!";
                }
                if (ComPortExceptionError && sender == null)
                {
                    EnableControlsBySerialPortStatus();
                    throw new ApplicationException("ExceptionOnCloseSerialPort");
                }
            }
            else
            {
                if (cmbPortName.Text == String.Empty || comboBaudRate.Text == String.Empty)
                {
                    return;
                }
                ConnectedComPort.BaudRate = Int32.Parse(comboBaudRate.Text);
                ConnectedComPort.DataBits = 8;
                ConnectedComPort.StopBits = StopBits.One;
                ConnectedComPort.Parity = Parity.None;
                ConnectedComPort.PortName = cmbPortName.Text;
                ComPortExceptionError = false;
                try
                {
                    ConnectedComPort.Open();
                    ConnectedComPort.RtsEnable = true;
                    ConnectedComPort.DtrEnable = true;
                }
                catch (Exception)
                {
                    ComPortExceptionError = true;
                }
                // On failure the port is closed if it did get open, and the handler returns before
                // EnableControlsBySerialPortStatus, so the controls stay as they were.
                if (ComPortExceptionError)
                {
                    string SerialPortError = ApplicationLanguageResources.GetString("MessageString_OpenSerialPortError", ApplicationLanguageCulture);
                    String MessageString_SerialPortUnavalible = ApplicationLanguageResources.GetString("MessageString_SerialPortUnavalible", ApplicationLanguageCulture);
                    MessageBox.Show(SerialPortError, MessageString_SerialPortUnavalible,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    if (ConnectedComPort.IsOpen) ConnectedComPort.Close();
                    return;
                }

                lblStatusBar.Text = cmbPortName.Text + " is opened!!";
            }

            EnableControlsBySerialPortStatus();
        }

        /// <summary>
        /// Classifies the reply by its last byte, so a multi-byte answer counts once its final byte
        /// arrives. ASCII_NULL or ACK marks a positive answer, NAK a negative one, and a lone
        /// XMODEM_PROTOCOL_WAITING byte counts as positive. Any other single byte is discarded by
        /// resetting the length, so it cannot sit in front of the next reply. A longer buffer
        /// without a recognised final byte waits for more data.
        /// </summary>
        private void CheckReceiveData()
        {
            if (RS232ReceiveBufferLength > 0)
            {
                if (RS232ReceiveBuffer[RS232ReceiveBufferLength - 1] == ASCII_NULL)
                {
                    IsDisplayDeviceAnswered = true;
                    IsReceivedAcknowledge = true;
                }
                else if (RS232ReceiveBuffer[RS232ReceiveBufferLength - 1] == XMODEM_PROTOCOL_ACK)
                {
                    IsDisplayDeviceAnswered = true;
                    IsReceivedAcknowledge = true;
                    // IsReadyForNextPacket is raised only while tmrXModemSendNextPacket runs, so
                    // ordinary commands leave it untouched.
                    if (tmrXModemSendNextPacket.Enabled)
                    {
                        IsReadyForNextPacket = true;
                    }
                }
                else if (RS232ReceiveBuffer[RS232ReceiveBufferLength - 1] == XMODEM_PROTOCOL_NAK)
                {
                    IsDisplayDeviceAnswered = true;
                    // The flag ends false when the XModem timer is stopped and true when it runs.
                    // IsReceivedAcknowledge false is what tmrCheckFinalAnswered turns into
                    // FinalAnswerNAK.
                    IsReadyForNextPacket = false;  // resend again
                    IsReceivedAcknowledge = false;
                    if (tmrXModemSendNextPacket.Enabled)
                    {
                        IsReadyForNextPacket = true;  // resend again
                    }
                }
                else if (RS232ReceiveBufferLength == 1 && RS232ReceiveBuffer[0] == XMODEM_PROTOCOL_WAITING)
                {
                    IsDisplayDeviceAnswered = true;
                    IsReceivedAcknowledge = true;
                }
                else if (RS232ReceiveBufferLength == 1)
                {
                    RS232ReceiveBufferLength = 0;
                }
            }
        }

        /// <summary>
        /// Starts polling with a limit in milliseconds. A limit of 0 makes the tick handler use
        /// APPLICATION_TIMEOUT_MS instead.
        /// </summary>
        private void WaitingDeviceFinalAnswered(UInt32 Timeout)
        {
            // wait device answered
            PortMeasureTimeout = Timeout;
            tmrCheckFinalAnswered.Enabled = true;
        }

        /// <summary>
        /// Polls the flags set by CheckReceiveData. A negative answer becomes FinalAnswerNAK only
        /// over None or Completed, and a positive one becomes Completed only over None, so a result
        /// stored elsewhere survives. Without an answer, elapsed time is estimated by adding
        /// Interval per tick. With Interval 100 and a 5000 ms limit, the 51st tick reaches 5100 and
        /// ends the wait. Both endings stop the timer before invoking the callback.
        /// </summary>
        private void tmrCheckFinalAnswered_Tick(object sender, EventArgs e)
        {
            if (IsDisplayDeviceAnswered)
            {
                // received device answer!!
                tmrCheckFinalAnswered.Enabled = false;
                IsDisplayDeviceAnswered = false;
                PortMeasureTimer = 0;
                if (!IsReceivedAcknowledge)
                {
                    if (DeviceCommandResultArray[(int)CurrentDeviceCommand] == EnumTransferDoneResult.None
                        || DeviceCommandResultArray[(int)CurrentDeviceCommand] == EnumTransferDoneResult.Completed)
                    {
                        DeviceCommandResultArray[(int)CurrentDeviceCommand] = EnumTransferDoneResult.FinalAnswerNAK;
                    }
                }
                else
                {
                    // receive device answer is normal
                    if (DeviceCommandResultArray[(int)CurrentDeviceCommand] == EnumTransferDoneResult.None)
                    {
                        DeviceCommandResultArray[(int)CurrentDeviceCommand] = EnumTransferDoneResult.Completed;
                    }
                }
                if (TransferFunctionCallBack != null)
                {
                    TransferFunctionCallBack();
                }
            }
            else
            {
                // not yet receive device answered
                PortMeasureTimer += (uint)tmrCheckFinalAnswered.Interval;

                // comm timeout just use PortMeasureTimeout
                if (PortMeasureTimeout != 0)
                {
                    if (PortMeasureTimer > PortMeasureTimeout)
                    {
                        tmrCheckFinalAnswered.Enabled = false;
                        PortMeasureTimer = 0;
                        // A per-command timeout, like a NAK, replaces only None or Completed.
                        if (DeviceCommandResultArray[(int)CurrentDeviceCommand] == EnumTransferDoneResult.None
                            || DeviceCommandResultArray[(int)CurrentDeviceCommand] == EnumTransferDoneResult.Completed)
                        {
                            DeviceCommandResultArray[(int)CurrentDeviceCommand] = EnumTransferDoneResult.FinalAnswerTimeout;
                        }
                        if (TransferFunctionCallBack != null)
                        {
                            TransferFunctionCallBack();
                        }
                    }
                }
                else
                {
                    // The application-wide limit applies when no per-command timeout was given,
                    // and its result overwrites whatever the slot held.
                    if (PortMeasureTimer > APPLICATION_TIMEOUT_MS)
                    {
                        tmrCheckFinalAnswered.Enabled = false;
                        PortMeasureTimer = 0;
                        DeviceCommandResultArray[(int)CurrentDeviceCommand] = EnumTransferDoneResult.ApplicationTimeout;
                        if (TransferFunctionCallBack != null)
                        {
                            TransferFunctionCallBack();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sends the already prepared RS232SendBuffer as Command. The result slot and answer flags
        /// are reset before writing, so an answer left over from an earlier command cannot complete
        /// this one. Without a callback, the bytes are sent and no wait is started, and
        /// TransferFunctionCallBack is cleared so no earlier handler runs for this command.
        /// </summary>
        private void SendDeviceCommand(EnumDeviceCommand Command, TransferDoneEventHandler CallBackFunction, UInt32 CallBackTimeout)
        {
            CurrentDeviceCommand = Command;
            DeviceCommandResultArray[(int)Command] = EnumTransferDoneResult.None;
            if (CallBackFunction != null)
            {
                TransferFunctionCallBack = new TransferDoneEventHandler(CallBackFunction);
            }
            else
            {
                TransferFunctionCallBack = null;
            }
            PortMeasureTimer = 0;
            IsDisplayDeviceAnswered = false;
            IsReceivedAcknowledge = false;
            // port send
            port_DataSend();
            // start waiting for the final answer
            if (CallBackFunction != null)
            {
                WaitingFinalAnsweredCallBack(CallBackTimeout);
            }
        }

        /// <summary>
        /// Each BuildCommand_ method writes its bytes from index 0 and sets RS232SendBufferLength
        /// before sending, and each returns without sending while the port is closed. This one
        /// sends three bytes with no callback.
        /// </summary>
        private void BuildCommand_ResetDeviceConfiguration()
        {
            if (!ConnectedComPort.IsOpen) return;
            RS232SendBuffer[0] = 0x1F;
            RS232SendBuffer[1] = 0x28;
            RS232SendBuffer[2] = 0x52;
            RS232SendBufferLength = 3;
            SendDeviceCommand(EnumDeviceCommand.SetSingleDisplayCommandItem, null, 0);
        }

        /// <summary>
        /// The frame is a prefix byte, a code chosen by ImageKind and a zero byte. Poster and
        /// full-screen kinds then add the name in single-byte form and a zero terminator, so
        /// A01P000.JPG gives 3 + 11 + 1 = 15 bytes. An ImageKind matching none of the three
        /// constants returns without sending.
        /// </summary>
        private void BuildCommand_DisplayImageByName(byte ImageKind, String ImageName)
        {
            if (ImageName == String.Empty || !ConnectedComPort.IsOpen) return;
            Byte[] ImageFileNameArray = UnicodeStringToByteArray(ImageName , false);
            RS232SendBufferLength = 0;
            RS232SendBuffer[RS232SendBufferLength++] = 0x1F;
            if (ImageKind == IMAGE_KIND_DEFAULT) RS232SendBuffer[RS232SendBufferLength++] = 0x79;
            else if (ImageKind == IMAGE_KIND_POSTER) RS232SendBuffer[RS232SendBufferLength++] = 0x7D;
            else if (ImageKind == IMAGE_KIND_FULLSCREEN) RS232SendBuffer[RS232SendBufferLength++] = 0x8D;
            else return;
            RS232SendBuffer[RS232SendBufferLength++] = 0x00;
            if (ImageKind != IMAGE_KIND_DEFAULT)
            {
                for (int Index = 0; Index < ImageFileNameArray.Length; Index++)
                {
                    RS232SendBuffer[RS232SendBufferLength++] = ImageFileNameArray[Index];
                }
                RS232SendBuffer[RS232SendBufferLength++] = 0x00;
            }
            SendDeviceCommand(EnumDeviceCommand.DisplayImageByName, null, 0);
        }

        private void BuildCommand_DisplayDefaultImage()
        {
            if (!ConnectedComPort.IsOpen) return;
            RS232SendBuffer[0] = 0x1F;
            RS232SendBuffer[1] = 0x79;
            RS232SendBuffer[2] = 0x00;
            RS232SendBufferLength = 3;
            SendDeviceCommand(EnumDeviceCommand.DisplayDefaultImage, null, 0);
        }

        /// <summary>
        /// Two-byte delete request. Its outcome reaches CallBackFunction after the answer or after
        /// CallBackTimeout.
        /// </summary>
        private void BuildCommand_DeleteDefaultImage(TransferDoneEventHandler CallBackFunction, UInt32 CallBackTimeout)
        {
            if (!ConnectedComPort.IsOpen) return;
            RS232SendBuffer[0] = 0x1F;
            RS232SendBuffer[1] = 0x7A;
            RS232SendBufferLength = 2;
            SendDeviceCommand(EnumDeviceCommand.DeleteDefaultImage, CallBackFunction, CallBackTimeout);
        }

        /// <summary>
        /// The poster kind selects one code byte, and any other kind selects the second.
        /// </summary>
        private void BuildCommand_DeleteAllDeviceImages(byte ImageKind, TransferDoneEventHandler CallBackFunction, UInt32 CallBackTimeout)
        {
            if (!ConnectedComPort.IsOpen) return;
            RS232SendBuffer[0] = 0x1F;
            if (ImageKind == IMAGE_KIND_POSTER) RS232SendBuffer[1] = 0x77;
            else RS232SendBuffer[1] = 0x87;
            RS232SendBufferLength = 2;
            SendDeviceCommand(EnumDeviceCommand.DeleteAllDeviceImages, CallBackFunction, CallBackTimeout);
        }

        /// <summary>
        /// IsReadDeviceFreeMemorySize is set before sending, which makes the DeviceFreeMemorySize
        /// getter return the stored value instead of 0.
        /// </summary>
        private void BuildCommand_GetFreeMemorySize(TransferDoneEventHandler CallBackFunction, UInt32 CallBackTimeout)
        {
            if (!ConnectedComPort.IsOpen) return;
            IsReadDeviceFreeMemorySize = true;
            RS232SendBuffer[0] = 0x1F;
            RS232SendBuffer[1] = 0x28;
            RS232SendBuffer[2] = 0x47;
            RS232SendBuffer[3] = 0x66;
            RS232SendBufferLength = 4;
            SendDeviceCommand(EnumDeviceCommand.GetFreeMemorySize, CallBackFunction, CallBackTimeout);
        }
        /// <summary>
        /// Saves the editor's availability and disables the editor until
        /// ReadDeviceConfigurationCallBack runs. The answer gets up to 5000 ms.
        /// </summary>
        private void btnReadDeviceConfiguration_Click(object sender, EventArgs e)
        {
            if (!ConnectedComPort.IsOpen) return;
            IsEditorAvailableBackup = IsEditorAvailable;
            SetEditorAvailableCondition(false);

            RS232SendBuffer[0] = 0x1F;
            RS232SendBuffer[1] = 0x28;
            RS232SendBuffer[2] = 0x47;
            RS232SendBuffer[3] = 0x73;
            RS232SendBufferLength = 4;
            SendDeviceCommand(EnumDeviceCommand.GetAllDisplayCommandItems, new TransferDoneEventHandler(ReadDeviceConfigurationCallBack),5000);
        }

        /// <summary>
        /// A completed reply must start with INPUT_INDICATOR_SYMBOL. The bytes between that symbol
        /// and the final byte are decoded with the system default encoding, so a 10-byte reply
        /// yields bytes 1 to 8. Only a reply that parses returns early with the editor enabled;
        /// every failure path shows a message and restores the saved availability.
        /// </summary>
        private void ReadDeviceConfigurationCallBack()
        {
            TransferFunctionCallBack = null;
            if (DeviceCommandResultArray[(int)EnumDeviceCommand.GetAllDisplayCommandItems] == EnumTransferDoneResult.Completed)
            {
                if (RS232ReceiveBuffer[0] == INPUT_INDICATOR_SYMBOL)
                {
                    String DeviceDataString = System.Text.Encoding.Default.GetString(RS232ReceiveBuffer, 1, RS232ReceiveBufferLength - 2);
                    if (UpdateAllDisplayCommandFromDevice(DeviceDataString))
                    {
                        UpdateAllDisplayControls();
                        RefreshGraphicSettingControls();
                        SetEditorAvailableCondition(true);
                        return;
                    }
                    else
                    {
                        String MessageString_ErrorMessage = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                        MessageBox.Show("Cannot Analysis Received Message!!", MessageString_ErrorMessage,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    String MessageString_ErrorMessage = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                    MessageBox.Show("Cannot Analysis Received Message!!", MessageString_ErrorMessage,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {

                String ErrorMessageString = "Read Device Configuration Failed!! (" + DeviceCommandResultArray[(int)EnumDeviceCommand.GetAllDisplayCommandItems].ToString() + ")";
                String MessageString_ErrorMessage = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                MessageBox.Show(ErrorMessageString, MessageString_ErrorMessage,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            SetEditorAvailableCondition(IsEditorAvailableBackup);
        }
    }
}

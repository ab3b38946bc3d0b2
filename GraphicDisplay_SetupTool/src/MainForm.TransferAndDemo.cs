/*
 * Drives firmware and image transfers to a display device over the serial port, and sends single
 * display commands from demo buttons. An image download starts from a button click that first
 * queries free memory (and, for albums, deletes existing images). Each query's callback sets a
 * flag and calls the click handler again. TransferImageToDevice sends a start request, then either
 * streams the file at once in direct mode or leaves the XModem timer to send framed packets after
 * the device's first answer. The timer and the callbacks share CurrentBinaryPosition,
 * DownloadFrameSequence, the answered and acknowledge flags and DeviceCommandResultArray, and each
 * step reports through TransferFunctionCallBack. The remaining handlers fill RS232SendBuffer with
 * fixed bytes or entered values and pass it to SendDeviceCommand.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Media;
using System.Text;
using System.Windows.Forms;
using MessagingToolkit.Barcode;

namespace GraphicDisplay_SetupTool
{
    public partial class MainForm : Form
    {
        //開始下載韌體檔案
        private void DownloadFirmwareFileCallBack()
        {
            // Cleared first so that only the continue case below sets it again. After completion
            // or failure, no later step calls back into this method.
            TransferFunctionCallBack = null;

            /*************
             * 重置顯示回應變數
             * **/
            IsDisplayDeviceAnswered = false;

            /**************
             * 確認最後指令結果是否為完成
             * 有兩個完成執行的情況
             * 1 = 第一次回應，因為第一次回應之後，要傳送Packet Data
             * 2 = 全部資料傳送完成，所以此時為完成結束狀態
             * **/
            EnumTransferDoneResult lastResult = DeviceCommandResultArray[(int)EnumDeviceCommand.DownloadFirmwareXModemMode];
            // A Completed result with the position still 0 means the device answered the start
            // request. A Completed result with the position at or past the file end means the
            // closing EOT was answered. Any other result, including Completed with the position
            // part way through the file, falls to the failure branch.
            if ((lastResult == EnumTransferDoneResult.Completed) && (CurrentBinaryPosition == 0))
            {
                /***********
                * 第一次回應要求下一个封包資料傳送
                * **/
                TransferFunctionCallBack = DownloadFirmwareFileCallBack;
                // Acknowledge is set but the answered flag was just cleared, so the first timer
                // tick sends the packet at position 0 without advancing the position or the
                // sequence.
                IsReceivedAcknowledge = true;
                IsReadyForNextPacket = true;

                /**********
                 * 啟動傳送計時器
                 * **/
                this.tmrXModemSendNextPacket.Enabled = true;

            }
            else if ((lastResult == EnumTransferDoneResult.Completed) && (CurrentBinaryPosition >= DownloadFileInformation.Length))
            {
                /**********
                * 全部韌體資料傳送完成結束程式
                * **/
                try
                {
                    // Exceptions are swallowed so the completion message and Close still run
                    // whatever the port button handler does.
                    btnComPort_Click(null, null);
                }
                catch (Exception)
                {
                }

                string messageText = ApplicationLanguageResources.GetString("MessageString_DownloadFirmwareDoneAndExit", ApplicationLanguageCulture);
                string messageCaption = ApplicationLanguageResources.GetString("MessageString_Information", ApplicationLanguageCulture);
                MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                this.Close();
            }
            else
            {
                /*********
                 * 傳送韌體檔案發生失敗
                 * **/
                string messageText = ApplicationLanguageResources.GetString("MessageString_DownloadFirmwareFailed", ApplicationLanguageCulture);
                // The enum name of the result is appended so the message shows which failure
                // occurred, for example ApplicationTimeout after the timer gave up.
                messageText += " (" + DeviceCommandResultArray[(int)EnumDeviceCommand.DownloadFirmwareXModemMode].ToString() + ")";
                string messageCaption = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                SetEditorAvailableCondition(true);
            }

        }
        
        //XModem傳送下一個封包計時器
        private void tmrXModemSendNextPacket_Tick(object sender, EventArgs e)
        {
            // The first-answer callbacks in this file set this flag true. While it stays false,
            // the else branch counts idle time toward the timeout.
            if (IsReadyForNextPacket)
            {
                // Cleared at once so each readiness signal produces a single send, even if the
                // timer ticks again before the device replies.
                IsReadyForNextPacket = false;

                /***********
                 * 重置計時器
                 * **/
                PortMeasureTimer = 0;

                /***********
                 * 檢查額示裝置是否已完成回應，並確認是否已正常收到回應
                 * 如果已經回應，且回應傳送OK，才計算傳送量
                 * **/
                if (IsDisplayDeviceAnswered == true && IsReceivedAcknowledge == true)
                {
                    // The position advances only here, after the device confirmed the previous
                    // packet, so a packet is counted when it is acknowledged rather than when it
                    // is sent.
                    CurrentBinaryPosition += XMODEM_PACKET_LENGTH;

                    /************
                     * 給下載韌體顯示狀態
                     * **/
                    if (CurrentDeviceCommand == EnumDeviceCommand.DownloadFirmwareXModemMode)
                    {
                        // Clamped so the last, shorter packet cannot push Value past Maximum,
                        // which a ProgressBar rejects with an exception. Example with a packet
                        // length of 1024 and Maximum 2500: 0, 1024, 2048, then 2500 instead of
                        // 3072.
                        if ((FirmwareTransferProgressBar.Maximum - FirmwareTransferProgressBar.Value) >= XMODEM_PACKET_LENGTH)
                        {
                            FirmwareTransferProgressBar.Value += XMODEM_PACKET_LENGTH;
                        }
                        else
                        {
                            FirmwareTransferProgressBar.Value = FirmwareTransferProgressBar.Maximum;
                        }
                    }
                    else
                    {
                        // Image transfers use the file progress bar, whose Maximum
                        // TransferImageToDevice sets to the file length.
                        if ((FileTransferProgressBar.Maximum - FileTransferProgressBar.Value) >= XMODEM_PACKET_LENGTH)
                        {
                            FileTransferProgressBar.Value += XMODEM_PACKET_LENGTH;
                        }
                        else
                        {
                            FileTransferProgressBar.Value = FileTransferProgressBar.Maximum;
                        }
                    }

                    /*************
                     * 封包號碼增加序，最大號碼跳轉讀0
                     */
                    if (DownloadFrameSequence == COLOR_DEEP_MAXIMUM)
                    {
                        // The sequence wraps from COLOR_DEEP_MAXIMUM back to 0. Image transfers
                        // start it at 1.
                        DownloadFrameSequence = 0;
                    }
                    else
                    {
                        DownloadFrameSequence = (byte)(DownloadFrameSequence + 1);
                    }
                }
                // Cleared in every case so the next answer has to be a fresh reply to the packet
                // about to be sent.
                IsDisplayDeviceAnswered = false;

                /*********
                 * 檢查額是否已到達檔案結尾，如果結尾則結束傳輸
                 * **/
                if ((CurrentBinaryPosition < DownloadFileInformation.Length) && (IsReceivedAcknowledge == true))
                {
                    UInt16 uCRCResult = 0;
                    int transferLength = XMODEM_PACKET_LENGTH;
                    // The final packet carries only the remaining bytes, and the rest of the
                    // payload area stays zero from the memset. With a packet length of 1024, a
                    // 2500-byte file leaves 452 bytes at position 2048.
                    if ((DownloadFileInformation.Length - CurrentBinaryPosition) < XMODEM_PACKET_LENGTH)
                    {
                        transferLength = (int)(DownloadFileInformation.Length - CurrentBinaryPosition);
                    }

                    /************
                     * 建立回傳封包
                     * **/
                    memset(RS232SendBuffer, 0, 1029);
                    // Frame layout: a start byte, the sequence, COLOR_DEEP_MAXIMUM minus the
                    // sequence, the payload from index 3, then two CRC bytes at 1027 and 1028,
                    // 1029 bytes in all.
                    RS232SendBuffer[0] = XMODEM_PROTOCOL_STX;
                    RS232SendBuffer[1] = DownloadFrameSequence;
                    RS232SendBuffer[2] = (byte)(COLOR_DEEP_MAXIMUM - DownloadFrameSequence);
                    Array.Copy(DownloadFileBuffer, CurrentBinaryPosition, RS232SendBuffer, 3, transferLength);
                    // The CRC covers the payload area only, including any zero padding of a short
                    // last packet, and not the three header bytes.
                    uCRCResult = this.CRCCalculator.CalcCRCITT(RS232SendBuffer, 3, XMODEM_PACKET_LENGTH);
                    // BitConverter yields host byte order. On a little-endian host index 1 is the
                    // high byte, so the CRC goes out high byte first.
                    byte[] crc16Bytes = BitConverter.GetBytes(uCRCResult);
                    RS232SendBuffer[1027] = crc16Bytes[1];
                    RS232SendBuffer[1028] = crc16Bytes[0];

                    /***********
                     * 傳送資料
                    * **/
                    RS232SendBufferLength = 1029;
                    port_DataSend();
                }
                else
                {
                    // The timer stops here so no more data packets go out. The next step is driven
                    // by the device's final answer.
                    tmrXModemSendNextPacket.Enabled = false;

                    if (IsReceivedAcknowledge == true)
                    {
                        // The result is recorded before sending, so the callback run after the
                        // final answer sees Completed for EOT or IOError for CAN.
                        DeviceCommandResultArray[(int)CurrentDeviceCommand] = EnumTransferDoneResult.Completed;
                        RS232SendBuffer[0] = (byte)XModemRESULT.EOT;
                    }
                    else
                    {
                        DeviceCommandResultArray[(int)CurrentDeviceCommand] = EnumTransferDoneResult.IOError;
                        RS232SendBuffer[0] = (byte)XModemRESULT.CAN;
                    }

                    //Send Transer Done Signal
                    RS232SendBufferLength = 1;
                    // The idle timer and both flags are reset so the wait for the final answer
                    // starts from a known state.
                    PortMeasureTimer = 0;
                    IsDisplayDeviceAnswered = false;
                    IsReceivedAcknowledge = false;
                    port_DataSend();

                    // WaitingFinalAnsweredCallBack receives 10000 here, against 5000 for the image
                    // start request and the free-memory query.
                    WaitingFinalAnsweredCallBack(10000);
                }

            }
            else
            {
                /***********
                 * 未Device回應等待放棄
                 * **/
                PortMeasureTimer += (uint)tmrXModemSendNextPacket.Interval;
                if (PortMeasureTimer > APPLICATION_TIMEOUT_MS)
                {
                    tmrXModemSendNextPacket.Enabled = false;
                    PortMeasureTimer = 0;

                    // The timeout is stored under the current command so the callback's failure
                    // branch can report it.
                    DeviceCommandResultArray[(int)CurrentDeviceCommand] = EnumTransferDoneResult.ApplicationTimeout;

                    // The null check is needed because callbacks clear TransferFunctionCallBack on
                    // entry and set it again only to continue.
                    if (TransferFunctionCallBack != null)
                    {
                        TransferFunctionCallBack();
                    }
                }
            }
        }
    
        //圖示檔案傳送至裝置之函數
        private void TransferImageToDevice(EnumDeviceCommand DownloadMode, byte ImageKind, string ImageName, string FullFileName)
        {
            // Each check below only clears this flag, so every rejected argument and read error
            // ends in the same FileError report.
            bool IsExecutable = true;

            /*******
             * 檢查參數
             * **/
            if ((DownloadMode != EnumDeviceCommand.DownloadImageDirectMode) && (DownloadMode != EnumDeviceCommand.DownloadImageXModemMode))
            {
                IsExecutable = false;
            }

            if ((ImageName == String.Empty) || (FullFileName == String.Empty))
            {
                IsExecutable = false;
            }

            // File.Exists returns false for a null or inaccessible path as well as a missing file.
            if(File.Exists(FullFileName) == false)
            {
                IsExecutable = false;
            }

            /************
             * 讀取檔案
             * **/
            if (IsExecutable == true)
            {
                try
                {
                    // The whole file is loaded into memory. DownloadFileBuffer is what both the
                    // timer and the direct-mode loop copy packets from.
                    DownloadFileInformation = new System.IO.FileInfo(FullFileName);
                    DownloadFileBuffer = new byte[DownloadFileInformation.Length];

                    using (FileStream fileHandle = new FileStream(FullFileName, FileMode.Open, FileAccess.Read))
                    {
                        using (BinaryReader readBinaryStream = new BinaryReader(fileHandle))
                        {
                            // ReadBytes with the FileInfo length replaces the preallocated array.
                            // Any read error is caught below and turns into FileError.
                            DownloadFileBuffer = readBinaryStream.ReadBytes((int)DownloadFileInformation.Length);
                            readBinaryStream.Close();
                        }
                        fileHandle.Close();
                    }

                }
                catch (Exception)
                {
                    IsExecutable = false;
                }
            }

            /*********
             * 檢查執行結果
             * **/
            if (IsExecutable == false)
            {
                // Reported through the caller's callback, so its failure branch shows FileError
                // and re-enables the editor instead of waiting on the device.
                DeviceCommandResultArray[(int)DownloadMode] = EnumTransferDoneResult.FileError;
                if (TransferFunctionCallBack != null)
                {
                    TransferFunctionCallBack();
                }
                return;
            }

            /************
             * 設置更新顯示進度條
             * **/
            this.FileTransferProgressBar.Maximum = (int)DownloadFileInformation.Length;
            this.FileTransferProgressBar.Value = 0;

            /*********
             * 重置指令狀態
             * **/
            CurrentDeviceCommand = DownloadMode;
            // None marks the transfer as running. The direct-mode loop relies on it still being
            // None to mark Completed at the end.
            DeviceCommandResultArray[(int)DownloadMode] = EnumTransferDoneResult.None;

            /**********
             * 重置ＸModem變數
             * **/
            PortMeasureTimer = 0;
            IsReadyForNextPacket = false;
            IsDisplayDeviceAnswered = false;
            IsReceivedAcknowledge = false;
            // The callbacks read a position of 0 as the device's first answer to the start
            // request.
            CurrentBinaryPosition = 0;
            DownloadFrameSequence = 1;

            /************
             * 此處無動作，當收到開始傳送K後，Enable此計時器
            * **/
            this.tmrXModemSendNextPacket.Enabled = false;

            /***************
             * 傳送下載開始訊息
             * **/
            RS232SendBufferLength = 0;
            // The start request is built as a fixed leading byte, a byte chosen by image kind, a
            // mode byte (plus the length in direct mode), then the name for non-logo images.
            RS232SendBuffer[RS232SendBufferLength++] = 0x1F;
            if (ImageKind == (byte)EnumDeviceImageAreaKind.LogoImage)
            {
                RS232SendBuffer[RS232SendBufferLength++] = 0x78;
            }
            else if (ImageKind == (byte)EnumDeviceImageAreaKind.DirectImage)
            {
                RS232SendBuffer[RS232SendBufferLength++] = 0x7C;
            }
            else if (ImageKind == (byte)EnumDeviceImageAreaKind.BackgroundImage)
            {
                RS232SendBuffer[RS232SendBufferLength++] = 0x8C;
            }
            else
            {
                return;
            }

            /***********
             * 檢查馬是否為XModem級程式
             * **/
            if (DownloadMode == EnumDeviceCommand.DownloadImageXModemMode)
            {
                RS232SendBuffer[RS232SendBufferLength++] = 0x01;
            }
            else
            {
                // Direct mode sends 0x00 followed by the three low bytes of the length, lowest
                // first on a little-endian host; the fourth byte is not sent. Example: 70000 bytes
                // is 0x011170, sent as 0x70 0x11 0x01.
                byte[] fileLengthBytes = BitConverter.GetBytes((UInt32)DownloadFileInformation.Length);
                RS232SendBuffer[RS232SendBufferLength++] = 0x00;
                RS232SendBuffer[RS232SendBufferLength++] = fileLengthBytes[0];
                RS232SendBuffer[RS232SendBufferLength++] = fileLengthBytes[1];
                RS232SendBuffer[RS232SendBufferLength++] = fileLengthBytes[2];
            }

            /*************
             * 檢查檔案名稱，如果是Logo圖，則不需要加上
             * **/
            if (ImageKind != (byte)EnumDeviceImageAreaKind.LogoImage)
            {
                // The name bytes come from UnicodeStringToByteArray with false and are closed by a
                // 0x00 terminator. Logo requests carry no name.
                byte[] imageNameBytes = UnicodeStringToByteArray(ImageName, false);
                for (int i = 0; i < imageNameBytes.Length; i++)
                {
                    RS232SendBuffer[RS232SendBufferLength++] = imageNameBytes[i];
                }
                RS232SendBuffer[RS232SendBufferLength++] = 0x00;
            }

            /*******
             * 發送請求更新檔案要求
             * **/
            port_DataSend();

            /**********
             * 不同方式傳送檔案
             * **/
            if (DownloadMode == EnumDeviceCommand.DownloadImageXModemMode)
            {
                // XModem mode sends nothing more here. The data packets start from the callback,
                // through the timer, once the device answers the request.
                WaitingFinalAnsweredCallBack(5000);
            }
            else
            {
                // Direct mode streams the whole file in this loop on the calling thread, without
                // waiting for an acknowledge after each chunk.
                while (CurrentBinaryPosition < DownloadFileInformation.Length)
                {
                    int packetLength = XMODEM_PACKET_LENGTH;
                    if ((DownloadFileInformation.Length - CurrentBinaryPosition) < packetLength)
                    {
                        packetLength = (int)DownloadFileInformation.Length - CurrentBinaryPosition;
                    }

                    // Each chunk overwrites the start of the shared send buffer, so the start
                    // request above has to be sent before the loop begins.
                    Array.Copy(DownloadFileBuffer, CurrentBinaryPosition, RS232SendBuffer, 0, packetLength);
                    RS232SendBufferLength = packetLength;
                    CurrentBinaryPosition += packetLength;

                    FileTransferProgressBar.Value += packetLength;

                    // MyDelay(20) spaces the chunks and gives the device time to reply before the
                    // flags are checked.
                    MyDelay(20);

                    // In this mode, a reply flagged as answered and acknowledged during streaming
                    // is taken as the device's error signal. The chunk already copied and counted
                    // is then not sent.
                    if ((IsDisplayDeviceAnswered == true) && (IsReceivedAcknowledge == true))
                    {
                        /******
                         * 接收到額示偵錯誤訊號，結束傳輸
                         * **/
                        DeviceCommandResultArray[(int)DownloadMode] = EnumTransferDoneResult.IOError;
                        break;
                    }
                    port_DataSend();
                }

                /**********
                 * 檢查如果已經傳送完畢，則結束
                 * **/
                if (DeviceCommandResultArray[(int)DownloadMode] == EnumTransferDoneResult.None)
                {
                    // Still None means the loop ran to the end, so the transfer is marked
                    // Completed. An IOError set by the break is kept.
                    DeviceCommandResultArray[(int)DownloadMode] = EnumTransferDoneResult.Completed;
                }
                // The flags and timer are reset so the wait below sees only the device's final
                // answer.
                IsDisplayDeviceAnswered = false;
                IsReceivedAcknowledge = false;
                PortMeasureTimer = 0;
                WaitingFinalAnsweredCallBack(5000);

            }

        }
        
        //開始執行圖片傳輸前，需要先確認傳輸大小是否足夠
        private void GetDeviceFreeMemoryBeforeTransferImage(object sender)
        {
            if (sender == null)
            {
                return;
            }

            // Only Button senders are accepted, because the callback casts the stored sender to
            // Button to find which handler to call again.
            if (sender.GetType().ToString() != "System.Windows.Forms.Button")
            {
                return;
            }

            // Stored in a field because the callback runs later and takes no parameters.
            CallerObjectForTransferImageToDevice = sender;

            BuildCommand_GetFreeMemorySize(GetDeviceFreeMemoryBeforeTransferImageCallBack, 5000);
        }
        
        //開始執行圖片傳輸前，確認傳輸大小是否足夠之返回函數
        private void GetDeviceFreeMemoryBeforeTransferImageCallBack()
        {
            // Cleared so a later command does not run this callback again.
            TransferFunctionCallBack = null;
            if (CallerObjectForTransferImageToDevice == null)
            {
                return;
            }

            // Set true even if the query failed, so the click handler goes on to its size check
            // instead of querying again. With DeviceFreeMemorySize left at 0, that check stops any
            // image of non-negative size.
            IsReadDeviceFreeMemoryBeforeTransferImage = true;
            DeviceFreeMemorySize = 0;
            if (DeviceCommandResultArray[(int)EnumDeviceCommand.GetFreeMemorySize] == EnumTransferDoneResult.Completed)
            {
                // Provisionally set to AnalysisMessageError, and set back to Completed only after
                // a successful parse.
                DeviceCommandResultArray[(int)EnumDeviceCommand.GetFreeMemorySize] = EnumTransferDoneResult.AnalysisMessageError;
                if (RS232ReceiveBuffer[0] == INPUT_INDICATOR_SYMBOL)
                {
                    try
                    {
                        // Parses the characters between the indicator byte and one trailing byte.
                        // Example: indicator, "123456", terminator gives a length of 8, so 6
                        // characters from index 1 parse to 123456.
                        DeviceFreeMemorySize = UInt32.Parse(Encoding.Default.GetString(RS232ReceiveBuffer, 1, RS232ReceiveBufferLength - 2));
                        DeviceCommandResultArray[(int)EnumDeviceCommand.GetFreeMemorySize] = EnumTransferDoneResult.Completed;
                    }
                    catch (Exception)
                    {
                        DeviceFreeMemorySize = 0;
                    }

                }

            }

            // Dispatch depends on the control names. A name not listed ends the chain here without
            // a transfer.
            string sName = ((System.Windows.Forms.Button)CallerObjectForTransferImageToDevice).Name;
            switch (sName)
            {
                case "btnDownloadDefaultImage":
                    btnDownloadDefaultImage_Click(CallerObjectForTransferImageToDevice, null);
                    break;
                case "btnDownloadAlbumImages":
                    btnDownloadAlbumImages_Click(CallerObjectForTransferImageToDevice, null);
                    break;
                default:
                    break;
            }

        }

        //開始執行圖片傳輸前，需要先將裝置中所有資料圖片暨背景圖檔案刪除
        private void DeleteAllImagesFromDevice(byte ImageKind, object sender)
        {
            if (sender == null)
            {
                return;
            }

            // Same Button check as the free-memory query, for the same cast in the callback.
            if (sender.GetType().ToString() != "System.Windows.Forms.Button")
            {
                return;
            }

            CallerObjectForTransferImageToDevice = sender;

            // ImageKind is passed through from the album handler, which picks it from the album
            // kind.
            BuildCommand_DeleteAllDeviceImages(ImageKind, DeleteAllImagesFromDeviceCallBack, 5000);

        }

        //開始執行圖片傳輸前，需要先將裝置中所有資料圖片暨背景圖檔案刪除 返回函數
        private void DeleteAllImagesFromDeviceCallBack()
        {
            // Cleared so a later command does not run this callback again.
            TransferFunctionCallBack = null;
            if (CallerObjectForTransferImageToDevice == null)
            {
                return;
            }
            // This flag lets the album handler, when called again, skip the delete and check its
            // result instead.
            IsDeleteAllDeviceImagesBeforeTransferImage = true;

            // Only the album button continues after the delete. Any other button stops here.
            if (((System.Windows.Forms.Button)CallerObjectForTransferImageToDevice).Name == "btnDownloadAlbumImages")
            {
                btnDownloadAlbumImages_Click(CallerObjectForTransferImageToDevice, null);
            }

        }

        //按鍵觸發事件---Download Default Image
        private void btnDownloadDefaultImage_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // IsSettingDefaultImage and an open port are both required; otherwise the click does
            // nothing.
            if (IsSettingDefaultImage == false)
            {
                return;
            }
            if (ConnectedComPort.IsOpen == false)
            {
                return;
            }

            /**************
             * 確認是否已完成檢查免費空間動作
             * **/
            if (IsReadDeviceFreeMemoryBeforeTransferImage == false)
            {
                // First pass: starts the free-memory query, whose callback calls this handler
                // again with the same button.
                GetDeviceFreeMemoryBeforeTransferImage(sender);
                return;
            }

            // Cleared on the second pass so the next user click queries free memory again rather
            // than reusing an old value.
            IsReadDeviceFreeMemoryBeforeTransferImage = false;

            /************
             * 檢查Device是否有空間執行下載動作
             * **/
            if (DeviceDefaultImage.ImageSize >= DeviceFreeMemorySize)
            {
                string messageText = "Free Memory on Device is NOT Enough for Download Logo Image!!";
                string messageCaption = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            /*************
             * 開始傳送
             * **/
            GrobalTransferProgressBar.Visible = false;
            // The album item count is hidden because only a single logo is sent.
            lblTransferItemsCount.Visible = false;
            // The editor stays disabled until a callback re-enables it on success or failure.
            SetEditorAvailableCondition(false);
            // The callback has to be set before TransferImageToDevice, which calls it directly on
            // file errors.
            TransferFunctionCallBack = DownloadDefaultImageCallBack;
            // The logo goes in XModem mode, and its path is joined to the file name with a
            // backslash.
            TransferImageToDevice(EnumDeviceCommand.DownloadImageXModemMode, (byte)EnumDeviceImageAreaKind.LogoImage, DeviceDefaultImage.ImageName, DeviceDefaultImage.PathName + "\\" + DeviceDefaultImage.FileName);
        }

        //按鍵觸發事件---Download Default Image 返回函數
        private void DownloadDefaultImageCallBack()
        {
            // Cleared so that only the first-answer case sets it again.
            TransferFunctionCallBack = null;
            
            /***********
             * 重置顯示回應變數
             * **/
            IsDisplayDeviceAnswered = false;

            /***********
             * 確認執行結果
             * **/
            if (DeviceCommandResultArray[(int)CurrentDeviceCommand] == EnumTransferDoneResult.Completed)
            {
                // A position of 0 means this is the answer to the start request, because the
                // position only advances after a data packet is acknowledged. A later Completed is
                // the answer to EOT.
                if (CurrentBinaryPosition == 0)
                {
                    /***********
                    * 第一次回應要求下一个封包資料傳送
                    * **/
                    TransferFunctionCallBack = DownloadDefaultImageCallBack;
                    // Same first-tick arrangement as the firmware callback: acknowledge true and
                    // answered false, so position 0 is sent without advancing.
                    IsReceivedAcknowledge = true;
                    IsReadyForNextPacket = true;

                    /**********
                     * 啟動傳送計時器
                     * **/
                    this.tmrXModemSendNextPacket.Enabled = true;
                }
                else
                {
                    SetEditorAvailableCondition(true);
                    // BuildCommand_DisplayDefaultImage is issued right after a successful
                    // download, before the message box.
                    BuildCommand_DisplayDefaultImage();
                    string messageCaption = ApplicationLanguageResources.GetString("MessageString_Information", ApplicationLanguageCulture);
                    MessageBox.Show("Download Default Image to Device Completed.", messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                /**************
                 * 錯誤訊息
                 * **/
                SetEditorAvailableCondition(true);
                string messageText = "Download Default Image to Device Failed!! (" + DeviceCommandResultArray[(int)CurrentDeviceCommand].ToString() + ")";
                string messageCaption = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

        }

        //按鍵觸發事件---Download Selected Album Images
        private void btnDownloadAlbumImages_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (ConnectedComPort.IsOpen == false)
            {
                return;
            }
            // Needs a selected album with image names and a non-empty image list.
            if ((comboUserAlbums.SelectedIndex < 0) || (ImageNameStringsForCurrentAlbum.Count <= 0))
            {
                return;
            }
            if (ImageAlbumCollection[comboUserAlbums.SelectedIndex].ImageListCollection.Count <= 0)
            {
                return;
            }

            // Default albums go to the DirectImage area and all others to BackgroundImage. The
            // callback repeats this choice for each image.
            byte ImageKind = (byte)EnumDeviceImageAreaKind.DirectImage;
            if (ImageAlbumCollection[comboUserAlbums.SelectedIndex].AlbumKind != (byte)EnumAlbumKind.DefaultAlbum)
            {
                ImageKind = (byte)EnumDeviceImageAreaKind.BackgroundImage;
            }

            /***********
             * 確認是否已經刪除裝置中所有資料圖片與背景圖檔案
             * 如果尚未執行則，前往執行
             * **/
            if (IsDeleteAllDeviceImagesBeforeTransferImage == false)
            {
                // First pass: deletes the existing images. The delete callback calls this handler
                // again with the same button.
                DeleteAllImagesFromDevice(ImageKind, sender);
                return;
            }

            /**********
             * 確認是否已完成傳輸前刪除所有裝置中圖片動作
             * ****/
            if ((DeviceCommandResultArray[(int)EnumDeviceCommand.DeleteAllDeviceImages] == EnumTransferDoneResult.Completed)
                || (DeviceCommandResultArray[(int)EnumDeviceCommand.DeleteAllDeviceImages] == EnumTransferDoneResult.FinalAnswerNAK))
            {
                /**********
                 * 確認是否已完成檢查免費空間動作
                 * **/
                if (IsReadDeviceFreeMemoryBeforeTransferImage == false)
                {
                    // Second pass: runs the free-memory query, whose callback calls this handler a
                    // third time with both flags set.
                    GetDeviceFreeMemoryBeforeTransferImage(sender);
                    return;
                }

                // Both flags are cleared so the next user click runs the full delete and query
                // sequence again.
                IsReadDeviceFreeMemoryBeforeTransferImage = false;
                IsDeleteAllDeviceImagesBeforeTransferImage = false;

                int userAlbumIndex = comboUserAlbums.SelectedIndex;
                // The first image is sent here. The callback fetches each later one by the index
                // CompletedDownloadImageCount.
                IMAGEITEM currentImageItem = ImageAlbumCollection[userAlbumIndex].ImageListCollection[0];
                string fullFileName = currentImageItem.PathName + "\\" + currentImageItem.FileName;
                GrobalDownloadImageCount = ImageAlbumCollection[userAlbumIndex].ImageListCollection.Count;
                CompletedDownloadImageCount = 0;
                uint downloadMemorySumSize = 0;
                for (int i = 0; i < GrobalDownloadImageCount; i++)
                {
                    // Sizes are summed as uint, and the total has to stay strictly below the free
                    // memory. Example: images of 4000 and 6000 bytes need more than 10000 bytes
                    // free.
                    downloadMemorySumSize += (uint)ImageAlbumCollection[userAlbumIndex].ImageListCollection[i].ImageSize;
                }

                /************
                * 檢查Device是否有空間執行下載動作
                * **/
                if (downloadMemorySumSize >= DeviceFreeMemorySize)
                {
                    string messageText = "Free Memory on Device is NOT Enough for Download Album!!";
                    string messageCaption = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                    MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }

                /***********
                * 開始下載
                * **/
                GrobalTransferProgressBar.Maximum = GrobalDownloadImageCount;
                GrobalTransferProgressBar.Value = 0;
                lblTransferItemsCount.Text = CompletedDownloadImageCount.ToString() + " / " + GrobalDownloadImageCount.ToString();
                SetEditorAvailableCondition(false);
                TransferFunctionCallBack = DownloadAlbumImagesCallBack;
                // Album images go in direct mode, each with its own start request carrying its
                // length and name.
                TransferImageToDevice(EnumDeviceCommand.DownloadImageDirectMode, ImageKind, currentImageItem.ImageName, fullFileName);
            }
            else
            {
                /**************
                 * 錯誤訊息
                 * **/
                IsDeleteAllDeviceImagesBeforeTransferImage = false;
                // The flag was cleared above, so a retry click starts again with the delete.
                string messageText = "Download Album Failed on DeleteAllDeviceImages!! (" + DeviceCommandResultArray[(int)EnumDeviceCommand.DeleteAllDeviceImages].ToString() + ")";
                string messageCaption = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        //按鍵觸發事件---Download Selected Album Images 返回函數
        private void DownloadAlbumImagesCallBack()
        {
            // The result of the image just finished is read once and drives both the counter and
            // the decision to continue or stop.
            EnumTransferDoneResult lastCommandResult = DeviceCommandResultArray[(int)CurrentDeviceCommand];

            /**********************
             * 設置完成數量
             * **/
            if (lastCommandResult == EnumTransferDoneResult.Completed)
            {
                // Only a Completed image advances the count, which is also the index of the next
                // image to send.
                CompletedDownloadImageCount += 1;
                lblTransferItemsCount.Text = CompletedDownloadImageCount.ToString() + " / " + GrobalDownloadImageCount.ToString();
                GrobalTransferProgressBar.Value = CompletedDownloadImageCount;
            }

            /********
             * 檢查是否已完成最後一個圖檔，繼續傳輸動作
             * **/
            if ((CompletedDownloadImageCount < GrobalDownloadImageCount) && (lastCommandResult == EnumTransferDoneResult.Completed))
            {
                // The album is looked up again from the current combo selection at each step.
                int userAlbumIndex = comboUserAlbums.SelectedIndex;
                IMAGEITEM currentImageItem = ImageAlbumCollection[userAlbumIndex].ImageListCollection[CompletedDownloadImageCount];
                string fullFileName = currentImageItem.PathName + "\\" + currentImageItem.FileName;

                byte ImageKind = (byte)EnumDeviceImageAreaKind.DirectImage;
                if (ImageAlbumCollection[userAlbumIndex].AlbumKind != (byte)EnumAlbumKind.DefaultAlbum)
                {
                    ImageKind = (byte)EnumDeviceImageAreaKind.BackgroundImage;
                }
                // TransferFunctionCallBack is left set to this method so the next image reports
                // back here too.
                TransferImageToDevice(EnumDeviceCommand.DownloadImageDirectMode, ImageKind, currentImageItem.ImageName, fullFileName);
            }
            else
            {
                /***********
                 * 重置回輔函數
                 * **/
                TransferFunctionCallBack = null;
                // Reached after the last image or on the first failure. Images after a failed one
                // are not sent.
                SetEditorAvailableCondition(true);

                /**************
                 * 顯示錯誤訊息
                 * **/
                if (lastCommandResult == EnumTransferDoneResult.Completed)
                {
                    string messageCaption = ApplicationLanguageResources.GetString("MessageString_Information", ApplicationLanguageCulture);
                    MessageBox.Show("Download Selected Album to Device Completed.", messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    string messageText = "Download Selected Album to Device Failed!! (" + lastCommandResult.ToString() + ")";
                    string messageCaption = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                    MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        //按鍵觸發事件---Device Cursor On
        private void btnCursorOn_Click(object sender, EventArgs e)
        {
            // Each demo handler puts its command bytes at the start of the shared send buffer,
            // sets the length, and calls SendDeviceCommand with no extra data. Nothing is sent
            // while the port is closed.
            if (ConnectedComPort.IsOpen == false)
            {
                return;
            }

            RS232SendBuffer[0] = 0x15;
            RS232SendBufferLength = 1;

            SendDeviceCommand(EnumDeviceCommand.DeviceEmulationCommands, null, 0);

        }

        //按鍵觸發事件---Device Cursor Off
        private void btnCursorOff_Click(object sender, EventArgs e)
        {
            if (ConnectedComPort.IsOpen == false)
            {
                return;
            }

            RS232SendBuffer[0] = 0x16;
            RS232SendBufferLength = 1;

            SendDeviceCommand(EnumDeviceCommand.DeviceEmulationCommands, null, 0);
        }

        //按鍵觸發事件---Cursor Move Home
        private void btnCursorMoveHome_Click(object sender, EventArgs e)
        {
            if (ConnectedComPort.IsOpen == false)
            {
                return;
            }

            RS232SendBuffer[0] = 0x0B;
            RS232SendBufferLength = 1;

            SendDeviceCommand(EnumDeviceCommand.DeviceEmulationCommands, null, 0);
        }

        //按鍵觸發事件---Cursor Move NewLine
        private void btnCursorMoveLeftMost_Click(object sender, EventArgs e)
        {
            if (ConnectedComPort.IsOpen == false)
            {
                return;
            }

            RS232SendBuffer[0] = 0x0D;
            RS232SendBufferLength = 1;

            SendDeviceCommand(EnumDeviceCommand.DeviceEmulationCommands, null, 0);
        }

        //按鍵觸發事件---Cursor Move Right Most
        private void btnCursorMoveRightMost_Click(object sender, EventArgs e)
        {
            if (ConnectedComPort.IsOpen == false)
            {
                return;
            }

            // Two-byte commands set the length to 2 so that both bytes are included.
            RS232SendBuffer[0] = 0x1F;
            RS232SendBuffer[1] = 0x0D;
            RS232SendBufferLength = 2;

            SendDeviceCommand(EnumDeviceCommand.DeviceEmulationCommands, null, 0);
        }

        //按鍵觸發事件---Cursor Move Up
        private void btnCursorMoveUp_Click(object sender, EventArgs e)
        {
            if (ConnectedComPort.IsOpen == false)
            {
                return;
            }

            RS232SendBuffer[0] = 0x1F;
            RS232SendBuffer[1] = 0x0A;
            RS232SendBufferLength = 2;

            SendDeviceCommand(EnumDeviceCommand.DeviceEmulationCommands, null, 0);
        }

        //按鍵觸發事件---Cursor Move Down
        private void btnCursorMoveDown_Click(object sender, EventArgs e)
        {
            if (ConnectedComPort.IsOpen == false)
            {
                return;
            }

            RS232SendBuffer[0] = 0x0A;
            RS232SendBufferLength = 1;

            SendDeviceCommand(EnumDeviceCommand.DeviceEmulationCommands, null, 0);
        }

        //按鍵觸發事件---Cursor Move Left
        private void btnCursorMoveLeft_Click(object sender, EventArgs e)
        {
            if (ConnectedComPort.IsOpen == false)
            {
                return;
            }

            RS232SendBuffer[0] = 0x08;
            RS232SendBufferLength = 1;

            SendDeviceCommand(EnumDeviceCommand.DeviceEmulationCommands, null, 0);
        }

        //按鍵觸發事件---Cursor Move Right
        private void btnCursorMoveRight_Click(object sender, EventArgs e)
        {
            if (ConnectedComPort.IsOpen == false)
            {
                return;
            }

            RS232SendBuffer[0] = 0x09;
            RS232SendBufferLength = 1;

            SendDeviceCommand(EnumDeviceCommand.DeviceEmulationCommands, null, 0);
        }

        //按鍵觸發事件---Clear Display Screen
        private void btnClearDisplayScreen_Click(object sender, EventArgs e)
        {
            if (ConnectedComPort.IsOpen == false)
            {
                return;
            }

            RS232SendBuffer[0] = 0x0C;
            RS232SendBufferLength = 1;

            SendDeviceCommand(EnumDeviceCommand.DeviceEmulationCommands, null, 0);
        }

        //按鍵觸發事件---Clear Cursor Line
        private void btnClearCursorLine_Click(object sender, EventArgs e)
        {
            if (ConnectedComPort.IsOpen == false)
            {
                return;
            }

            RS232SendBuffer[0] = 0x18;
            RS232SendBufferLength = 1;

            SendDeviceCommand(EnumDeviceCommand.DeviceEmulationCommands, null, 0);
        }

        //按鍵觸發事件---Overwrite Mode
        private void btnOverwriteMode_Click(object sender, EventArgs e)
        {
            if (ConnectedComPort.IsOpen == false)
            {
                return;
            }

            RS232SendBuffer[0] = 0x1F;
            RS232SendBuffer[1] = 0x01;
            RS232SendBufferLength = 2;

            SendDeviceCommand(EnumDeviceCommand.DeviceEmulationCommands, null, 0);
        }

        //按鍵觸發事件---Vertical Scroll Mode
        private void btnVerticalScrollMode_Click(object sender, EventArgs e)
        {
            if (ConnectedComPort.IsOpen == false)
            {
                return;
            }


            RS232SendBuffer[0] = 0x1F;
            RS232SendBuffer[1] = 0x02;
            RS232SendBufferLength = 2;

            SendDeviceCommand(EnumDeviceCommand.DeviceEmulationCommands, null, 0);
        }

        //按鍵觸發事件---Horizontal Scroll Mode
        private void btnHorizontalScrollMode_Click(object sender, EventArgs e)
        {
            if (ConnectedComPort.IsOpen == false)
            {
                return;
            }


            RS232SendBuffer[0] = 0x1F;
            RS232SendBuffer[1] = 0x03;
            RS232SendBufferLength = 2;

            SendDeviceCommand(EnumDeviceCommand.DeviceEmulationCommands, null, 0);
        }

        //按鍵觸發事件---Change Text Position
        private void btnChangeTextPosition_Click(object sender, EventArgs e)
        {
            if (ConnectedComPort.IsOpen == false)
            {
                return;
            }

            byte PositionX = 1;
            byte PositionY = 1;

            try
            {
                // byte.Parse limits both values to 0 through 255. A non-numeric or larger entry
                // returns here without any message.
                PositionX = byte.Parse(tbxTextPositionX.Text);
                PositionY = byte.Parse(tbxTextPositionY.Text);
            }
            catch (Exception)
            {
                return;
            }

            // Positions are 1-based and bounded by numericCharCount for X and numericLineCount for
            // Y. Example: with 20 characters and 2 lines, X=20 and Y=2 pass, while Y=3 is
            // rejected.
            if ((PositionX <= 0)
                || (PositionY <= 0)
                || (PositionY > (byte)numericLineCount.Value)
                || (PositionX > (byte)numericCharCount.Value))
            {
                string messageText = "The Input Value of X or Y is Over-Range!!";
                string messageCaption = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            RS232SendBuffer[0] = 0x1F;
            RS232SendBuffer[1] = 0x24;
            RS232SendBuffer[2] = PositionX;
            RS232SendBuffer[3] = PositionY;
            // Both coordinates follow the two command bytes as single bytes, so the length is 4.
            RS232SendBufferLength = 4;

            SendDeviceCommand(EnumDeviceCommand.DeviceEmulationCommands, null, 0);
        }

        //按鍵觸發事件---Send Display Text String
        private void btnSendDisplayTextString_Click(object sender, EventArgs e)
        {
            if (ConnectedComPort.IsOpen == false)
            {
                return;
            }

            bool IsExecuteable = true;

            // Empty text, or no code page selected, gets the same message as a failed conversion.
            if ((tbxDisplayTextString.Text == string.Empty)
                || (comboCodePage.SelectedIndex < 0))
            {
                IsExecuteable = false;
            }

            int iCodePageValue = 0;
            byte[] DisplayTextBytes = null;
            if (IsExecuteable == true)
            {
                // The combo text has to match an EnumDeviceCodePage name, ignoring case, before
                // GetCodePageNumber maps it to a code page number.
                iCodePageValue = GetCodePageNumber((EnumDeviceCodePage)Enum.Parse(typeof(EnumDeviceCodePage), comboCodePage.Text, true));
                DisplayTextBytes = UnicodeStringConvertToCodePage(tbxDisplayTextString.Text, iCodePageValue);
                // A null result from the conversion is treated as a failure.
                if (DisplayTextBytes == null)
                {
                    IsExecuteable = false;
                }
            }

            if (IsExecuteable == true)
            {
                Array.Copy(DisplayTextBytes, 0, RS232SendBuffer, 0, DisplayTextBytes.Length);
                // The length is the converted byte count, which can differ from the character
                // count for multi-byte code pages.
                RS232SendBufferLength = DisplayTextBytes.Length;

                SendDeviceCommand(EnumDeviceCommand.DisplayTextString, null, 0);
            }
            else
            {
                string messageText = "Cannot send display string to device, please check code page setting or input text.";
                string messageCaption = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        //按鍵觸發事件---Dynamic Text Font Color
        private void btnDynamicTextFontColor_Click(object sender, EventArgs e)
        {
            // All three fields must be filled. An empty field, a parse failure or a value outside
            // 0 through COLOR_DEEP_MAXIMUM falls through to the reset below.
            if ((tbxDynamicTextFontColorR.Text != String.Empty)
                && (tbxDynamicTextFontColorG.Text != String.Empty)
                && (tbxDynamicTextFontColorB.Text != String.Empty))
            {
                try
                {
                    int Color_R = int.Parse(tbxDynamicTextFontColorR.Text);
                    int Color_G = int.Parse(tbxDynamicTextFontColorG.Text);
                    int Color_B = int.Parse(tbxDynamicTextFontColorB.Text);
                    if ((Color_R >= 0) && (Color_R <= COLOR_DEEP_MAXIMUM)
                        && (Color_G >= 0) && (Color_G <= COLOR_DEEP_MAXIMUM)
                        && (Color_B >= 0) && (Color_B <= COLOR_DEEP_MAXIMUM))
                    {
                        // The button shows the chosen color and the command is sent with true. The
                        // return skips the reset.
                        btnDynamicTextFontColor.BackColor = Color.FromArgb(Color_R, Color_G, Color_B);

                        BuildCommand_SetDynamicTextFontColor(Color_R, Color_G, Color_B, true);
                        return;
                    }
                }
                catch (Exception)
                {
                }

            }

            // Fallback: the button goes back to the system control color, and the command is sent
            // as 0, 0, 0 with false.
            btnDynamicTextFontColor.BackColor = SystemColors.Control;
            BuildCommand_SetDynamicTextFontColor(0, 0, 0, false);
        }

    }
}

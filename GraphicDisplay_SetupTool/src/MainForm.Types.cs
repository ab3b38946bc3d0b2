//======================================================================
//|
//|    PGS-14  512xHeight  series   Pro application
//|
//|    File     : MainForm.cs                        GraphicDisplayTool_ADM
//|
//|    Description
//|
//|        The   Main  window  of  the   GraphicDisplayTool   system.
//|
//======================================================================
namespace GraphicDisplay_SetupTool
{
    using System;
    using System.IO;
    using System.Net.Sockets;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Resources;
    using MessagingToolkit.QRCode.Codec;
    using System.Collections.Generic;

    //------------------------------------------------------------------
    // The  declaration  of  the  class   for  MainForm,  the  derived
    // class of the Form class.
    //------------------------------------------------------------------
    public partial class MainForm : System.Windows.Forms.Form
    {
        //--------------------------------------------------------------
        // The declaration of the delegate  prototype for responsing to
        // the transfer done event.
        //--------------------------------------------------------------
        internal delegate void TransferDoneEventHandler();

        //--------------------------------------------------------------
        // The declaration of the delegate  prototype for responsing to
        // the waiting final answer event.
        //--------------------------------------------------------------
        internal delegate void WaitingFinalAnsweredEventHandler(uint Timeout);

        //--------------------------------------------------------------
        // The following nested structures are used to do transmission.
        //--------------------------------------------------------------
        [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
        private struct DISPLAYCOMMAND
        {
            /// <summary>
            /// Sequential layout keeps these fields in declared order, and the Unicode charset
            /// makes the strings marshal as UTF-16, so reordering fields changes any marshaled
            /// layout.
            /// </summary>
            public Int32 LineLength;
            public Int32 PrefixID;
            public Int32 integerValue;
            public Boolean InUsed;
            public String stringValue;
            public String LineString;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
        private struct IMAGEALBUM
        {
            public Byte AlbumKind;
            public String AlbumName;
            /// <summary>
            /// Because IMAGEALBUM is a struct, copying an album copies only this reference, so
            /// every copy shares and edits the same item list.
            /// </summary>
            public List<IMAGEITEM> ImageListCollection;
        }


        //==============================================================
        // The enumerating constants.
        //==============================================================

        /// <summary>
        /// The kind byte of an album, as the display takes it (IMAGE_KIND_*). The poster album is
        /// the default one: its images go to the display's direct-image area.
        /// </summary>
        internal enum EnumAlbumKind : byte
        {
            PosterAlbum = IMAGE_KIND_POSTER,
            FullScreenAlbum = IMAGE_KIND_FULLSCREEN,
            DefaultAlbum = PosterAlbum
        }

        internal enum EnumCommandMode : int
        {
            /// <summary>
            /// The values are implicit, so they follow declaration order: the first member is 0,
            /// ADM is 2 and the last is 5. Inserting a member shifts every later value.
            /// </summary>
            NORITAKE = 0,
            EPSON,
            ADM,

            AEDEX,
            FUTABA,
            UTC
        }

        /// <summary>
        /// The values are explicit and sparse, so they cannot be used as dense array indexes. Every
        /// real member fits in a byte (largest 255), and Maximum sits just above them at 256.
        /// </summary>
        internal enum EnumDeviceCodePage : int
        {
            PC437 = 0,
            PC850_Western_Euro = 2,
            PC860_Portuguese = 3,
            PC863_Canadian_French = 4,
            PC865_Nordic = 5,
            PC866_Cyrillic2 = 6,
            PC864_Arabic = 7,
            W1252_Latin = 16,
            PC858_Euro = 19,
            PC862 = 21,
            W1254_Turkish = 25,
            W1251_Cyrillic = 28,
            PC775_Baltic = 30,
            W1255_Hebrew = 33,
            PC855_Cyrillic = 36,
            PC857_Turkish = 37,
            PC852_Latin = 251,
            PC737_Greek = 253,
            W1257_Baltic = 254,
            W1253_Greek = 255,
            Maximum = 256
        }

        /// <summary>
        /// The command numbers run from 0 to 21 with no gaps. Maximum (22) is one past the last
        /// real command, so it can serve as a count or an exclusive bound.
        /// </summary>
        internal enum EnumDeviceCommand : int
        {
            None = 0,
            GetAllDisplayCommandItems = 1,
            SetAllDisplayCommandItems = 2,
            SetSingleDisplayCommandItem = 3,
            GetFreeMemorySize = 4,
            GetTotalImageNumber = 5,
            GetImageNameByIndex = 6,
            GetImageSizeByIndex = 7,
            DownloadImageDirectMode = 8,
            DownloadImageXModemMode = 9,
            DisplayDefaultImage = 10,
            DisplayImageByName = 11,
            DisplayImageByIndex = 12,
            DeleteImageByName = 13,
            DeviceEmulationCommands = 14,
            DisplayTextString = 15,
            MovingSignString = 16,
            SetDefaultImageByName = 17,
            DownloadFirmwareXModemMode = 18,
            ConfigurationSavedFlash = 19,
            DeleteDefaultImage = 20,
            DeleteAllDeviceImages = 21,
            Maximum = 22
        }

        /// <summary>
        /// The display's image areas by the kind byte that shows them: logo 0x78/0x79 (the default
        /// image), direct 0x7C/0x7D (poster), background 0x8C/0x8D (full screen).
        /// </summary>
        internal enum EnumDeviceImageAreaKind : byte
        {
            DirectImage = IMAGE_KIND_POSTER,
            BackgroundImage = IMAGE_KIND_FULLSCREEN,
            LogoImage = IMAGE_KIND_DEFAULT
        }

        /// <summary>
        /// These are selector indexes, not rates: the 115200 entry has the value 2.
        /// </summary>
        internal enum EnumDeviceBaudRate : int
        {
            BPS_9600 = 0,
            BPS_19200 = 1,

            BPS_115200 = 2
        }
      
        internal enum EnumDeviceLanguageFont : int
        {
            English = 0,
            TraditionalChinese = 1,
            SimplifiedChinese = 2,
            JapaneseKanji = 3
        }

        /// <summary>
        /// The values are implicit and run from FIRMWARE_VERSION = 0 to USER_PROJECT_NAME = 102.
        /// Each colour takes three consecutive members (R, G, B), so inserting or removing any
        /// member renumbers everything after it.
        /// </summary>
        internal enum EnumDisplayCommand : int
        {
            FIRMWARE_VERSION = 0,
            COMMAND_MODE,
            COM_MODE,
            CODE_PAGE,
            INTL_CHAR,
            /// <summary>
            /// BG_COLOR_R is 5. The size and position members that follow are 8 through 11, so
            /// PD_COLOR_R lands on 12.
            /// </summary>
            BG_COLOR_R,
            BG_COLOR_G,
            BG_COLOR_B,
            PD_SIZE_W,
            PD_SIZE_H,
            PD_POS_X,
            PD_POS_Y,
            PD_COLOR_R,
            PD_COLOR_G,
            PD_COLOR_B,
            PD_LINE_COUNT,
            PD_CHAR_COUNT,
            FONT_SIZE,
            FONT_COLOR_R,
            FONT_COLOR_G,
            FONT_COLOR_B,
            /// <summary>
            /// The foreground colour of line n starts at 21 + 3(n - 1). For example, LINE5_COLOR_R
            /// is 33 and LINE12_COLOR_B is 56.
            /// </summary>
            LINE1_COLOR_R,
            LINE1_COLOR_G,
            LINE1_COLOR_B,
            LINE2_COLOR_R,
            LINE2_COLOR_G,
            LINE2_COLOR_B,
            LINE3_COLOR_R,
            LINE3_COLOR_G,
            LINE3_COLOR_B,
            LINE4_COLOR_R,
            LINE4_COLOR_G,
            LINE4_COLOR_B,
            LINE5_COLOR_R,
            LINE5_COLOR_G,
            LINE5_COLOR_B,
            LINE6_COLOR_R,
            LINE6_COLOR_G,
            LINE6_COLOR_B,
            LINE7_COLOR_R,
            LINE7_COLOR_G,
            LINE7_COLOR_B,
            LINE8_COLOR_R,
            LINE8_COLOR_G,
            LINE8_COLOR_B,
            LINE9_COLOR_R,
            LINE9_COLOR_G,
            LINE9_COLOR_B,
            LINE10_COLOR_R,
            LINE10_COLOR_G,
            LINE10_COLOR_B,
            LINE11_COLOR_R,
            LINE11_COLOR_G,
            LINE11_COLOR_B,
            LINE12_COLOR_R,
            LINE12_COLOR_G,
            LINE12_COLOR_B,
            /// <summary>
            /// The background colour of line n starts at 57 + 3(n - 1). For example,
            /// LINE12_BGCOLOR_R is 90 and LINE12_BGCOLOR_B is 92.
            /// </summary>
            LINE1_BGCOLOR_R,
            LINE1_BGCOLOR_G,
            LINE1_BGCOLOR_B,
            LINE2_BGCOLOR_R,
            LINE2_BGCOLOR_G,
            LINE2_BGCOLOR_B,
            LINE3_BGCOLOR_R,
            LINE3_BGCOLOR_G,
            LINE3_BGCOLOR_B,
            LINE4_BGCOLOR_R,
            LINE4_BGCOLOR_G,
            LINE4_BGCOLOR_B,
            LINE5_BGCOLOR_R,
            LINE5_BGCOLOR_G,
            LINE5_BGCOLOR_B,
            LINE6_BGCOLOR_R,
            LINE6_BGCOLOR_G,
            LINE6_BGCOLOR_B,
            LINE7_BGCOLOR_R,
            LINE7_BGCOLOR_G,
            LINE7_BGCOLOR_B,
            LINE8_BGCOLOR_R,
            LINE8_BGCOLOR_G,
            LINE8_BGCOLOR_B,
            LINE9_BGCOLOR_R,
            LINE9_BGCOLOR_G,
            LINE9_BGCOLOR_B,
            LINE10_BGCOLOR_R,
            LINE10_BGCOLOR_G,
            LINE10_BGCOLOR_B,
            LINE11_BGCOLOR_R,
            LINE11_BGCOLOR_G,
            LINE11_BGCOLOR_B,
            LINE12_BGCOLOR_R,
            LINE12_BGCOLOR_G,
            LINE12_BGCOLOR_B,
            /// <summary>
            /// The picture and screen-saver members continue after the last colour triple, at 93 to
            /// 100. CHINESEFONT is 101.
            /// </summary>
            DEFAULT_PICTURE_FILE,
            PICTURE_DISPLAY_MODE,
            PICTURE_RUNNING_MODE,
            PICTURE_RUNNING_PERIOD,
            SCREEN_SAVER_MODE,
            SCREEN_SAVER_TIME,
            SCREEN_SAVER_PERIOD,
            SCREEN_SAVER_DISPLAY_MODE,
            CHINESEFONT,
            USER_PROJECT_NAME,
            /// <summary>
            /// A line of the configuration text with no "=": kept as it was read.
            /// </summary>
            DEFAULT_COMMENT_TITLE,
            /// <summary>
            /// -1 lies outside 0..102, so it can mark "no item" without colliding with a real
            /// member.
            /// </summary>
            NONE = -1
        }

        internal enum EnumImageDisplayMode : int 
        {
            OriginalRatio = 0,
            FillGraphicArea = 1,
            NotSupport = 2
        }

        /// <summary>
        /// None is 0, so it is the default value of an unassigned field of this type.
        /// </summary>
        internal enum EnumImageListOperation : int
        {
            None,
            Clear,
            AddToLast,
            InsertAt,
            ReplaceAt,
            RemoveAt,
            MoveTop,
            MoveEnd,
            MoveUp,
            MoveDown,
            Undo
        }

        /// <summary>
        /// The values are implicit from 0. The two Denmark entries are separate values, 4 and 10,
        /// and CROATIA is 11.
        /// </summary>
        internal enum EnumInternationalCharacter : int
        {
            USA = 0,
            FRANCE,
            GERMANY,
            ENGLAND,
            DENMARK_1,
            SWEDEN,
            ITALY,
            SPAIN,
            JAPAN,
            NORWAY,
            DENMARK_2,
            CROATIA
        }

        /// <summary>
        /// The values are implicit: BG_COLOR is 0, FONT_COLOR is 2, LINE1_COLOR is 3, LINE12_COLOR
        /// is 14 and LINE12_BGCOLOR is 26. From FONT_COLOR onward, the matching red member of
        /// EnumDisplayCommand sits at 3 × value + 12, for example LINE1_COLOR 3 → 21. BG_COLOR (→
        /// 5) and PD_COLOR (→ 12) do not fit that formula.
        /// </summary>
        internal enum EnumMixedColorCommand : int
        {
            BG_COLOR = 0,
            PD_COLOR,
            FONT_COLOR,
            LINE1_COLOR,
            LINE2_COLOR,
            LINE3_COLOR,
            LINE4_COLOR,
            LINE5_COLOR,
            LINE6_COLOR,
            LINE7_COLOR,
            LINE8_COLOR,
            LINE9_COLOR,
            LINE10_COLOR,
            LINE11_COLOR,
            LINE12_COLOR,
            LINE1_BGCOLOR,
            LINE2_BGCOLOR,
            LINE3_BGCOLOR,
            LINE4_BGCOLOR,
            LINE5_BGCOLOR,
            LINE6_BGCOLOR,
            LINE7_BGCOLOR,
            LINE8_BGCOLOR,
            LINE9_BGCOLOR,
            LINE10_BGCOLOR,
            LINE11_BGCOLOR,
            LINE12_BGCOLOR,
            NONE = -1
        }

        /// <summary>
        /// The text lines whose colours the project file keeps, numbered from 1.
        /// </summary>
        internal enum EnumPDLineColorID : int
        {
            PDLINECOLOR_ID_MAX = DEVICE_LINE_COUNT_MAX
        }

        /// <summary>
        /// The values are implicit from 0, with NotSupport at 5.
        /// </summary>
        internal enum EnumTextDisplaySizeMode : int
        {
            Full_PD_Size = 0,
            Half_PD_Size_Top,
            Half_PD_Size_Down,
            Half_PD_Size_Right,
            Half_PD_Size_Left,
            NotSupport
        }

        /// <summary>
        /// None (0) is the default of an unassigned result. Completed is 1 and UnknownError is 9.
        /// </summary>
        internal enum EnumTransferDoneResult : int
        {
            None = 0,
            Completed,
            UserAborted,
            ApplicationTimeout,
            FileError,
            IOError,
            FinalAnswerNAK,
            FinalAnswerTimeout,
            AnalysisMessageError,
            UnknownError
        }

        /// <summary>
        /// The real keys run from 1 to 8. Maximum (9) is one past the last, and 0 stands for none.
        /// </summary>
        internal enum EnumWindowsRegistryKeyItem : int
        {
            NoneOrNotSupport = 0,
            LastProjectFilePath = 1,
            LastProjectFileName = 2,
            ReadGraphicSettingOnly = 3,
            ImmediateConfigurationWrite = 4,
            SetConfigurationSavedFlash = 5,
            ApplicationAutomaticMode = 6,
            ApplicationLanguage = 7,
            LastImageSelectedPath = 8,
            Maximum = 9
        }

        /// <summary>
        /// The XMODEM control bytes that end a transfer.
        /// </summary>
        internal enum XModemRESULT : byte
        {
            EOT = XMODEM_PROTOCOL_EOT,
            CAN = XMODEM_PROTOCOL_CAN
        }

        /// <summary>
        /// IMAGEITEM is a value type, so an item read from a List&lt;IMAGEITEM&gt; is a copy.
        /// Changing a field such as ImageName requires writing the whole item back at its index.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
        internal struct IMAGEITEM
        {
            public String ImageName;
            public String PathName;
            public String FileName;
            /// <summary>
            /// The size is 64-bit while the dimensions are 32-bit.
            /// </summary>
            public Int64 ImageSize;
            public Int32 ImageWidth;
            public Int32 ImageHeight;
        }
    }
}

/*
 * Sets up the main window of a setup tool that talks to a graphic display over a serial port, and
 * holds the constants and fields the class's other methods share. The constructor builds the
 * controls, then wires the CRC calculator, the serial receive handler and the final-answer
 * callback, makes sure the registry subkey exists, and fills the selector combo boxes from the
 * enums. Load disables the form, runs initialization, resets the radio groups and, in automatic
 * mode, loads the project file. Closing can write the configuration to the device first, then
 * closes the port and saves settings. Once the form has closed, the whole process exits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Globalization;
using System.Resources;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Reflection;
using System.Linq.Expressions;
using MessagingToolkit.Barcode;

namespace GraphicDisplay_SetupTool
{
  public partial class MainForm : Form
  {
    /// <summary>
    /// Shown in the title bar, and also the starting value of LoadRevisionFromFile.
    /// </summary>
    internal const UInt32 ApplicationRevision = 363U;
    internal const string ApplicationVersion = "1.1.2";
    internal const string ApplicationVendor = "Caldanex";
    internal const string ApplicationName = "Graphics Display Tool for PD Series";
    /// <summary>
    /// A verbatim string, so each backslash is a literal path separator. The constructor passes it
    /// to CheckAndCreateWindowsRegistrySubKey.
    /// </summary>
    internal const string ApplicationRegistryKey = @"SOFTWARE\CaldanexInc.\GraphicDisplayTool";
    internal const string ApplicationDefaultProjectFileName = "Default.xml";

    internal const char XML_INDENT_CHARACTER = ' ';

    /// <summary>
    /// 20000 ms is 20 seconds.
    /// </summary>
    internal const UInt32 APPLICATION_TIMEOUT_MS = 20000;

    internal const Byte ASCII_NULL = 0x00;
    /// <summary>
    /// The euro sign's byte in code page 858 and the same sign as a .NET char, kept as a pair for
    /// mapping between the two.
    /// </summary>
    internal const Byte EURO_DOLLAR_SIGN_CP858 = 0xD5;
    internal const Char EURO_DOLLAR_SIGN_UNICODE = '€';
    /// <summary>
    /// 0x3E is the ASCII character '&gt;'.
    /// </summary>
    internal const Byte INPUT_INDICATOR_SYMBOL = 0x3E;

    /// <summary>
    /// XMODEM control bytes: SOH starts a 128-byte block and STX a 1024-byte block. EOT ends a
    /// transfer, ACK and NAK accept or reject a block, and CAN cancels.
    /// </summary>
    internal const Byte XMODEM_PROTOCOL_SOH = 0x01;
    internal const Byte XMODEM_PROTOCOL_STX = 0x02;
    internal const Byte XMODEM_PROTOCOL_EOT = 0x04;
    internal const Byte XMODEM_PROTOCOL_ACK = 0x06;
    internal const Byte XMODEM_PROTOCOL_NAK = 0x15;
    internal const Byte XMODEM_PROTOCOL_CAN = 0x18;
    /// <summary>
    /// 0x43 is ASCII 'C', the byte an XMODEM receiver sends to ask for CRC mode, which fits the
    /// CRC-CCITT setup in the constructor.
    /// </summary>
    internal const Byte XMODEM_PROTOCOL_WAITING = 0x43;

    /// <summary>
    /// Matches the 1024-byte data block that STX introduces.
    /// </summary>
    internal const Int32 XMODEM_PACKET_LENGTH = 1024;

    /// <summary>
    /// 128 leaves room above the highest EnumDisplayCommand value, which is 102.
    /// </summary>
    internal const Int32 DISPLAY_COMMAND_MAX_ITEM = 128;
    /// <summary>
    /// Equals the six EnumCommandMode members, 0 through 5.
    /// </summary>
    internal const Int32 DEVICE_COMMAND_MODE_MAX = 6;
    /// <summary>
    /// Equals the three EnumDeviceBaudRate members.
    /// </summary>
    internal const Int32 DEVICE_BAUD_RATE_MAX = 3;
    internal const Int32 DEVICE_CODE_PAGE_MAX = 12;
    /// <summary>
    /// Equals the twelve EnumInternationalCharacter members, 0 through 11.
    /// </summary>
    internal const Int32 DEVICE_INTERNATIONAL_CHAR_MAX = 12;
    internal const Int32 DEVICE_RESOLUTION_WIDTH = 800;
    internal const Int32 DEVICE_RESOLUTION_HEIGHT = 480;
    /// <summary>
    /// Twelve lines, matching LINE1 to LINE12 in EnumDisplayCommand. The constructor also uses it
    /// as the upper limit of the line-count and line-number up-down controls.
    /// </summary>
    internal const Int32 DEVICE_LINE_COUNT_MAX = 12;
    /// <summary>
    /// The constructor uses it as the upper limit of numericCharCount.
    /// </summary>
    internal const Int32 DEVICE_CHARACTER_COUNT_MAX = 40;
    internal const Int32 DEVICE_IMAGE_ALBUM_MAX = 100;
    internal const Int32 DEVICE_IMAGE_LIST_MAX = 1000;
    internal const Int32 DEVICE_MOVING_SIGN_MAX = 40;
    /// <summary>
    /// 4194304 is 4 × 1024 × 1024 bytes, that is 4 MiB.
    /// </summary>
    internal const UInt32 DEVICE_IMAGE_SIZE_MAXIMUM = 4194304U;

    /// <summary>
    /// Album and image-area kind bytes used by the nested enums: poster 0x00, full screen 0x01,
    /// logo/default 0x03.
    /// </summary>
    internal const Byte IMAGE_KIND_POSTER = 0x00;
    internal const Byte IMAGE_KIND_FULLSCREEN = 0x01;
    internal const Byte IMAGE_KIND_DEFAULT = 0x03;
    internal const Byte IMAGE_KIND_UNKNOWN = 0xFF;

    /// <summary>
    /// A colour channel runs from 0 to 0xFF (255). COLOR_DEEP_UNAVAILABLE, 0x100 (256), is one
    /// above that range, so it cannot be mistaken for a real channel value.
    /// </summary>
    internal const Int32 COLOR_DEEP_MAXIMUM = 0x00FF;
    internal const Int32 COLOR_DEEP_UNAVAILABLE = 0x0100;
    /// <summary>
    /// 0x01000000 is one above 0xFFFFFF, the largest packed 24-bit RGB value, so it cannot collide
    /// with a real colour.
    /// </summary>
    internal const UInt32 MIXED_COLOR_UNUSED = 0x01000000;

    /// <summary>
    /// The default text area is the full 800-pixel width and half of the 480-pixel height.
    /// </summary>
    internal const Int32 DEFAULT_PD_SIZE_WIDTH = 800;
    internal const Int32 DEFAULT_PD_SIZE_HEIGHT = 240;
    internal const Int32 DEFAULT_PD_POSITION_X = 0;
    internal const Int32 DEFAULT_PD_POSITION_Y = 0;
    internal const Int32 DEFAULT_PICTURE_RUNNING_PERIOD = 10;
    internal const Int32 DEFAULT_SCREENSAVER_RUNNING_PERIOD = 10;
    internal const Int32 DEFAULT_SCREENSAVER_TIMER = 0;
    /// <summary>
    /// Two lines for half-size layouts and four for full size.
    /// </summary>
    internal const Int32 DEFAULT_PD_HALFSIZE_LINE_COUNT = 2;
    internal const Int32 DEFAULT_PD_FULLSIZE_LINE_COUNT = 4;
    internal const Int32 DEFAULT_PD_CHAR_COUNT = 20;
    internal const Int32 DEFAULT_PD_FONT_SIZE = 60;

    #region CALLBACK_FUNCTION_DECLARATION

    /// <summary>
    /// The handler type takes no arguments. The constructor leaves this null, so no handler is
    /// attached until one is assigned.
    /// </summary>
    internal event TransferDoneEventHandler TransferFunctionCallBack;

    /// <summary>
    /// The constructor binds this to WaitingDeviceFinalAnswered. The handler receives a uint
    /// timeout.
    /// </summary>
    internal event WaitingFinalAnsweredEventHandler WaitingFinalAnsweredCallBack;

    #endregion

    #region DISPLAY_COMMAND_DECLARATION

    /// <summary>
    /// Stays null until it is filled. Its elements are structs, so changing one element means
    /// writing to the array slot itself.
    /// </summary>
    private DISPLAYCOMMAND[] DisplayCommandArray = null;

    #endregion

    #region IMAGE_OBJECT_DECLARATION

    /// <summary>
    /// IMAGEITEM is a struct, so these are values. Their strings are null until they are set.
    /// </summary>
    private IMAGEITEM DeviceDefaultImage;
    /// <summary>
    /// The constructor gives this item empty strings and zero sizes, so it can stand for "no image"
    /// without holding null strings.
    /// </summary>
    private IMAGEITEM NullImageItem;
    /// <summary>
    /// Each album struct holds a reference to its own item list, so edits to a copied album's list
    /// reach the stored album too.
    /// </summary>
    private List<IMAGEALBUM> ImageAlbumCollection = new List<IMAGEALBUM>();

    #endregion

    #region RS232_BUFFERS

    /// <summary>
    /// Each buffer is 2048 bytes, enough for an XMODEM-1K frame: STX, block number, its complement,
    /// 1024 data bytes and a 2-byte CRC, 1029 bytes in all. The length fields count the bytes in
    /// use.
    /// </summary>
    private Byte[] RS232SendBuffer = new Byte[2048];
    private Byte[] RS232ReceiveBuffer = new Byte[2048];
    private Int32 RS232SendBufferLength = 0;
    private Int32 RS232ReceiveBufferLength = 0;

    #endregion

    #region APPLICATION_FILE_NAME

    private string DisplayProjectFileName = String.Empty;
    private string DownloadFirmwareFileName = String.Empty;

    #endregion

    #region MEASURE_COM_PORT_TIMER

    private UInt32 PortMeasureTimer = 0;
    private UInt32 PortMeasureTimeout = 0;

    #endregion

    #region VARIABLE_DECLARATION

    /// <summary>
    /// Starts equal to ApplicationRevision, so the two compare equal until another value is stored
    /// here.
    /// </summary>
    private UInt32 LoadRevisionFromFile = MainForm.ApplicationRevision;
    private bool IsDisplayDeviceAnswered = false;
    private bool IsReceivedAcknowledge = false;
    private bool IsSettingDefaultImage = false;
    private bool IsEditorAvailable = false;
    private bool IsEditorAvailableBackup;

    #endregion

    #region CLASS_INSTANCE_VARIABLE_DECLARATION

    /// <summary>
    /// Created once, with its DataReceived handler attached in the constructor. SerialPort raises
    /// DataReceived on a thread-pool thread, not on the UI thread.
    /// </summary>
    private SerialPort ConnectedComPort = new SerialPort();
    /// <summary>
    /// Set to CRC-CCITT in the constructor before any transfer can run.
    /// </summary>
    private CRCTool CRCCalculator = new CRCTool();
    private ColorSelection ColorSelectionDialog = new ColorSelection();
    private ImageProcessingForm ImageProcessingDialog = new ImageProcessingForm();

    /// <summary>
    /// Both are null until an XML file is written or read.
    /// </summary>
    private XmlTextWriter WriterStream = null;
    private XmlTextReader ReaderStream = null;

    #endregion

    #region DEVICE_COMMAND_STATE

    /// <summary>
    /// None (0) means no device command is in progress.
    /// </summary>
    private EnumDeviceCommand CurrentDeviceCommand = EnumDeviceCommand.None;
    private List<string> ImageNameStringsForCurrentAlbum = new List<string>();
    /// <summary>
    /// Sized by EnumDeviceCommand.Maximum (22), so each command 0 to 21 has a slot at its own
    /// value. New elements start as None (0).
    /// </summary>
    private EnumTransferDoneResult[] DeviceCommandResultArray = new EnumTransferDoneResult[(int)EnumDeviceCommand.Maximum];

    #endregion

    #region RESOURCE_FILE_LANGUAGE

    /// <summary>
    /// Looks up localized strings under this base name in the running assembly. Each lookup passes
    /// ApplicationLanguageCulture, which starts as English.
    /// </summary>
    private ResourceManager ApplicationLanguageResources = new ResourceManager("GraphicDisplay_SetupTool.LanguageResource", Assembly.GetExecutingAssembly());
    private CultureInfo ApplicationLanguageCulture = new CultureInfo("en");

    #endregion

    #region SERIAL_PORT_SETTINGS

    /// <summary>
    /// A reference to the shared Settings.Default instance. The constructor reloads it.
    /// </summary>
    private GraphicDisplay_SetupTool.Properties.Settings SerialSettings = GraphicDisplay_SetupTool.Properties.Settings.Default;

    #endregion

    #region DOWNLOAD_FILE_OBJECT

    private FileInfo DownloadFileInformation = null;
    private Byte[] DownloadFileBuffer = null;
    /// <summary>
    /// A Byte counter: incremented in an unchecked context it wraps from 255 to 0, like XMODEM's
    /// 8-bit block number.
    /// </summary>
    private Byte DownloadFrameSequence = 0x00;
    private Boolean IsReadyForNextPacket = false;

    #endregion

    #region GROBAL_COMPLETED_COUNTING

    /// <summary>
    /// Counters for a run that downloads several images, kept alongside a byte position within the
    /// current file.
    /// </summary>
    private Int32 GrobalDownloadImageCount = 0;
    private Int32 CompletedDownloadImageCount = 0;

    private Int32 CurrentBinaryPosition = 0;

    #endregion

    #region DEVICE_FREE_MEMORY_SIZE

    private UInt32 DeviceFreeMemorySizeCore = 0;

    private bool IsReadDeviceFreeMemorySize = false;
    private bool IsReadDeviceFreeMemoryBeforeTransferImage = false;
    private bool IsDeleteAllDeviceImagesBeforeTransferImage = false;

    #endregion

    #region CALLER_OBJECT_FOR_TRANSFER

    private Object CallerObjectForTransferImageToDevice = null;

    #endregion

    #region WINDOWS_FORM_GUI_OBJECTS

    private System.ComponentModel.IContainer components = null;

    private Label lblComPort;
    private ComboBox cmbPortName;
    private ComboBox comboBaudRate;
    private Label lblBaudRate;
    private Button btnComPort;
    private PictureBox picCaldanexLogo;
    private TabControl tabControl1;
    private TabPage tabBasicSetting;
    private TabPage tabGraphicSetting;
    private TabPage tabAdvancedSetting; 
    private TabPage tabDisplayControl;
    private GroupBox panelAdvancedGroup;
    private ComboBox comboDeviceBaudRate;
    private Label lblDeviceBaudRate;
    private ComboBox comboCommandMode;
    private Label lblCommandMode;
    private GroupBox panelCharacterCodeGroup;
    private ComboBox comboInternationalChar;
    private Label lblInternationalCharacter;
    private ComboBox comboCodePage;
    private Label lblCodePage;
    private GroupBox panelPictureDisplayGroup;
    private RadioButton radioPictureRunningOn;
    private Label lblPictureSlideShowSwitch;
    private Label label1; 
    private TextBox tbxPictureSlideShowSpeed;
    private Label lblPictureSlideShowSpeed;
    private RadioButton radioPictureRunningOff;
    private Label lblPictureScaleMode;
    private GroupBox panelScreenSaverGroup;
    private ComboBox comboScreenSaverScaleMode;
    private Label lblScreenSaverScaleMode;
    private Label label3;
    private TextBox tbxScreenSaverSlideShowSpeed;
    private Label lblScreenSaverSlideShowSpeed;
    private RadioButton radioScreenSaverRunningOff;
    private RadioButton radioScreenSaverRunningOn;
    private Label lblScreenSaverSlideShowSwitch;
    private ComboBox comboPictureScaleMode;
    private Label label2;
    private TextBox tbxScreenSaverWaitTime;
    private Label lblScreenSaverWaitTime;
    private GroupBox panelDownloadFirmwareGroup;
    private Button btnDownloadFirmwareFile;
    private Button btnSelectFirmwareFile;
    private ProgressBar FirmwareTransferProgressBar;
    private TextBox tbxFirmwareFileName;
    private Button btnReadDeviceConfiguration;
    private Button btnResetDefaultConfiguration;
    private Button btnExitApplication;
    private Label lblStatusBar;
    private GroupBox panelPDAreaParams;
    private Label lblTextDisplaySizeMode;
    private NumericUpDown numericLineCount;
    private NumericUpDown numericCharCount;
    private Label lblDisplayCharacterCount;
    private Label lblDisplayLineCount;
    private ComboBox comboTextDisplaySizeMode;
    /// <summary>
    /// Windows Forms timers raise Tick on the UI thread, so their handlers can touch controls
    /// directly.
    /// </summary>
    private System.Windows.Forms.Timer tmrCheckComPorts;
    private OpenFileDialog OpenFileDialog;
    private SaveFileDialog SaveFileDialog;
    private System.Windows.Forms.Timer tmrXModemSendNextPacket;
    private System.Windows.Forms.Timer tmrCheckFinalAnswered;
    private Button btnApplyPDSetting;
    private GroupBox panelPDLineFontColor;
    private Label lblPDLineFontColor;
    private TextBox tbxPDLineFontColorG;
    private Label label5;
    private TextBox tbxPDLineFontColorR;
    private Label label4;
    private NumericUpDown numericCurrentLineFontNumber;
    private Label label7;
    private Button btnPDLineFontColorSelection;
    private Button btnPDLineFontColor;
    private TextBox tbxPDLineFontColorB;
    private Label label6;
    private GroupBox panelPDLineBackgroundColor;
    private NumericUpDown numericCurrentLineBackgroundNumber;
    private Label lblBackLineNumber;
    private Button btnPDLineBackgroundColorSelection;
    private Button btnPDLineBackgroundColor;
    private TextBox tbxLineBackgroundColorB;
    private Label label19;
    private TextBox tbxLineBackgroundColorG;
    private Label label20;
    private TextBox tbxLineBackgroundColorR;
    private Label lblPDLineBackgroundColor;
    private Label label22;
    private Button btnApplyPDLineBackgroundColor;
    private Button btnApplyPDLineFontColor;
    private GroupBox panelPDAreaColor;
    private Button btnApplyPDAreaColor;
    private Button btnPDAreaColorSelection;
    private Button btnPDAreaColor;
    private TextBox tbxPDAreaColorB;
    private Label label14;
    private TextBox tbxPDAreaColorG;
    private Label label15;
    private TextBox tbxPDAreaColorR;
    private Label lblDefaultPDBackColor;
    private Label label17;
    private GroupBox panelPDFontColor;
    private Button btnApplyPDFontColor;
    private Button btnPDFontColorSelection;
    private Button btnPDFontColor;
    private TextBox tbxPDFontColorB;
    private Label label13;
    private TextBox tbxPDFontColorG;
    private Label label16;
    private TextBox tbxPDFontColorR;
    private Label lblDefaultPDFontColor;
    private Label label21;
    private GroupBox panelBackgroundColor;
    private Button btnApplyBackgroundColor;
    private Button btnBackgroundColorSelection;
    private Button btnBackgroundColor;
    private TextBox tbxBackgroungColorB;
    private Label label18;
    private TextBox tbxBackgroungColorG;
    private Label label23;
    private TextBox tbxBackgroungColorR;
    private Label lblGraphicBackgroundColor;
    private Label label25;
    private GroupBox panelGraphicImageGroup;
    private GroupBox panelGraphicAlbumGroup;
    private Button btnDownloadAlbumImages;
    private ComboBox comboUserAlbums;
    private Button btnShowSelectedImageOnDevice;
    private Button btnSelectRemoveImage;
    private Button btnSelectAddImage;
    private ListBox listUserImages;
    private GroupBox panelGraphicDefaultImageGroup;
    private PictureBox PicturePreviewBox;
    private Label lblTransferItemsCount;
    private ProgressBar FileTransferProgressBar;
    private ProgressBar GrobalTransferProgressBar;
    private Button btnDeleteDefaultLogo;
    private Button btnSelectNewDefaultImage;
    private Label lblImageResolutionHeight;
    private Label lblImageResolutionWidth;
    private Button btnDownloadDefaultImage;
    private Button btnPreviewDefaultImage;
    private CheckBox chkImmediateConfiguration;
    private CheckBox chkApplicationAutomaticMode;
    private TextBox tbxPDAreaHeight;
    private TextBox tbxPDAreaWidth;
    private TextBox tbxPDAreaPositionY;
    private TextBox tbxPDAreaPositionX;
    private GroupBox panelCursorControlGroup;
    private Button btnCursorOff;
    private Button btnCursorMoveRightMost;
    private Button btnCursorMoveLeftMost;
    private Button btnCursorMoveHome;
    private Button btnCursorOn;
    private GroupBox panelScreenControlGroup;
    private Button btnOverwriteMode;
    private Button btnCursorMoveDown;
    private Button btnCursorMoveRight;
    private Button btnCursorMoveLeft;
    private Button btnCursorMoveUp;
    private Button btnClearCursorLine;
    private Button btnClearDisplayScreen;
    private Button btnHorizontalScrollMode;
    private Button btnVerticalScrollMode;
    private GroupBox panelDynamicTextControlGroup;
    private TextBox tbxTextPositionY;
    private Label label9;
    private TextBox tbxTextPositionX;
    private Label lblDynamicTextPosition;
    private Label label8;
    private Label label11;
    private Label label12;
    private Label label24;
    private Button btnDynamicTextFontColorSelection;
    private Button btnDynamicTextFontColor;
    private TextBox tbxDynamicTextFontColorB;
    private TextBox tbxDynamicTextFontColorG;
    private TextBox tbxDynamicTextFontColorR;
    private Label lblDynamicTextFontColor;
    private Button btnChangeTextPosition;
    private Label lblDynamicTextString;
    private Label label10;
    private Label label26;
    private Label label27;
    private Button btnDynamicTextBackColorSelection;
    private Button btnDynamicTextBackColor;
    private TextBox tbxDynamicTextBackColorB;
    private TextBox tbxDynamicTextBackColorG;
    private TextBox tbxDynamicTextBackColorR;
    private Label lblDynamicTextBackColor;
    private GroupBox panelMovingSignControlGroup;
    private Button btnSendMovingSignString;
    private TextBox tbxMovingSignString;
    private Button btnSendDisplayTextString;
    private TextBox tbxDisplayTextString;
    private Label lblImageFileInformation;
    private Button btnApplyPictureDisplayGroup;
    private Button btnApplyAdvancedGroup;
    private Button btnApplyScreenSaverGroup;
    private Button btnApplyCharacterCodeGroup;
    private Button btnImageProcessing;
    private Button btnExportSetting;
    private ComboBox comboDeviceLanguageFont;
    private Label lblDeviceLanguageFont;

    #endregion

    #region CONSTRUCTOR_AND_DESTRUCTOR

    public MainForm()
    {
      // Must run first: every later step uses the controls it creates.
      this.InitializeComponent();

      this.CRCCalculator.Init(CRCTool.CRCCode.CRC_CCITT);
      // This handler runs off the UI thread, as SerialPort raises DataReceived there.
      this.ConnectedComPort.DataReceived += new SerialDataReceivedEventHandler(this.port_DataReceived);
      // Sets the event field to null, so no transfer-done handler is attached at start.
      this.TransferFunctionCallBack = null;
      this.WaitingFinalAnsweredCallBack = new MainForm.WaitingFinalAnsweredEventHandler(this.WaitingDeviceFinalAnswered);

      #region CHECK_AND_CREATE_REGISTRY_SUBKEY

      this.CheckAndCreateWindowsRegistrySubKey(MainForm.ApplicationRegistryKey);

      #endregion

      #region INITIAL_CONTROL_COMBOBOX_LIST
      
      // Names are added in declaration order. For EnumCommandMode, EnumDeviceBaudRate and
      // EnumInternationalCharacter the values run densely from 0, so each item's index equals its
      // enum value.
      foreach (string TextString in Enum.GetNames(typeof(EnumCommandMode)))
      {
        comboCommandMode.Items.Add(TextString);
      }

      foreach (string TextString in Enum.GetNames(typeof(EnumDeviceBaudRate)))
      {
        comboDeviceBaudRate.Items.Add(TextString);
      }

      foreach (string TextString in Enum.GetNames(typeof(EnumInternationalCharacter)))
      {
        comboInternationalChar.Items.Add(TextString);
      }

      // Tries every value from 0 to 255 and keeps only the defined ones, which gives 20 entries in
      // ascending value order; Maximum (256) is left out. The index does not equal the value here:
      // index 7 is W1252_Latin, whose value is 16.
      for (Int32 i = 0; i < (Int32)EnumDeviceCodePage.Maximum; i++)
      {
        if (Enum.IsDefined(typeof(EnumDeviceCodePage), i))
        {
          comboCodePage.Items.Add(((EnumDeviceCodePage)i).ToString());
        }
      }

      // Stops before NotSupport (2), so each combo box lists only OriginalRatio and
      // FillGraphicArea, at indexes 0 and 1.
      for (Int32 i = 0; i < (Int32)EnumImageDisplayMode.NotSupport; i++)
      {
        comboPictureScaleMode.Items.Add(((EnumImageDisplayMode)i).ToString());
        comboScreenSaverScaleMode.Items.Add(((EnumImageDisplayMode)i).ToString());
      }

      // Stops before NotSupport (5), so the five size modes 0 to 4 are listed with index equal to
      // value.
      for (Int32 i = 0; i < (Int32)EnumTextDisplaySizeMode.NotSupport; i++)
      {
        comboTextDisplaySizeMode.Items.Add(((EnumTextDisplaySizeMode)i).ToString());
      }

      // NumericUpDown limits are Decimal, hence the conversions.
      this.numericLineCount.Maximum = new Decimal(MainForm.DEVICE_LINE_COUNT_MAX);
      this.numericCharCount.Maximum = new Decimal(MainForm.DEVICE_CHARACTER_COUNT_MAX);
      this.numericCurrentLineFontNumber.Maximum = new Decimal(MainForm.DEVICE_LINE_COUNT_MAX);
      this.numericCurrentLineBackgroundNumber.Maximum = new Decimal(MainForm.DEVICE_LINE_COUNT_MAX);

      #endregion

      #region INITIAL_IMAGEITEM_STRUCTURE

      // Gives the no-image placeholder empty strings and zero sizes in place of the struct's
      // default nulls.
      this.NullImageItem.ImageName = String.Empty;
      this.NullImageItem.PathName = String.Empty;
      this.NullImageItem.FileName = String.Empty;
      this.NullImageItem.ImageSize = 0;
      this.NullImageItem.ImageWidth = 0;
      this.NullImageItem.ImageHeight = 0;

      #endregion

      #region READ_SERIAL_PORT_SETTINGS

      // Rereads the persisted settings before InitializeControlValues runs, so the controls start
      // from saved values.
      this.SerialSettings.Reload();

      #endregion

      #region CONTROL_TEXTBOX_INITIAL

      // Runs after the combo boxes are filled and the settings reloaded.
      this.InitializeControlValues();

      this.tbxPDFontColorR.TextAlign = HorizontalAlignment.Center;
      this.tbxPDFontColorG.TextAlign = HorizontalAlignment.Center;
      this.tbxPDFontColorB.TextAlign = HorizontalAlignment.Center;

      this.tbxBackgroungColorR.TextAlign = HorizontalAlignment.Center;
      this.tbxBackgroungColorG.TextAlign = HorizontalAlignment.Center;
      this.tbxBackgroungColorB.TextAlign = HorizontalAlignment.Center;

      this.tbxPDAreaColorR.TextAlign = HorizontalAlignment.Center;
      this.tbxPDAreaColorG.TextAlign = HorizontalAlignment.Center;
      this.tbxPDAreaColorB.TextAlign = HorizontalAlignment.Center;

      this.tbxPDLineFontColorR.TextAlign = HorizontalAlignment.Center;
      this.tbxPDLineFontColorG.TextAlign = HorizontalAlignment.Center;
      this.tbxPDLineFontColorB.TextAlign = HorizontalAlignment.Center;

      this.numericCurrentLineFontNumber.TextAlign = HorizontalAlignment.Center;

      this.tbxLineBackgroundColorR.TextAlign = HorizontalAlignment.Center;
      this.tbxLineBackgroundColorG.TextAlign = HorizontalAlignment.Center;
      this.tbxLineBackgroundColorB.TextAlign = HorizontalAlignment.Center;

      this.numericCurrentLineBackgroundNumber.TextAlign = HorizontalAlignment.Center;

      this.numericLineCount.TextAlign = HorizontalAlignment.Center;
      this.numericCharCount.TextAlign = HorizontalAlignment.Center;

      this.tbxTextPositionX.TextAlign = HorizontalAlignment.Center;
      this.tbxTextPositionY.TextAlign = HorizontalAlignment.Center;

      this.tbxDynamicTextFontColorR.TextAlign = HorizontalAlignment.Center;
      this.tbxDynamicTextFontColorG.TextAlign = HorizontalAlignment.Center;
      this.tbxDynamicTextFontColorB.TextAlign = HorizontalAlignment.Center;

      this.tbxDynamicTextBackColorR.TextAlign = HorizontalAlignment.Center;
      this.tbxDynamicTextBackColorG.TextAlign = HorizontalAlignment.Center;
      this.tbxDynamicTextBackColorB.TextAlign = HorizontalAlignment.Center;
      
      this.tbxPictureSlideShowSpeed.TextAlign = HorizontalAlignment.Center;
      this.tbxScreenSaverWaitTime.TextAlign = HorizontalAlignment.Center;
      this.tbxScreenSaverSlideShowSpeed.TextAlign = HorizontalAlignment.Center;

      #endregion
    }

    #endregion

    #region FORM_OPERATION

    private void MainForm_Load(object sender, EventArgs e)
    {
      // Attaches the pop-up help handlers before the form is shown.
      this.CreatePopupHelpEventHandlerForControls();

      this.Text = MainForm.ApplicationVendor + " " + MainForm.ApplicationName;
      // Builds the title from the constants, ending with " - 1.1.2 Revision.363".
      this.Text = this.Text + " - " + MainForm.ApplicationVersion +
                  " Revision." + ApplicationRevision.ToString();

      // Both dialogs receive this form before anything can open them.
      this.ColorSelectionDialog.InitialForm(this);
      this.ImageProcessingDialog.InitialForm(this);

      // Blocks user input while setup runs. It is enabled again after the radio groups and
      // automatic mode have been set.
      this.Enabled = false;

      this.EnableControlsBySerialPortStatus();

      // The editor starts unavailable and stays so until a later step makes it available.
      this.SetEditorAvailableCondition(false);
      this.InitializeApplication();

      // The CheckedChanged handlers are also called directly with null arguments, so the dependent
      // controls update even if Checked already held true and no event fired.
      this.radioPictureRunningOff.Checked = true;
      this.radioScreenSaverRunningOff.Checked = true;
      this.radioPictureSlideShowSwitch_CheckedChanged(null, null);
      this.radioScreenSaverRunningSwitch_CheckedChanged(null, null);

      // Since this box has just been checked, the project load below runs unless a handler of its
      // change unchecks it.
      this.chkApplicationAutomaticMode.Checked = true;

      this.Enabled = true;

      if (this.chkApplicationAutomaticMode.Checked)
      {
        // Called directly with null sender and arguments, the same way as a button click.
        this.btnLoadProjectFile_Click(null, null);
      }
    }

    /// <summary>
    /// Runs before the window closes. Setting e.Cancel keeps the window open.
    /// </summary>
    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // The save prompt appears only while the editor is available.
      if (this.IsEditorAvailable)
      {
        // Turns the editor off during the prompt and the save. It is turned back on only when
        // validation fails and the close is cancelled.
        this.SetEditorAvailableCondition(false);

        string WarningMessage;
        string WarningTitle;

        if (this.ConnectedComPort.IsOpen)
        {
          WarningMessage = ApplicationLanguageResources.GetString("MessageString_IsSaveProjectOnFormClosing", ApplicationLanguageCulture);
          WarningTitle = ApplicationLanguageResources.GetString("MessageString_Information", ApplicationLanguageCulture);
          
          DialogResult result = MessageBox.Show(WarningMessage, WarningTitle, MessageBoxButtons.YesNo,
                                                                               MessageBoxIcon.Question,
                                                                               MessageBoxDefaultButton.Button1);
          if (result == DialogResult.Yes)
          {
            // In automatic mode with no project name yet, a default name is chosen first, so the
            // write has a file name.
            if (this.chkApplicationAutomaticMode.Checked && this.DisplayProjectFileName == String.Empty)
              this.SelectDefaultProjectFileName();

            // If validation fails, the close is cancelled and the editor is restored, so the user
            // can correct the values.
            if (this.CheckAndUpdateConfigurationExceptColorItems() == false)
            {
              e.Cancel = true; this.SetEditorAvailableCondition(true); return;
            }

            // Disables the form so no input arrives while the write runs.
            this.Enabled = false;

            this.btnWriteDeviceConfiguration_Click(null, null);

            // Waits, by the 2000 passed, before the port is closed below.
            MyDelay(2000);
          }
        }
        else
        {
          WarningMessage = "The Serial Port is Closed, Cannot Save Project to Device/File!!";
          WarningTitle = ApplicationLanguageResources.GetString("MessageString_SerialPortUnavalible", ApplicationLanguageCulture);

          MessageBox.Show(WarningMessage, WarningTitle, MessageBoxButtons.OK,
                                                        MessageBoxIcon.Exclamation,
                                                        MessageBoxDefaultButton.Button1);
        }
      }

      // Closes the port by reusing the button handler. Any exception is ignored, so the close
      // still goes on to SaveSettings.
      if (this.ConnectedComPort.IsOpen)
      {
        try
        {
          this.btnComPort_Click(null, null);
        }
        catch (Exception) { }
      }

      // Reached on every path except the cancelled one, which returns early.
      this.SaveSettings();
    }

    /// <summary>
    /// Environment.Exit ends the whole process with the current exit code, including any threads
    /// still running.
    /// </summary>
    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      System.Environment.Exit(Environment.ExitCode);
    }

    private void btnExitApplication_Click(object sender, EventArgs e)
    {
      // Close raises FormClosing, so the exit button goes through the same save prompt as closing
      // the window.
      this.Close();
    }

    #endregion

    #region INTERNAL_OBJECT_CLASS_PROPERTY

    /// <summary>
    /// Read-only access to the form's resource manager and culture, so other code can look up
    /// strings in the language this form uses.
    /// </summary>
    internal ResourceManager LanguageResourcesObject
    {
      get
      {
        return this.ApplicationLanguageResources;
      }
    }

    internal CultureInfo LanguageCultureInformation
    {
      get
      {
        return this.ApplicationLanguageCulture;
      }
    }

    #endregion
  }
}

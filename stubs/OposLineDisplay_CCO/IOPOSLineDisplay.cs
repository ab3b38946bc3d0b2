/*
 * Stand-in for the OPOS line display control object's COM interfaces: IOPOSLineDisplay with the
 * members the AxOPOSLineDisplay wrapper calls, in the form it calls them, and the event interface
 * _IOPOSLineDisplayEvents that its event multicaster implements.
 */
using System.Runtime.InteropServices;

namespace OposLineDisplay_CCO
{
	/// <summary>
	/// A plain managed interface carrying only a Guid, with no ComImport, InterfaceType or DispId
	/// attributes such as a type-library interop interface has, so calls through it go straight to
	/// the managed class rather than through COM.
	/// </summary>
	[Guid("13e9cdca-191f-4f98-abce-ebc570a18df9")]
	public interface IOPOSLineDisplay
	{
		int OpenResult { get; }
		string CheckHealthText { get; }
		bool Claimed { get; }
		bool DeviceEnabled { get; set; }
		bool FreezeEvents { get; set; }
		int ResultCode { get; }
		int ResultCodeExtended { get; }
		int State { get; }
		string ControlObjectDescription { get; }
		int ControlObjectVersion { get; }
		string ServiceObjectDescription { get; }
		int ServiceObjectVersion { get; }
		string DeviceDescription { get; }
		string DeviceName { get; }
		int CapBlink { get; }
		bool CapBrightness { get; }
		int CapCharacterSet { get; }
		bool CapDescriptors { get; }
		bool CapHMarquee { get; }
		bool CapICharWait { get; }
		bool CapVMarquee { get; }
		int CharacterSet { get; set; }
		string CharacterSetList { get; }
		int Columns { get; }
		int CurrentWindow { get; set; }
		int CursorColumn { get; set; }
		int CursorRow { get; set; }
		bool CursorUpdate { get; set; }
		int DeviceBrightness { get; set; }
		int DeviceColumns { get; }
		int DeviceDescriptors { get; }
		int DeviceRows { get; }
		int DeviceWindows { get; }
		int InterCharacterWait { get; set; }
		int MarqueeFormat { get; set; }
		int MarqueeRepeatWait { get; set; }
		int MarqueeType { get; set; }
		int MarqueeUnitWait { get; set; }
		int Rows { get; }
		int BinaryConversion { get; set; }
		int CapPowerReporting { get; }
		int PowerNotify { get; set; }
		int PowerState { get; }
		int BlinkRate { get; set; }
		bool CapBlinkRate { get; }
		int CapCursorType { get; }
		bool CapCustomGlyph { get; }
		int CapReadBack { get; }
		int CapReverse { get; }
		int CursorType { get; set; }
		string CustomGlyphList { get; }
		int GlyphHeight { get; }
		int GlyphWidth { get; }
		bool CapBitmap { get; }
		bool CapMapCharacterSet { get; }
		bool CapScreenMode { get; }
		bool MapCharacterSet { get; set; }
		int MaximumX { get; }
		int MaximumY { get; }
		int ScreenMode { get; set; }
		string ScreenModeList { get; }
		bool CapStatisticsReporting { get; }
		bool CapUpdateStatistics { get; }
		bool CapCompareFirmwareVersion { get; }
		bool CapUpdateFirmware { get; }
		int DisplayBitmap(string fileName, int width, int alignmentX, int alignmentY);
		int SetBitmap(int bitmapNumber, string fileName, int width, int alignmentX, int alignmentY);
		int ResetStatistics(string statisticsBuffer);
		int RetrieveStatistics(ref string pStatisticsBuffer);
		int UpdateStatistics(string statisticsBuffer);
		int CompareFirmwareVersion(string firmwareFileName, out int pResult);
		int UpdateFirmware(string firmwareFileName);
		int ClearDescriptors();
		int ClearText();
		int CreateWindow(int viewportRow, int viewportColumn, int viewportHeight, int viewportWidth, int windowHeight, int windowWidth);
		int DestroyWindow();
		int DisplayText(string data, int attribute);
		int DisplayTextAt(int row, int column, string data, int attribute);
		int RefreshWindow(int window);
		int ScrollText(int direction, int units);
		int SetDescriptor(int descriptor, int attribute);
		int DefineGlyph(int glyphCode, string glyph);
		int ReadCharacterAtCursor(out int pChar);
		void SODataDummy(int status);
		void SODirectIO(int eventNumber, ref int pData, ref string pString);
		void SOErrorDummy(int resultCode, int resultCodeExtended, int errorLocus, ref int pErrorResponse);
		void SOOutputCompleteDummy(int outputID);
		void SOStatusUpdate(int data);
		int SOProcessID();
		int CheckHealth(int level);
		int ClaimDevice(int timeout);
		int Close();
		int DirectIO(int command, ref int pData, ref string pString);
		int Open(string deviceName);
		int ReleaseDevice();
	}

	[Guid("c971f842-181e-4c38-b988-0829162ede06")]
	public interface _IOPOSLineDisplayEvents
	{
		void DirectIOEvent(int eventNumber, ref int pData, ref string pString);
		void StatusUpdateEvent(int data);
	}
}

/*
 * Plain stand-in for an OPOS line display, device and control object in one, made by the ActiveX
 * stand-in for the CLSID the AxOPOSLineDisplay wrapper names. It keeps the OPOS state (closed,
 * open, claimed, enabled) and result codes, a screen of DeviceRows x DeviceColumns that it prints
 * to stdout on each change (state changes too), statistics it counts, and raises its events to
 * the sinks advised through its connection point. It answers to one device name,
 * DeviceNameOfStandIn.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using ComConnectionPoint;

namespace OposLineDisplay_CCO
{
	[Guid("ccb90102-b81e-11d2-ab74-0040054c3719")]
	[ClassInterface(ClassInterfaceType.None)]
	public class OPOSLineDisplay : IOPOSLineDisplay, IConnectionPointContainer
	{
		public const string DeviceNameOfStandIn = "LD Demo";

		// OPOS result codes, states and constants used below.
		const int OPOS_SUCCESS = 0, OPOS_E_CLOSED = 101, OPOS_E_NOTCLAIMED = 103, OPOS_E_DISABLED = 105,
			OPOS_E_ILLEGAL = 106, OPOS_E_NOEXIST = 109;
		const int OPOS_S_CLOSED = 1, OPOS_S_IDLE = 2;
		const int OPOS_OR_REGBADNAME = 302;
		const int OPOS_PR_ADVANCED = 2, OPOS_PS_UNKNOWN = 2000, OPOS_PS_ONLINE = 2001, OPOS_PS_OFF = 2002;
		const int OPOS_CH_INTERNAL = 1, OPOS_CH_EXTERNAL = 2, OPOS_CH_INTERACTIVE = 3;
		const int DISP_CCS_ASCII = 1, DISP_CS_ASCII = 998;
		const int DISP_SD_UP = 1, DISP_SD_DOWN = 2;
		// The device's own DirectIO commands.
		const int DIO_INIT = 6976, DIO_VSMODE = 7938, DIO_SETCOUNTER = 8020, DIO_DISPCOUNTER = 8021;

		const int rows = 2, columns = 20;
		readonly char[][] screen = new char[rows][];
		int resultCode, state = OPOS_S_CLOSED, openResult, powerState = OPOS_PS_UNKNOWN;
		bool claimed, enabled, freezeEvents;
		string deviceName = "", checkHealthText = "";
		int brightness = 100, cursorRow, cursorColumn, characterSet = DISP_CS_ASCII, vsMode, counter;
		readonly List<Action<_IOPOSLineDisplayEvents>> frozenEvents = new List<Action<_IOPOSLineDisplayEvents>>();
		readonly ConnectionPoint<_IOPOSLineDisplayEvents> eventPoint;

		// Statistics: counters kept by the device and its equipment data, by UnifiedPOS name.
		int onlineTransitions;
		DateTime enabledSince;
		double hoursPowered;
		readonly DateTime installed = DateTime.Now;

		public OPOSLineDisplay()
		{
			eventPoint = new ConnectionPoint<_IOPOSLineDisplayEvents>(this);
			for (int r = 0; r < rows; r++)
				screen[r] = new string(' ', columns).ToCharArray();
		}

		// --- state and result codes ---

		/// <summary>Sets ResultCode for a call that needs the device open, claimed and, if asked, enabled.</summary>
		bool Ready(bool needEnabled)
		{
			if (state == OPOS_S_CLOSED)
				resultCode = OPOS_E_CLOSED;
			else if (!claimed)
				resultCode = OPOS_E_NOTCLAIMED;
			else if (needEnabled && !enabled)
				resultCode = OPOS_E_DISABLED;
			else
				return true;
			return false;
		}

		int Done(int code)
		{
			resultCode = code;
			return code;
		}

		public int OpenResult { get { return openResult; } }
		public string CheckHealthText { get { return checkHealthText; } }
		public bool Claimed { get { return claimed; } }
		public int ResultCode { get { return resultCode; } }
		public int ResultCodeExtended { get { return 0; } }
		public int State { get { return state; } }
		public string ControlObjectDescription { get { return "OPOS LineDisplay control object stand-in"; } }
		public int ControlObjectVersion { get { return 1014000; } }
		public string ServiceObjectDescription { get { return state == OPOS_S_CLOSED ? "" : "LineDisplay service object stand-in"; } }
		public int ServiceObjectVersion { get { return state == OPOS_S_CLOSED ? 0 : 1014000; } }
		public string DeviceDescription { get { return state == OPOS_S_CLOSED ? "" : rows + "x" + columns + " line display stand-in"; } }
		public string DeviceName { get { return deviceName; } }

		public int Open(string deviceName)
		{
			if (state != OPOS_S_CLOSED)
				return Done(OPOS_E_ILLEGAL);
			if (deviceName != DeviceNameOfStandIn)
			{
				openResult = OPOS_OR_REGBADNAME;
				return Done(OPOS_E_NOEXIST);
			}
			openResult = OPOS_SUCCESS;
			this.deviceName = deviceName;
			state = OPOS_S_IDLE;
			Log("opened " + deviceName);
			return Done(OPOS_SUCCESS);
		}

		/// <summary>
		/// The timeout is ignored and the claim succeeds whenever the device is open, whereas an
		/// OPOS ClaimDevice waits up to timeout for another claimer and can fail.
		/// </summary>
		public int ClaimDevice(int timeout)
		{
			if (state == OPOS_S_CLOSED)
				return Done(OPOS_E_CLOSED);
			claimed = true;
			Log("claimed");
			return Done(OPOS_SUCCESS);
		}

		public bool DeviceEnabled
		{
			get { return enabled; }
			set
			{
				if (!Ready(false))
					return;
				resultCode = OPOS_SUCCESS;
				if (value == enabled)
					return;
				enabled = value;
				if (enabled)
				{
					onlineTransitions++;
					enabledSince = DateTime.Now;
				}
				else
					hoursPowered += (DateTime.Now - enabledSince).TotalHours;
				powerState = enabled ? OPOS_PS_ONLINE : OPOS_PS_OFF;
				Log(enabled ? "enabled" : "disabled");
				// This power StatusUpdateEvent is raised whatever PowerNotify holds, whereas
				// UnifiedPOS sends power reporting events only while PowerNotify is enabled.
				SOStatusUpdate(powerState);
			}
		}

		public int ReleaseDevice()
		{
			if (!Ready(false))
				return resultCode;
			DeviceEnabled = false;
			claimed = false;
			Log("released");
			return Done(OPOS_SUCCESS);
		}

		public int Close()
		{
			if (state == OPOS_S_CLOSED)
				return Done(OPOS_E_CLOSED);
			if (claimed)
				ReleaseDevice();
			state = OPOS_S_CLOSED;
			deviceName = "";
			Log("closed");
			return Done(OPOS_SUCCESS);
		}

		/// <summary>
		/// Tests nothing. Every valid level ends as successful with a fixed text built from the
		/// screen size and brightness, and the interactive level shows no dialog.
		/// </summary>
		public int CheckHealth(int level)
		{
			if (!Ready(true))
				return resultCode;
			string kind;
			switch (level)
			{
				case OPOS_CH_INTERNAL: kind = "Internal"; break;
				case OPOS_CH_EXTERNAL: kind = "External"; break;
				case OPOS_CH_INTERACTIVE: kind = "Interactive"; break;
				default: return Done(OPOS_E_ILLEGAL);
			}
			checkHealthText = kind + " HCheck: Successful, " + rows + "x" + columns + " screen, brightness " + brightness;
			return Done(OPOS_SUCCESS);
		}

		public int DirectIO(int command, ref int pData, ref string pString)
		{
			if (!Ready(true))
				return resultCode;
			switch (command)
			{
				case DIO_INIT:
					// Back to the power-on screen: blank, cursor home, counter cleared.
					vsMode = 0;
					counter = 0;
					ClearScreen();
					break;
				case DIO_VSMODE:
					vsMode = pData;
					break;
				case DIO_SETCOUNTER:
					counter = pData;
					break;
				case DIO_DISPCOUNTER:
					Write(0, 0, counter.ToString().PadLeft(columns));
					break;
				default:
					return Done(OPOS_E_ILLEGAL);
			}
			return Done(OPOS_SUCCESS);
		}

		public bool FreezeEvents
		{
			get { return freezeEvents; }
			set
			{
				freezeEvents = value;
				resultCode = OPOS_SUCCESS;
				if (!freezeEvents)
				{
					var held = frozenEvents.ToArray();
					frozenEvents.Clear();
					foreach (var raise in held)
						foreach (var sink in eventPoint.Sinks())
							raise(sink);
				}
			}
		}

		// --- screen ---

		public int DeviceRows { get { return rows; } }
		public int DeviceColumns { get { return columns; } }
		public int Rows { get { return rows; } }
		public int Columns { get { return columns; } }
		/// <summary>
		/// Only window 0 exists here, so CurrentWindow accepts only 0 and CreateWindow and
		/// DestroyWindow fail as illegal, whereas UnifiedPOS displays can create more windows.
		/// </summary>
		public int DeviceWindows { get { return 0; } }
		public int CurrentWindow
		{
			get { return 0; }
			set { resultCode = value == 0 ? OPOS_SUCCESS : OPOS_E_ILLEGAL; }
		}
		public int CursorRow
		{
			get { return cursorRow; }
			set { if (value >= 0 && value < rows) { cursorRow = value; resultCode = OPOS_SUCCESS; } else resultCode = OPOS_E_ILLEGAL; }
		}
		public int CursorColumn
		{
			get { return cursorColumn; }
			set { if (value >= 0 && value <= columns) { cursorColumn = value; resultCode = OPOS_SUCCESS; } else resultCode = OPOS_E_ILLEGAL; }
		}
		/// <summary>
		/// Kept but never read. DisplayText and DisplayTextAt always leave the cursor after the
		/// text, whereas UnifiedPOS leaves the cursor in place when CursorUpdate is false.
		/// </summary>
		public bool CursorUpdate { get; set; } = true;
		public int DeviceBrightness
		{
			get { return brightness; }
			set
			{
				if (!Ready(true))
					return;
				if (value < 0 || value > 100)
				{
					resultCode = OPOS_E_ILLEGAL;
					return;
				}
				brightness = value;
				resultCode = OPOS_SUCCESS;
				Log("brightness " + brightness);
			}
		}

		public int ClearText()
		{
			if (!Ready(true))
				return resultCode;
			ClearScreen();
			return Done(OPOS_SUCCESS);
		}

		/// <summary>
		/// The attribute is ignored, so text is never shown blinking. The characters are stored as
		/// they are, with no escape sequences interpreted.
		/// </summary>
		public int DisplayText(string data, int attribute)
		{
			if (!Ready(true))
				return resultCode;
			// Text runs on from the cursor and wraps to the next row, scrolling up past the last.
			foreach (char c in data)
			{
				if (cursorColumn >= columns)
				{
					cursorColumn = 0;
					if (++cursorRow >= rows)
					{
						Scroll(DISP_SD_UP, 1);
						cursorRow = rows - 1;
					}
				}
				screen[cursorRow][cursorColumn++] = c;
			}
			Print();
			return Done(OPOS_SUCCESS);
		}

		public int DisplayTextAt(int row, int column, string data, int attribute)
		{
			if (!Ready(true))
				return resultCode;
			if (row < 0 || row >= rows || column < 0 || column >= columns)
				return Done(OPOS_E_ILLEGAL);
			Write(row, column, data);
			return Done(OPOS_SUCCESS);
		}

		public int ScrollText(int direction, int units)
		{
			if (!Ready(true))
				return resultCode;
			if ((direction != DISP_SD_UP && direction != DISP_SD_DOWN) || units < 1)
				return Done(OPOS_E_ILLEGAL);
			Scroll(direction, units);
			Print();
			return Done(OPOS_SUCCESS);
		}

		public int RefreshWindow(int window)
		{
			if (!Ready(true))
				return resultCode;
			if (window != 0)
				return Done(OPOS_E_ILLEGAL);
			Print();
			return Done(OPOS_SUCCESS);
		}

		void ClearScreen()
		{
			for (int r = 0; r < rows; r++)
				for (int c = 0; c < columns; c++)
					screen[r][c] = ' ';
			cursorRow = cursorColumn = 0;
			Print();
		}

		/// <summary>Writes text from a position, cut at the row's end, and leaves the cursor after it.</summary>
		void Write(int row, int column, string data)
		{
			int c = column;
			foreach (char ch in data)
			{
				if (c >= columns)
					break;
				screen[row][c++] = ch;
			}
			cursorRow = row;
			cursorColumn = c;
			Print();
		}

		void Scroll(int direction, int units)
		{
			for (int i = 0; i < units; i++)
			{
				if (direction == DISP_SD_UP)
				{
					for (int r = 0; r < rows - 1; r++)
						screen[r] = screen[r + 1];
					screen[rows - 1] = new string(' ', columns).ToCharArray();
				}
				else
				{
					for (int r = rows - 1; r > 0; r--)
						screen[r] = screen[r - 1];
					screen[0] = new string(' ', columns).ToCharArray();
				}
			}
		}

		void Print()
		{
			for (int r = 0; r < rows; r++)
				Log("row " + r + ": |" + new string(screen[r]) + "|");
		}

		static void Log(string line)
		{
			Console.WriteLine("LineDisplay " + line);
			Console.Out.Flush();
		}

		// --- capabilities (known once open) and settings the device keeps but does not act on ---

		public int CapBlink { get { return 0; } }
		public bool CapBrightness { get { return state != OPOS_S_CLOSED; } }
		public int CapCharacterSet { get { return state != OPOS_S_CLOSED ? DISP_CCS_ASCII : 0; } }
		public bool CapDescriptors { get { return false; } }
		public bool CapHMarquee { get { return false; } }
		public bool CapICharWait { get { return false; } }
		public bool CapVMarquee { get { return false; } }
		public bool CapBlinkRate { get { return false; } }
		public int CapCursorType { get { return 0; } }
		public bool CapCustomGlyph { get { return false; } }
		public int CapReadBack { get { return 0; } }
		public int CapReverse { get { return 0; } }
		public bool CapBitmap { get { return false; } }
		public bool CapMapCharacterSet { get { return false; } }
		public bool CapScreenMode { get { return false; } }
		public bool CapStatisticsReporting { get { return state != OPOS_S_CLOSED; } }
		public bool CapUpdateStatistics { get { return false; } }
		public bool CapCompareFirmwareVersion { get { return false; } }
		public bool CapUpdateFirmware { get { return false; } }
		public int CapPowerReporting { get { return state != OPOS_S_CLOSED ? OPOS_PR_ADVANCED : 0; } }
		public int PowerState { get { return powerState; } }
		public int PowerNotify { get; set; }
		public int CharacterSet
		{
			get { return characterSet; }
			// The value is never stored, so CharacterSet stays ASCII even after a successful set.
			set { resultCode = value == DISP_CS_ASCII ? OPOS_SUCCESS : OPOS_E_ILLEGAL; }
		}
		public string CharacterSetList { get { return DISP_CS_ASCII.ToString(); } }
		public int DeviceDescriptors { get { return 0; } }
		public int InterCharacterWait { get; set; }
		public int MarqueeFormat { get; set; }
		public int MarqueeRepeatWait { get; set; }
		public int MarqueeType { get; set; }
		public int MarqueeUnitWait { get; set; }
		public int BinaryConversion { get; set; }
		public int BlinkRate { get; set; }
		public int CursorType { get; set; }
		public string CustomGlyphList { get { return ""; } }
		public int GlyphHeight { get { return 0; } }
		public int GlyphWidth { get { return 0; } }
		public bool MapCharacterSet { get; set; }
		public int MaximumX { get { return 0; } }
		public int MaximumY { get { return 0; } }
		public int ScreenMode { get; set; }
		public string ScreenModeList { get { return ""; } }

		// Methods for capabilities the device does not have: they fail as illegal once the device is ready.
		int NotCapable()
		{
			return Ready(true) ? Done(OPOS_E_ILLEGAL) : resultCode;
		}

		public int DisplayBitmap(string fileName, int width, int alignmentX, int alignmentY) { return NotCapable(); }
		public int SetBitmap(int bitmapNumber, string fileName, int width, int alignmentX, int alignmentY) { return NotCapable(); }
		public int ResetStatistics(string statisticsBuffer) { return NotCapable(); }
		public int UpdateStatistics(string statisticsBuffer) { return NotCapable(); }
		public int CompareFirmwareVersion(string firmwareFileName, out int pResult) { pResult = 0; return NotCapable(); }
		public int UpdateFirmware(string firmwareFileName) { return NotCapable(); }
		public int ClearDescriptors() { return NotCapable(); }
		public int SetDescriptor(int descriptor, int attribute) { return NotCapable(); }
		public int CreateWindow(int viewportRow, int viewportColumn, int viewportHeight, int viewportWidth, int windowHeight, int windowWidth) { return NotCapable(); }
		public int DestroyWindow() { return NotCapable(); }
		public int DefineGlyph(int glyphCode, string glyph) { return NotCapable(); }
		public int ReadCharacterAtCursor(out int pChar) { pChar = 0; return NotCapable(); }

		// --- statistics ---

		public int RetrieveStatistics(ref string pStatisticsBuffer)
		{
			if (!Ready(true))
				return resultCode;
			var equipment = new StringBuilder();
			var counters = new StringBuilder();
			int known = 0;
			// An empty buffer matches no name and ends as OPOS_E_ILLEGAL, whereas UnifiedPOS
			// retrieves all statistics for an empty string.
			foreach (string part in pStatisticsBuffer.Split(','))
			{
				string name = part.Trim();
				string value = Equipment(name);
				if (value != null)
					equipment.Append("  <" + name + ">" + value + "</" + name + ">\r\n");
				else if ((value = Counter(name)) != null)
					counters.Append(" <Parameter>\r\n  <Name>" + name + "</Name>\r\n  <Value>" + value + "</Value>\r\n </Parameter>\r\n");
				else
					continue;
				known++;
			}
			if (known == 0)
				return Done(OPOS_E_ILLEGAL);
			pStatisticsBuffer = "<?xml version=\"1.0\"?>\r\n<UPOSStat version=\"1.14.0\">\r\n"
				+ " <Equipment>\r\n" + equipment + " </Equipment>\r\n" + counters + "</UPOSStat>\r\n";
			return Done(OPOS_SUCCESS);
		}

		string Equipment(string name)
		{
			switch (name)
			{
				case "UnifiedPOSVersion": return "1.14";
				case "DeviceCategory": return "LineDisplay";
				case "ManufacturerName": return "stand-in";
				case "ModelName": return DeviceDescription;
				case "SerialNumber": return GetHashCode().ToString("X8");
				case "ManufacturerDate": return "";
				case "MechanicalRevision": return "";
				case "FirmwareRevision": return "";
				case "Interface": return "none (stand-in)";
				case "InstallationDate": return installed.ToString("yyyy-MM-dd");
				default: return null;
			}
		}

		string Counter(string name)
		{
			switch (name)
			{
				case "HoursPoweredCount": return ((int)(hoursPowered + (enabled ? (DateTime.Now - enabledSince).TotalHours : 0))).ToString();
				case "CommunicationErrorCount": return "0"; // no line between host and stand-in to fail
				case "OnlineTransitionCount": return onlineTransitions.ToString();
				default: return null;
			}
		}

		// --- events from the service object ---

		public void SOStatusUpdate(int data)
		{
			Raise(sink => sink.StatusUpdateEvent(data));
		}

		public void SODirectIO(int eventNumber, ref int pData, ref string pString)
		{
			int d = pData;
			string s = pString;
			Raise(sink => sink.DirectIOEvent(eventNumber, ref d, ref s));
			pData = d;
			pString = s;
		}

		public void SODataDummy(int status) { }
		public void SOErrorDummy(int resultCode, int resultCodeExtended, int errorLocus, ref int pErrorResponse) { }
		public void SOOutputCompleteDummy(int outputID) { }
		public int SOProcessID() { return System.Diagnostics.Process.GetCurrentProcess().Id; }

		void Raise(Action<_IOPOSLineDisplayEvents> raise)
		{
			if (freezeEvents)
				frozenEvents.Add(raise);
			else
				foreach (var sink in eventPoint.Sinks())
					raise(sink);
		}

		// --- COM connection point contract: its one connection point, for _IOPOSLineDisplayEvents ---

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			// A COM connection point container returns an enumerator here, but this stub throws,
			// so callers can reach the event point only through FindConnectionPoint.
			throw new NotImplementedException();
		}

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			ppCP = eventPoint.Find(riid);
		}
	}
}

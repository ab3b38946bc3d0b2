/*
 * Stand-in for an OPOS keylock and its control object (CLSID ccb90092-b81e-11d2-ab74-0040054c3719),
 * which exist only where the device and the OPOS controls are installed. The ActiveX stand-in makes
 * it when AxOPOSKeylock's handle is created. It keeps the OPOS state (closed, open, claimed, enabled)
 * and result codes, a three-position key (lock, normal, supervisor) that a caller of this class turns
 * with TurnKey (the user's hand on the key), statistics, and hands its StatusUpdate and DirectIO
 * events to the sinks advised on its connection point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Xml.Linq;
using ComConnectionPoint;

namespace OposKeylock_CCO
{
	[Guid("ccb90092-b81e-11d2-ab74-0040054c3719")]
	[ClassInterface(ClassInterfaceType.None)]
	public class OPOSKeylock : IOPOSKeylock, IConnectionPointContainer
	{
		public const int OPOS_SUCCESS = 0, OPOS_E_CLOSED = 101, OPOS_E_NOTCLAIMED = 103, OPOS_E_DISABLED = 105,
			OPOS_E_ILLEGAL = 106, OPOS_E_NOEXIST = 109, OPOS_E_TIMEOUT = 112;
		const int OPOS_S_CLOSED = 1, OPOS_S_IDLE = 2, OPOS_FOREVER = -1, OPOS_PR_NONE = 0, OPOS_PS_UNKNOWN = 2000;
		const int LOCK_KP_ANY = 0, LOCK_KP_LOCK = 1, LOCK_KT_STANDARD = 1;

		readonly object gate = new object();
		readonly ConnectionPoint<_IOPOSKeylockEvents> eventPoint;
		readonly Queue<Action> frozenEvents = new Queue<Action>();
		readonly Dictionary<string, int> statistics = new Dictionary<string, int> { { "CommunicationErrorCount", 0 }, { "KeyPositionChangeCount", 0 } };
		int resultCode, openResult, binaryConversion, powerNotify, keyPosition = LOCK_KP_LOCK, keyChanges;
		bool open, claimed, enabled, freezeEvents;
		string deviceName = "", checkHealthText = "";

		public OPOSKeylock()
		{
			eventPoint = new ConnectionPoint<_IOPOSKeylockEvents>(this);
		}

		/// <summary>
		/// The user's hand on the key: turns it to a position from 1 to PositionCount. While the
		/// device is enabled, the new position goes to the sinks as a StatusUpdateEvent; then any
		/// WaitForKeylockChange waiting for it returns.
		/// </summary>
		public void TurnKey(int position)
		{
			if (position < 1 || position > PositionCount)
				throw new ArgumentOutOfRangeException("position");
			lock (gate)
			{
				if (position == keyPosition)
					return;
				keyPosition = position;
				statistics["KeyPositionChangeCount"]++;
			}
			if (enabled)
				SOStatusUpdate(position);
			lock (gate)
			{
				keyChanges++;
				Monitor.PulseAll(gate);
			}
		}

		public int OpenResult { get { return openResult; } }
		public string CheckHealthText { get { return checkHealthText; } }
		public bool Claimed { get { return claimed; } }
		public bool DeviceEnabled
		{
			get { return enabled; }
			set
			{
				if (Result(Check(true, false)) == OPOS_SUCCESS)
					enabled = value;
			}
		}
		public bool FreezeEvents
		{
			get { return freezeEvents; }
			set
			{
				freezeEvents = value;
				while (!freezeEvents)
				{
					Action held;
					lock (frozenEvents)
					{
						if (frozenEvents.Count == 0)
							break;
						held = frozenEvents.Dequeue();
					}
					held();
				}
			}
		}
		public int ResultCode { get { return resultCode; } }
		public int ResultCodeExtended { get { return 0; } }
		public int State { get { return open ? OPOS_S_IDLE : OPOS_S_CLOSED; } }
		public string ControlObjectDescription { get { return "OPOS Keylock control object stand-in"; } }
		public int ControlObjectVersion { get { return 1014000; } }
		public string ServiceObjectDescription { get { return "Keylock stand-in service object"; } }
		public int ServiceObjectVersion { get { return 1014000; } }
		public string DeviceDescription { get { return "Keylock stand-in with " + PositionCount + " key positions"; } }
		public string DeviceName { get { return deviceName; } }
		public int KeyPosition { get { return keyPosition; } }
		public int PositionCount { get { return 3; } }
		public int BinaryConversion { get { return binaryConversion; } set { binaryConversion = value; } }
		public int CapPowerReporting { get { return OPOS_PR_NONE; } }
		public int PowerNotify { get { return powerNotify; } set { powerNotify = value; } }
		public int PowerState { get { return OPOS_PS_UNKNOWN; } }
		public bool CapStatisticsReporting { get { return true; } }
		public bool CapUpdateStatistics { get { return true; } }
		public bool CapCompareFirmwareVersion { get { return false; } }
		public bool CapUpdateFirmware { get { return false; } }
		public int CapKeylockType { get { return LOCK_KT_STANDARD; } }
		public string ElectronicKeyValue { get { return ""; } }

		public int Open(string deviceName)
		{
			int rc = open ? OPOS_E_ILLEGAL : string.IsNullOrEmpty(deviceName) ? OPOS_E_NOEXIST : OPOS_SUCCESS;
			if (rc == OPOS_SUCCESS)
			{
				open = true;
				this.deviceName = deviceName;
			}
			openResult = rc;
			return Result(rc);
		}

		public int ClaimDevice(int timeout)
		{
			int rc = Check(false, false);
			if (rc == OPOS_SUCCESS)
				claimed = true;
			return Result(rc);
		}

		public int ReleaseDevice()
		{
			int rc = Check(true, false);
			if (rc == OPOS_SUCCESS)
				claimed = enabled = false;
			return Result(rc);
		}

		public int Close()
		{
			int rc = Check(false, false);
			if (rc == OPOS_SUCCESS)
				open = claimed = enabled = false;
			return Result(rc);
		}

		public int CheckHealth(int level)
		{
			string[] kinds = { "Internal", "External", "Interactive" };
			int rc = Check(false, true);
			if (rc == OPOS_SUCCESS && (level < 1 || level > kinds.Length))
				rc = OPOS_E_ILLEGAL;
			if (rc == OPOS_SUCCESS)
				checkHealthText = kinds[level - 1] + " HCheck: Successful, key at position " + keyPosition + " of " + PositionCount;
			return Result(rc);
		}

		/// <summary>
		/// Hands the command and both values to the sinks as a DirectIOEvent, and gives back what
		/// they left in the values.
		/// </summary>
		public int DirectIO(int command, ref int pData, ref string pString)
		{
			int rc = Check(false, false);
			if (rc == OPOS_SUCCESS)
				SODirectIO(command, ref pData, ref pString);
			return Result(rc);
		}

		/// <summary>
		/// Waits until the key reaches keyPosition (at once if it is there already), or for any turn
		/// when keyPosition is 0; fails with OPOS_E_TIMEOUT once timeout milliseconds pass (-1 waits
		/// for ever).
		/// </summary>
		public int WaitForKeylockChange(int keyPosition, int timeout)
		{
			int rc = Check(false, true);
			if (rc == OPOS_SUCCESS && (keyPosition < LOCK_KP_ANY || keyPosition > PositionCount))
				rc = OPOS_E_ILLEGAL;
			if (rc != OPOS_SUCCESS)
				return Result(rc);
			DateTime deadline = DateTime.UtcNow.AddMilliseconds(Math.Max(timeout, 0));
			lock (gate)
			{
				if (keyPosition != LOCK_KP_ANY && this.keyPosition == keyPosition)
					return Result(OPOS_SUCCESS);
				int seen = keyChanges;
				while (true)
				{
					if (keyChanges != seen)
					{
						if (keyPosition == LOCK_KP_ANY || this.keyPosition == keyPosition)
							return Result(OPOS_SUCCESS);
						seen = keyChanges;
					}
					if (timeout == OPOS_FOREVER)
					{
						Monitor.Wait(gate);
						continue;
					}
					double left = (deadline - DateTime.UtcNow).TotalMilliseconds;
					if (left <= 0)
						return Result(OPOS_E_TIMEOUT);
					Monitor.Wait(gate, TimeSpan.FromMilliseconds(left));
				}
			}
		}

		/// <summary>
		/// Answers an XML report of the statistics named in the buffer (comma separated; empty, "U_"
		/// or "M_" for all); fails with OPOS_E_ILLEGAL when it knows none of them.
		/// </summary>
		public int RetrieveStatistics(ref string pStatisticsBuffer)
		{
			int rc = Check(false, true);
			if (rc != OPOS_SUCCESS)
				return Result(rc);
			List<string> names;
			lock (gate)
			{
				names = StatisticNames(pStatisticsBuffer).Where(statistics.ContainsKey).ToList();
				if (names.Count == 0)
					return Result(OPOS_E_ILLEGAL);
				pStatisticsBuffer = new XDocument(new XElement("UPOSStat",
					new XElement("Equipment", new XElement("DeviceCategory", "Keylock"), new XElement("DeviceName", deviceName)),
					names.Select(n => new XElement("Parameter", new XElement("Name", n), new XElement("Value", statistics[n]))))).ToString();
			}
			return Result(OPOS_SUCCESS);
		}

		/// <summary>
		/// Sets statistics from "name=value" pairs, comma separated.
		/// </summary>
		public int UpdateStatistics(string statisticsBuffer)
		{
			int rc = Check(false, true);
			if (rc != OPOS_SUCCESS)
				return Result(rc);
			lock (gate)
			{
				var pairs = (statisticsBuffer ?? "").Split(',').Select(p => p.Split('=')).ToList();
				if (pairs.Any(p => p.Length != 2 || !statistics.ContainsKey(p[0].Trim()) || !int.TryParse(p[1].Trim(), out _)))
					return Result(OPOS_E_ILLEGAL);
				foreach (string[] p in pairs)
					statistics[p[0].Trim()] = int.Parse(p[1].Trim());
			}
			return Result(OPOS_SUCCESS);
		}

		/// <summary>
		/// Sets the statistics named in the buffer (as for RetrieveStatistics) back to 0.
		/// </summary>
		public int ResetStatistics(string statisticsBuffer)
		{
			int rc = Check(false, true);
			if (rc != OPOS_SUCCESS)
				return Result(rc);
			lock (gate)
			{
				List<string> names = StatisticNames(statisticsBuffer).ToList();
				if (names.Any(n => !statistics.ContainsKey(n)))
					return Result(OPOS_E_ILLEGAL);
				foreach (string n in names)
					statistics[n] = 0;
			}
			return Result(OPOS_SUCCESS);
		}

		public int CompareFirmwareVersion(string firmwareFileName, out int pResult)
		{
			pResult = 0;
			int rc = Check(false, true);
			return Result(rc == OPOS_SUCCESS ? OPOS_E_ILLEGAL : rc);
		}

		public int UpdateFirmware(string firmwareFileName)
		{
			int rc = Check(false, true);
			return Result(rc == OPOS_SUCCESS ? OPOS_E_ILLEGAL : rc);
		}

		// The service object's calls into the control object: SODirectIO and SOStatusUpdate raise
		// the events (held while FreezeEvents is set); the keylock has no data, error or output
		// events, so the dummies do nothing.
		public void SODirectIO(int eventNumber, ref int pData, ref string pString)
		{
			if (freezeEvents)
			{
				int data = pData;
				string text = pString;
				Hold(() => SODirectIO(eventNumber, ref data, ref text));
				return;
			}
			foreach (_IOPOSKeylockEvents sink in eventPoint.Sinks())
				sink.DirectIOEvent(eventNumber, ref pData, ref pString);
		}

		public void SOStatusUpdate(int data)
		{
			if (freezeEvents)
			{
				Hold(() => SOStatusUpdate(data));
				return;
			}
			foreach (_IOPOSKeylockEvents sink in eventPoint.Sinks())
				sink.StatusUpdateEvent(data);
		}

		public void SODataDummy(int status) { }
		public void SOErrorDummy(int resultCode, int resultCodeExtended, int errorLocus, ref int pErrorResponse) { }
		public void SOOutputCompleteDummy(int outputID) { }
		public int SOProcessID() { return System.Diagnostics.Process.GetCurrentProcess().Id; }

		// IConnectionPointContainer: its one connection point, for _IOPOSKeylockEvents, through which the
		// ActiveX host advises its sink.
		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { ppCP = eventPoint.Find(riid); }
		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }

		int Check(bool mustBeClaimed, bool mustBeEnabled)
		{
			if (!open)
				return OPOS_E_CLOSED;
			if (mustBeClaimed && !claimed)
				return OPOS_E_NOTCLAIMED;
			if (mustBeEnabled && !enabled)
				return OPOS_E_DISABLED;
			return OPOS_SUCCESS;
		}

		int Result(int rc)
		{
			resultCode = rc;
			return rc;
		}

		IEnumerable<string> StatisticNames(string buffer)
		{
			string[] names = (buffer ?? "").Split(',').Select(n => n.Trim()).Where(n => n.Length > 0).ToArray();
			return names.Length == 0 || names.Contains("U_") || names.Contains("M_") ? statistics.Keys.ToArray() : names;
		}

		void Hold(Action raise)
		{
			lock (frozenEvents)
				frozenEvents.Enqueue(raise);
		}
	}
}

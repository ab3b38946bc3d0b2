/*
 * Stand-in for the OPOS keylock control object's COM interfaces (OposKeylock_CCO), which exist only
 * where the OPOS controls are installed. It declares only what AxOPOSKeylock calls, in the form it
 * calls it, and the two events AxOPOSKeylockEventMulticaster implements. See OPOSKeylock.cs for the
 * stand-in device behind them.
 */
using System;
using System.Runtime.InteropServices;

namespace OposKeylock_CCO
{
	/// <summary>
	/// The keylock control object's properties and methods, as the wrapper calls them.
	/// </summary>
	[Guid("40910af4-1404-4853-b057-01c7dc222051")]
	public interface IOPOSKeylock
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
		int KeyPosition { get; }
		int PositionCount { get; }
		int BinaryConversion { get; set; }
		int CapPowerReporting { get; }
		int PowerNotify { get; set; }
		int PowerState { get; }
		bool CapStatisticsReporting { get; }
		bool CapUpdateStatistics { get; }
		bool CapCompareFirmwareVersion { get; }
		bool CapUpdateFirmware { get; }
		int CapKeylockType { get; }
		string ElectronicKeyValue { get; }

		int ResetStatistics(string statisticsBuffer);
		int RetrieveStatistics(ref string pStatisticsBuffer);
		int UpdateStatistics(string statisticsBuffer);
		int CompareFirmwareVersion(string firmwareFileName, out int pResult);
		int UpdateFirmware(string firmwareFileName);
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
		int WaitForKeylockChange(int keyPosition, int timeout);
	}

	/// <summary>
	/// The keylock control object's outgoing events, as the multicaster receives them.
	/// </summary>
	[Guid("5179f63d-30ec-4eea-842b-b2de7ff877b7")]
	public interface _IOPOSKeylockEvents
	{
		void DirectIOEvent(int eventNumber, ref int pData, ref String pString);
		void StatusUpdateEvent(int data);
	}
}

/*
 * STAND-IN for the OPOS POS keyboard control object and its device (not the real control object).
 * It holds the two COM interfaces as 005's wrapper and multicaster use them, and a plain keyboard
 * whose class carries the wrapper's CLSID, so the ActiveX stand-in creates it for AxOPOSPOSKeyboard.
 * The caller of the stand-in is the user's hand: Press(key) raises DataEvent with the key's code
 * from the key table, or ErrorEvent for a key without a code and then acts on the response the
 * handlers chose (retry: look the key up again; clear: drop it). RaiseStatusUpdate and
 * RaiseDirectIO raise those events when told to, and DirectIO keeps what the handlers wrote back.
 * Events go to the sinks advised through the COM connection point contract. Each action is
 * printed to stdout.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using ComConnectionPoint;

namespace OposPOSKeyboard_CCO
{
	/// <summary>
	/// The control object's interface; the wrapper only takes it from the created control.
	/// </summary>
	[Guid("e415b4e0-9f5a-4386-a813-67cab56cf353")]
	public interface IOPOSPOSKeyboard
	{
	}

	/// <summary>
	/// The control object's outgoing event interface, as the multicaster implements it.
	/// </summary>
	[Guid("c8075d44-0d57-4f20-9f99-8adc2f795e2c")]
	public interface _IOPOSPOSKeyboardEvents
	{
		void DataEvent(int status);
		void DirectIOEvent(int eventNumber, ref int pData, ref string pString);
		void ErrorEvent(int resultCode, int resultCodeExtended, int errorLocus, ref int pErrorResponse);
		void StatusUpdateEvent(int data);
	}

	/// <summary>
	/// Stand-in POS keyboard device and control object (CLSID of AxOPOSPOSKeyboard).
	/// </summary>
	[Guid("ccb90142-b81e-11d2-ab74-0040054c3719")]
	[ClassInterface(ClassInterfaceType.None)]
	public class OPOSPOSKeyboard : IOPOSPOSKeyboard, IConnectionPointContainer
	{
		public const int OPOS_E_FAILURE = 111;
		public const int OPOS_EL_INPUT = 2;
		public const int OPOS_ER_RETRY = 11;
		public const int OPOS_ER_CLEAR = 12;

		readonly ConnectionPoint<_IOPOSPOSKeyboardEvents> eventPoint;

		/// <summary>Key name to the code the device reports for it: digits, letters, Enter and Esc.</summary>
		public readonly Dictionary<string, int> Keys = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The code of the last key read, and what the last DirectIO handlers wrote back.</summary>
		public int LastKeyCode = -1;
		public int DirectIOData;
		public string DirectIOString;
		/// <summary>The response the ErrorEvent handlers gave last.</summary>
		public int LastErrorResponse;

		public OPOSPOSKeyboard()
		{
			eventPoint = new ConnectionPoint<_IOPOSPOSKeyboardEvents>(this);
			for (char c = '0'; c <= '9'; c++)
				Keys[c.ToString()] = c;
			for (char c = 'A'; c <= 'Z'; c++)
				Keys[c.ToString()] = c;
			Keys["Enter"] = 13;
			Keys["Esc"] = 27;
		}

		/// <summary>
		/// A key press. A known key raises DataEvent with its code; an unknown one raises ErrorEvent
		/// (input locus, clear by default) until the handlers answer something other than retry.
		/// </summary>
		public void Press(string key)
		{
			int code;
			while (!Keys.TryGetValue(key, out code))
			{
				int response = OPOS_ER_CLEAR;
				foreach (_IOPOSPOSKeyboardEvents sink in eventPoint.Sinks())
					sink.ErrorEvent(OPOS_E_FAILURE, 0, OPOS_EL_INPUT, ref response);
				LastErrorResponse = response;
				if (response != OPOS_ER_RETRY)
				{
					Console.WriteLine("[keyboard stand-in] key '{0}' has no code: input cleared (response {1})", key, response);
					return;
				}
				Console.WriteLine("[keyboard stand-in] key '{0}' has no code: retrying", key);
			}
			LastKeyCode = code;
			Console.WriteLine("[keyboard stand-in] key '{0}' pressed: code {1}", key, code);
			foreach (_IOPOSPOSKeyboardEvents sink in eventPoint.Sinks())
				sink.DataEvent(code);
		}

		public void RaiseStatusUpdate(int data)
		{
			Console.WriteLine("[keyboard stand-in] status update {0}", data);
			foreach (_IOPOSPOSKeyboardEvents sink in eventPoint.Sinks())
				sink.StatusUpdateEvent(data);
		}

		/// <summary>Raises DirectIOEvent and keeps the values the handlers wrote back.</summary>
		public void RaiseDirectIO(int eventNumber, int data, string text)
		{
			foreach (_IOPOSPOSKeyboardEvents sink in eventPoint.Sinks())
				sink.DirectIOEvent(eventNumber, ref data, ref text);
			DirectIOData = data;
			DirectIOString = text;
			Console.WriteLine("[keyboard stand-in] DirectIO event {0}: handlers wrote back data {1}, string \"{2}\"", eventNumber, data, text);
		}

		// IConnectionPointContainer: its one connection point, for _IOPOSPOSKeyboardEvents.
		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			ppCP = eventPoint.Find(riid);
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			throw new NotImplementedException();
		}
	}
}

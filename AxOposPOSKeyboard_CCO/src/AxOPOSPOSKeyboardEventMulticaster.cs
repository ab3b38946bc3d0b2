/*
 * Receives the keyboard device's COM event callbacks, wraps each call's arguments in an event-args
 * object and has the owning control raise the matching event with itself as sender.
 */
using System.Runtime.InteropServices;
namespace AxOposPOSKeyboard_CCO
{
	/// <summary>
	/// No class interface is generated, so COM sees this object only through the event interface it
	/// implements.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxOPOSPOSKeyboardEventMulticaster : OposPOSKeyboard_CCO._IOPOSPOSKeyboardEvents
	{
		private AxOPOSPOSKeyboard parent;
		public AxOPOSPOSKeyboardEventMulticaster(AxOPOSPOSKeyboard parent)
		{
			this.parent = parent;
		}
		public virtual void DataEvent(int status)
		{
			_IOPOSPOSKeyboardEvents_DataEventEvent e = new _IOPOSPOSKeyboardEvents_DataEventEvent(status);
			this.parent.RaiseOnDataEvent(this.parent, e);
		}
		public virtual void DirectIOEvent(int eventNumber, ref int pData, ref string pString)
		{
			_IOPOSPOSKeyboardEvents_DirectIOEventEvent e = new _IOPOSPOSKeyboardEvents_DirectIOEventEvent(eventNumber, pData, pString);
			this.parent.RaiseOnDirectIOEvent(this.parent, e);
			// These copy-backs must come after the raise, so that values handlers set on the args
			// reach the device through the by-ref parameters.
			pData = e.pData;
			pString = e.pString;
		}
		public virtual void ErrorEvent(int resultCode, int resultCodeExtended, int errorLocus, ref int pErrorResponse)
		{
			_IOPOSPOSKeyboardEvents_ErrorEventEvent e = new _IOPOSPOSKeyboardEvents_ErrorEventEvent(resultCode, resultCodeExtended, errorLocus, pErrorResponse);
			this.parent.RaiseOnErrorEvent(this.parent, e);
			// The handlers' chosen response is read from the args only after all of them have run.
			pErrorResponse = e.pErrorResponse;
		}
		public virtual void StatusUpdateEvent(int data)
		{
			_IOPOSPOSKeyboardEvents_StatusUpdateEventEvent e = new _IOPOSPOSKeyboardEvents_StatusUpdateEventEvent(data);
			this.parent.RaiseOnStatusUpdateEvent(this.parent, e);
		}
	}
}

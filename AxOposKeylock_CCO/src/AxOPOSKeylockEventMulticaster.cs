/*
 * Forwards keylock driver callbacks to the hosting control, wrapping each callback's arguments in
 * an event-args object and raising the host's matching event.
 */
using System;
using System.Runtime.InteropServices;

namespace AxOposKeylock_CCO 
{
	/// <summary>
	/// Provides access to _IOPOSKeylockEvents's events and forwards them to <see cref="AxOPOSKeylock"/>.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxOPOSKeylockEventMulticaster: OposKeylock_CCO._IOPOSKeylockEvents
	{
		/// <summary>
		/// Host that every callback is raised on, passed as both the raiser and the sender; set
		/// only in the constructor.
		/// </summary>
		AxOPOSKeylock parent;
		
		/// <summary>
		/// Initializes a new instance of this class
		/// and associates it to its host.
		/// </summary>		
		public AxOPOSKeylockEventMulticaster(AxOPOSKeylock parent)
		{
			this.parent = parent;
		}
		
		#region Event Handler Methods
		/// <summary>
		/// Fires whenever a Direct IO event occurs.
		/// </summary>
		public virtual void DirectIOEvent(int eventNumber,ref int pData,ref String pString)
		{
			_IOPOSKeylockEvents_DirectIOEventEvent ev = new _IOPOSKeylockEvents_DirectIOEventEvent(eventNumber, pData,pString);
			parent.RaiseOnDirectIOEvent(parent, ev);
			// The copy-back runs after the handlers return, so values a handler changed reach the
			// driver through the ref parameters.
			pData = ev.pData;
			pString = ev.pString;
		}
		/// <summary>
		/// Fires whenever the keylock status changes. 
		/// </summary>
		public virtual void StatusUpdateEvent(int data)
		{
			_IOPOSKeylockEvents_StatusUpdateEventEvent ev = new _IOPOSKeylockEvents_StatusUpdateEventEvent(data);
			parent.RaiseOnStatusUpdateEvent(parent, ev);
		}
		#endregion
	}
}

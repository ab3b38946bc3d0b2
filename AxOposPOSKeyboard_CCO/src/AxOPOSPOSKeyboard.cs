/*
 * Wraps an ActiveX POS keyboard control in a Windows Forms host. Once the host has created the
 * control it calls AttachInterfaces, which takes the control's COM interface, and CreateSink, which
 * connects an event multicaster to the control's event interface. Incoming Data, DirectIO, Error
 * and StatusUpdate notifications reach subscribers through the internal Raise methods. The event
 * argument classes and delegates at the end define the payloads those events carry.
 */
namespace AxOposPOSKeyboard_CCO
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;

	/// <summary>
	/// DesignTimeVisible makes the control appear in the designer toolbox. The Clsid attribute
	/// names the COM class, and it must match the string passed to the base constructor.
	/// </summary>
	[System.ComponentModel.DesignTimeVisible(true)]
	[System.Windows.Forms.AxHost.ClsidAttribute("{ccb90142-b81e-11d2-ab74-0040054c3719}")]
	public class AxOPOSPOSKeyboard : System.Windows.Forms.AxHost
	{
		/// <summary>
		/// The control's interface reference. It stays null until AttachInterfaces succeeds.
		/// </summary>
		private OposPOSKeyboard_CCO.IOPOSPOSKeyboard ocx;
		/// <summary>
		/// Receives the control's COM events and is built with a reference to this wrapper. It is
		/// kept in a field so it stays alive for as long as the connection point holds it.
		/// </summary>
		private AxOPOSPOSKeyboardEventMulticaster eventMulticaster;
		/// <summary>
		/// The connection between the control's event source and the multicaster. DetachSink
		/// disconnects it, so it must be the same cookie that CreateSink created.
		/// </summary>
		private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

		/// <summary>
		/// The base AxHost uses this class ID string to create the ActiveX control.
		/// </summary>
		public AxOPOSPOSKeyboard()
			: base("ccb90142-b81e-11d2-ab74-0040054c3719")
		{
		}

		// Occurs when a Data event is received.
		public event _IOPOSPOSKeyboardEvents_DataEventEventHandler DataEvent;

		// Occurs when a DirectIO event is received.
		public event _IOPOSPOSKeyboardEvents_DirectIOEventEventHandler DirectIOEvent;

		// Occurs when an Error event is received.
		public event _IOPOSPOSKeyboardEvents_ErrorEventEventHandler ErrorEvent;

		// Occurs when a StatusUpdate event is received.
		public event _IOPOSPOSKeyboardEvents_StatusUpdateEventEventHandler StatusUpdateEvent;

		/// <summary>
		/// Gives the interface reference to the connection point, so it relies on AttachInterfaces
		/// having already set it. Any exception while building the multicaster or the cookie is
		/// caught and discarded, and the method returns normally.
		/// </summary>
		protected override void CreateSink()
		{
			// Create the event multicaster and hook it up to our connection point container.
			try 
			{
				eventMulticaster = new AxOPOSPOSKeyboardEventMulticaster(this);
				cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(OposPOSKeyboard_CCO._IOPOSPOSKeyboardEvents));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Undoes CreateSink by disconnecting the cookie. Any exception here is caught and
		/// discarded, so the host's teardown goes on.
		/// </summary>
		protected override void DetachSink()
		{
			// Disconnect from the connection point container.
			try 
			{
				cookie.Disconnect();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs after the host has created the control. It is the only place the interface
		/// reference is set.
		/// </summary>
		protected override void AttachInterfaces()
		{
			// Create wrappers for the ActiveX control's supported interfaces.
			try 
			{
				ocx = (OposPOSKeyboard_CCO.IOPOSPOSKeyboard)GetOcx();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Passes the sender and event object on exactly as received. It does nothing when no
		/// handler is subscribed.
		/// </summary>
		internal void RaiseOnDataEvent(object sender, _IOPOSPOSKeyboardEvents_DataEventEvent e)
		{
			if (DataEvent != null)
				DataEvent(sender, e);
		}

		internal void RaiseOnDirectIOEvent(object sender, _IOPOSPOSKeyboardEvents_DirectIOEventEvent e)
		{
			if (DirectIOEvent != null)
				DirectIOEvent(sender, e);
		}

		internal void RaiseOnErrorEvent(object sender, _IOPOSPOSKeyboardEvents_ErrorEventEvent e)
		{
			if (ErrorEvent != null)
				ErrorEvent(sender, e);
		}

		internal void RaiseOnStatusUpdateEvent(object sender, _IOPOSPOSKeyboardEvents_StatusUpdateEventEvent e)
		{
			if (StatusUpdateEvent != null)
				StatusUpdateEvent(sender, e);
		}
	}

	/// <summary>
	/// Occurs when the keyboard has input data: status holds the key's code.
	/// </summary>
	public class _IOPOSPOSKeyboardEvents_DataEventEvent
	{
		public int status;

		public _IOPOSPOSKeyboardEvents_DataEventEvent(int status)
		{
			this.status = status;
		}
	}

	/// <summary>
	/// Occurs when a DirectIO event is received; handlers may change pData and pString.
	/// </summary>
	public class _IOPOSPOSKeyboardEvents_DirectIOEventEvent
	{
		public int eventNumber;
		public int pData;
		public string pString;

		public _IOPOSPOSKeyboardEvents_DirectIOEventEvent(int eventNumber, int pData, string pString)
		{
			this.eventNumber = eventNumber;
			this.pData = pData;
			this.pString = pString;
		}
	}

	/// <summary>
	/// Occurs when the device reports an error; handlers set pErrorResponse.
	/// </summary>
	public class _IOPOSPOSKeyboardEvents_ErrorEventEvent
	{
		public int resultCode;
		public int resultCodeExtended;
		public int errorLocus;
		public int pErrorResponse;

		public _IOPOSPOSKeyboardEvents_ErrorEventEvent(int resultCode, int resultCodeExtended, int errorLocus, int pErrorResponse)
		{
			this.resultCode = resultCode;
			this.resultCodeExtended = resultCodeExtended;
			this.errorLocus = errorLocus;
			this.pErrorResponse = pErrorResponse;
		}
	}

	/// <summary>
	/// Occurs when a StatusUpdate event is received.
	/// </summary>
	public class _IOPOSPOSKeyboardEvents_StatusUpdateEventEvent
	{
		public int data;

		public _IOPOSPOSKeyboardEvents_StatusUpdateEventEvent(int data)
		{
			this.data = data;
		}
	}

	public delegate void _IOPOSPOSKeyboardEvents_DataEventEventHandler(object sender, _IOPOSPOSKeyboardEvents_DataEventEvent e);

	public delegate void _IOPOSPOSKeyboardEvents_DirectIOEventEventHandler(object sender, _IOPOSPOSKeyboardEvents_DirectIOEventEvent e);

	public delegate void _IOPOSPOSKeyboardEvents_ErrorEventEventHandler(object sender, _IOPOSPOSKeyboardEvents_ErrorEventEvent e);

	public delegate void _IOPOSPOSKeyboardEvents_StatusUpdateEventEventHandler(object sender, _IOPOSPOSKeyboardEvents_StatusUpdateEventEvent e);
}

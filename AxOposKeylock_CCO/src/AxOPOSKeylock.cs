/*
 * Wraps an ActiveX keylock control in a Windows Forms host and forwards each property read,
 * property write and method call to the control's COM interface. Every member first checks that
 * the interface reference has been set, and throws InvalidActiveXStateException if it has not. The
 * reference is set only once the host has created the control and calls AttachInterfaces. After
 * that, CreateSink connects an event multicaster to the control's event interface, and incoming
 * DirectIO and StatusUpdate notifications reach subscribers through the internal Raise methods.
 * The event argument classes and delegates at the end define the payloads those events carry.
 */
namespace AxOposKeylock_CCO
{
	using Microsoft.Win32;

	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;

	/// <summary>
	/// DesignTimeVisible makes the control appear in the designer toolbox. The Clsid attribute
	/// names the COM class, and it must match the string passed to the base constructor.
	/// </summary>
	[System.ComponentModel.DesignTimeVisible(true)]
	[System.Windows.Forms.AxHost.ClsidAttribute("{ccb90092-b81e-11d2-ab74-0040054c3719}")]
	public class AxOPOSKeylock : System.Windows.Forms.AxHost
	{
		/// <summary>
		/// The interface reference that every property and method calls through. It stays null
		/// until AttachInterfaces succeeds, so any access before then, or after a failed cast,
		/// throws InvalidActiveXStateException instead of a NullReferenceException.
		/// </summary>
		private OposKeylock_CCO.IOPOSKeylock ocx;
		/// <summary>
		/// Receives the control's COM events and is built with a reference to this wrapper. It is
		/// kept in a field so it stays alive for as long as the connection point holds it.
		/// </summary>
		private AxOPOSKeylockEventMulticaster eventMulticaster;
		/// <summary>
		/// The connection between the control's event source and the multicaster. DetachSink
		/// disconnects it, so it must be the same cookie that CreateSink created.
		/// </summary>
		private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

		/// <summary>
		/// The base AxHost uses this class ID string to create the ActiveX control. Nothing is
		/// created or attached here, so the interface reference is still null when the constructor
		/// returns.
		/// </summary>
		public AxOPOSKeylock()
			: base("ccb90092-b81e-11d2-ab74-0040054c3719")
		{
		}

		/// <summary>
		/// OpenResult
		/// </summary>
		[DispId(49)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int OpenResult 
		{
			get
			{
				// Every member of this class opens with this same guard. The exception records the
				// member name and whether it was a get, a set or a method call, which tells a
				// caller which access happened before the control was attached.
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenResult", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// The value comes straight from the control on every read and is never cached, so
				// two reads can differ if the control changes it in between.
				return ocx.OpenResult ;
			}
		}

		/// <summary>
		/// CheckHealthText
		/// </summary>
		[DispId(13)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string CheckHealthText 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckHealthText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CheckHealthText ;
			}
		}

		/// <summary>
		/// Claimed
		/// </summary>
		[DispId(14)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool Claimed 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Claimed", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Claimed ;
			}
		}

		/// <summary>
		/// DeviceEnabled
		/// </summary>
		[DispId(17)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool DeviceEnabled 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeviceEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.DeviceEnabled ;
			}
			// Hidden serialization keeps the designer from writing this value into form
			// initialization code. It can therefore only be set at run time, once the control is
			// attached.
			set
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeviceEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.DeviceEnabled = value;
			}
		}

		/// <summary>
		/// FreezeEvents
		/// </summary>
		[DispId(18)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool FreezeEvents 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FreezeEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.FreezeEvents ;
			}
			// Like every setter in this class, the value is handed to the control unchanged. Any
			// range or state checks are left to the control.
			set
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FreezeEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.FreezeEvents = value;
			}
		}

		/// <summary>
		/// ResultCode
		/// </summary>
		[DispId(22)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int ResultCode 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResultCode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ResultCode ;
			}
		}

		/// <summary>
		/// ResultCodeExtended
		/// </summary>
		[DispId(23)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int ResultCodeExtended 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResultCodeExtended", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ResultCodeExtended ;
			}
		}

		/// <summary>
		/// CtlState
		/// </summary>
		[DispId(24)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int CtlState 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlState", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// Exposed as CtlState but read from the interface's State property. Code that
				// needs the control's state must use this name.
				return ocx.State ;
			}
		}

		/// <summary>
		/// ControlObjectDescription
		/// </summary>
		[DispId(25)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string ControlObjectDescription 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ControlObjectDescription", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ControlObjectDescription ;
			}
		}

		/// <summary>
		/// ControlObjectVersion
		/// </summary>
		[DispId(26)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int ControlObjectVersion 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ControlObjectVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ControlObjectVersion ;
			}
		}

		/// <summary>
		/// ServiceObjectDescription
		/// </summary>
		[DispId(27)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string ServiceObjectDescription 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ServiceObjectDescription", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ServiceObjectDescription ;
			}
		}

		/// <summary>
		/// ServiceObjectVersion
		/// </summary>
		[DispId(28)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int ServiceObjectVersion 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ServiceObjectVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ServiceObjectVersion ;
			}
		}

		/// <summary>
		/// DeviceDescription
		/// </summary>
		[DispId(29)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string DeviceDescription 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeviceDescription", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.DeviceDescription ;
			}
		}

		/// <summary>
		/// DeviceName
		/// </summary>
		[DispId(30)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string DeviceName 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeviceName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.DeviceName ;
			}
		}

		/// <summary>
		/// KeyPosition
		/// </summary>
		[DispId(50)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int KeyPosition 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KeyPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// Read live from the control. Subscribers to StatusUpdateEvent can call this
				// getter to see the current position.
				return ocx.KeyPosition ;
			}
		}

		/// <summary>
		/// PositionCount
		/// </summary>
		[DispId(51)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int PositionCount 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PositionCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// KeyPosition and WaitForKeylockChange both take position values, and this count
				// comes from the same control, read live each time.
				return ocx.PositionCount ;
			}
		}

		/// <summary>
		/// BinaryConversion
		/// </summary>
		[DispId(11)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int BinaryConversion 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BinaryConversion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.BinaryConversion ;
			}
			// Stored by the control, so the setting applies to later calls made through this
			// wrapper.
			set
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BinaryConversion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.BinaryConversion = value;
			}
		}

		/// <summary>
		/// CapPowerReporting
		/// </summary>
		[DispId(12)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int CapPowerReporting 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapPowerReporting", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CapPowerReporting ;
			}
		}

		/// <summary>
		/// PowerNotify
		/// </summary>
		[DispId(20)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int PowerNotify 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PowerNotify", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PowerNotify ;
			}
			// Like the other writable properties, this setter uses PropertySet as the invoke kind
			// in its guard, so the exception tells it apart from a failed read.
			set
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PowerNotify", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PowerNotify = value;
			}
		}

		/// <summary>
		/// PowerState
		/// </summary>
		[DispId(21)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int PowerState 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PowerState", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PowerState ;
			}
		}

		/// <summary>
		/// CapStatisticsReporting
		/// </summary>
		[DispId(39)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool CapStatisticsReporting 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapStatisticsReporting", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CapStatisticsReporting ;
			}
		}

		/// <summary>
		/// CapUpdateStatistics
		/// </summary>
		[DispId(40)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool CapUpdateStatistics 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapUpdateStatistics", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CapUpdateStatistics ;
			}
		}

		/// <summary>
		/// CapCompareFirmwareVersion
		/// </summary>
		[DispId(44)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool CapCompareFirmwareVersion 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapCompareFirmwareVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CapCompareFirmwareVersion ;
			}
		}

		/// <summary>
		/// CapUpdateFirmware
		/// </summary>
		[DispId(45)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool CapUpdateFirmware 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapUpdateFirmware", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CapUpdateFirmware ;
			}
		}

		/// <summary>
		/// CapKeylockType
		/// </summary>
		[DispId(52)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int CapKeylockType 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapKeylockType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CapKeylockType ;
			}
		}

		/// <summary>
		/// ElectronicKeyValue
		/// </summary>
		[DispId(53)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string ElectronicKeyValue 
		{
			get
			{
				if ( ocx == null ) 
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ElectronicKeyValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// Returned exactly as the control reports it, with no conversion or trimming.
				return ocx.ElectronicKeyValue ;
			}
		}

		// Occurs when a DirectIO event is received.
		public event _IOPOSKeylockEvents_DirectIOEventEventHandler DirectIOEvent;

		// Occurs when a StatusUpdate event is received.
		public event _IOPOSKeylockEvents_StatusUpdateEventEventHandler StatusUpdateEvent;

		/// <summary>
		/// ResetStatistics
		/// </summary>
		public virtual int ResetStatistics(string statisticsBuffer)
		{
		    // Methods use MethodInvoke as the invoke kind in their guard, which separates them
		    // from property accesses in the exception.
		    if( ocx == null )
		    {
		        throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResetStatistics", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		    }
			int retVal = ocx.ResetStatistics(statisticsBuffer);
			return retVal;
		}

		/// <summary>
		/// RetrieveStatistics
		/// </summary>
		public virtual int RetrieveStatistics(ref string pStatisticsBuffer)
		{
		    if( ocx == null )
		    {
		        throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RetrieveStatistics", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		    }
			// Because of ref, the caller's string goes to the control and is then replaced by
			// whatever string the control leaves in the buffer.
			int retVal = ocx.RetrieveStatistics(ref pStatisticsBuffer);
			return retVal;
		}

		/// <summary>
		/// UpdateStatistics
		/// </summary>
		public virtual int UpdateStatistics(string statisticsBuffer)
		{
		    if( ocx == null )
		    {
		        throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UpdateStatistics", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		    }
			int retVal = ocx.UpdateStatistics(statisticsBuffer);
			return retVal;
		}

		/// <summary>
		/// CompareFirmwareVersion
		/// </summary>
		public virtual int CompareFirmwareVersion(string firmwareFileName, out int pResult)
		{
		    if( ocx == null )
		    {
		        throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CompareFirmwareVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		    }
			// The out parameter is assigned by the interface call. If the guard throws first, the
			// caller only ever sees the exception, never an unassigned value.
			int retVal = ocx.CompareFirmwareVersion(firmwareFileName, out pResult);
			return retVal;
		}

		/// <summary>
		/// UpdateFirmware
		/// </summary>
		public virtual int UpdateFirmware(string firmwareFileName)
		{
		    if( ocx == null )
		    {
		        throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UpdateFirmware", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		    }
			// The file name is passed through unchanged. Whether the path is valid is decided by
			// the control.
			int retVal = ocx.UpdateFirmware(firmwareFileName);
			return retVal;
		}

		/// <summary>
		/// SODataDummy
		/// </summary>
		public virtual void SODataDummy(int status)
		{
		    if( ocx == null )
		    {
		        throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SODataDummy", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		    }
			// Forwards the status value and returns nothing, so the control's outcome can't be
			// seen from this call.
			ocx.SODataDummy(status);
		}

		/// <summary>
		/// SODirectIO
		/// </summary>
		public virtual void SODirectIO(int eventNumber, ref int pData, ref string pString)
		{
		    if( ocx == null )
		    {
		        throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SODirectIO", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		    }
			// Both ref arguments go to the control and come back with whatever values it leaves in
			// them.
			ocx.SODirectIO(eventNumber, ref pData, ref pString);
		}

		/// <summary>
		/// SOErrorDummy
		/// </summary>
		public virtual void SOErrorDummy(int resultCode, int resultCodeExtended, int errorLocus, ref int pErrorResponse)
		{
		    if( ocx == null )
		    {
		        throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOErrorDummy", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		    }
			// The three ints are passed as given, and pErrorResponse is returned to the caller
			// through ref with the control's value.
			ocx.SOErrorDummy(resultCode, resultCodeExtended, errorLocus, ref pErrorResponse);
		}

		/// <summary>
		/// SOOutputCompleteDummy
		/// </summary>
		public virtual void SOOutputCompleteDummy(int outputID)
		{
		    if( ocx == null )
		    {
		        throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOOutputCompleteDummy", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		    }
			ocx.SOOutputCompleteDummy(outputID);
		}

		/// <summary>
		/// SOStatusUpdate
		/// </summary>
		public virtual void SOStatusUpdate(int data)
		{
		    if( ocx == null )
		    {
		        throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOStatusUpdate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		    }
			ocx.SOStatusUpdate(data);
		}

		/// <summary>
		/// SOProcessID
		/// </summary>
		public virtual int SOProcessID()
		{
		    if( ocx == null )
		    {
		        throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOProcessID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		    }
			// Takes no arguments and returns the int the control reports.
			int retVal = ocx.SOProcessID();
			return retVal;
		}

		/// <summary>
		/// CheckHealth
		/// </summary>
		public virtual int CheckHealth(int level)
		{
		    if( ocx == null )
		    {
		        throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckHealth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		    }
			// Only the int is returned here. Any text about the check must be read separately from
			// CheckHealthText.
			int retVal = ocx.CheckHealth(level);
			return retVal;
		}

		/// <summary>
		/// ClaimDevice
		/// </summary>
		public virtual int ClaimDevice(int timeout)
		{
		    if( ocx == null )
		    {
		        throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClaimDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		    }
			// The timeout is forwarded unchanged. This wrapper does no waiting or retrying of its
			// own.
			int retVal = ocx.ClaimDevice(timeout);
			return retVal;
		}

		/// <summary>
		/// Close
		/// </summary>
		public virtual int Close()
		{
		    if( ocx == null )
		    {
		        throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Close", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		    }
			// Only forwards to the control. The interface reference, multicaster and cookie are
			// left unchanged, so the event connection stays in place after this returns.
			int retVal = ocx.Close();
			return retVal;
		}

		/// <summary>
		/// DirectIO
		/// </summary>
		public virtual int DirectIO(int command, ref int pData, ref string pString)
		{
		    if( ocx == null )
		    {
		        throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DirectIO", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		    }
			// Like SODirectIO, both ref arguments may come back changed by the control. The int
			// result is returned separately.
			int retVal = ocx.DirectIO(command, ref pData, ref pString);
			return retVal;
		}

		/// <summary>
		/// Open
		/// </summary>
		public virtual int Open(string deviceName)
		{
		    if( ocx == null )
		    {
		        throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Open", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		    }
			// Returns the control's int result, which is passed through unchanged by this wrapper.
			int retVal = ocx.Open(deviceName);
			return retVal;
		}

		/// <summary>
		/// ReleaseDevice
		/// </summary>
		public virtual int ReleaseDevice()
		{
		    if( ocx == null )
		    {
		        throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReleaseDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		    }
			// Returns the control's int without changing any of this wrapper's fields.
			int retVal = ocx.ReleaseDevice();
			return retVal;
		}

		/// <summary>
		/// WaitForKeylockChange
		/// </summary>
		public virtual int WaitForKeylockChange(int keyPosition, int timeout)
		{
		    if( ocx == null )
		    {
		        throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaitForKeylockChange", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		    }
			// Both arguments go to the control unchanged. How long the call blocks depends on what
			// the control does with the timeout.
			int retVal = ocx.WaitForKeylockChange(keyPosition, timeout);
			return retVal;
		}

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
				// The multicaster gets this wrapper so that it can reach the internal Raise
				// methods below.
				eventMulticaster = new AxOPOSKeylockEventMulticaster(this);
				// The event interface type tells the connection point which of the control's
				// outgoing interfaces the multicaster is connected to.
				cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(OposKeylock_CCO._IOPOSKeylockEvents));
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
				// Uses the cookie stored by CreateSink. If that field was never set, the resulting
				// exception is swallowed by the catch below.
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
				// If the cast fails, the exception is discarded and the reference stays null.
				// Every later property or method call then throws InvalidActiveXStateException.
				ocx = (OposKeylock_CCO.IOPOSKeylock)GetOcx();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Passes the sender and event object on exactly as received. It does nothing when no
		/// handler is subscribed.
		/// </summary>
		internal void RaiseOnDirectIOEvent(object sender, _IOPOSKeylockEvents_DirectIOEventEvent e)
		{
			if (DirectIOEvent != null)
				DirectIOEvent(sender, e);
		}

		/// <summary>
		/// Works the same way as the DirectIO version: handlers are called with the given sender
		/// and data only if at least one is subscribed.
		/// </summary>
		internal void RaiseOnStatusUpdateEvent(object sender, _IOPOSKeylockEvents_StatusUpdateEventEvent e)
		{
			if (StatusUpdateEvent != null)
				StatusUpdateEvent(sender, e);
		}
	}

	/// <summary>
	/// Occurs when an event is received from the Keylock Device Control.
	/// </summary>
	public class _IOPOSKeylockEvents_DirectIOEventEvent
	{
		/// <summary>
		/// Event number.
		/// </summary>
		public int eventNumber;
		/// <summary>
		/// Data parameter.
		/// </summary>
		public int pData;
		/// <summary>
		/// String parameter.
		/// </summary>
		public string pString;

		/// <summary>
		/// Copies the three values into public mutable fields, so a handler can read them and also
		/// change them on the event object.
		/// </summary>
		public _IOPOSKeylockEvents_DirectIOEventEvent(int eventNumber, int pData, string pString)
		{
			this.eventNumber = eventNumber;
			this.pData = pData;
			this.pString = pString;
		}
	}

	/// <summary>
	/// Occurs when a StatusUpdate event is received.
	/// </summary>
	public class _IOPOSKeylockEvents_StatusUpdateEventEvent
	{
		/// <summary>
		/// Status data.
		/// </summary>
		public int data;

		/// <summary>
		/// Stores the status value in a public field that handlers read directly.
		/// </summary>
		public _IOPOSKeylockEvents_StatusUpdateEventEvent(int data)
		{
			this.data = data;
		}
	}

	/// <summary>
	/// Occurs when a DirectIO event is received.
	/// </summary>
	public delegate void _IOPOSKeylockEvents_DirectIOEventEventHandler(object sender, _IOPOSKeylockEvents_DirectIOEventEvent e);

	/// <summary>
	/// Occurs when a StatusUpdate event is received.
	/// </summary>
	public delegate void _IOPOSKeylockEvents_StatusUpdateEventEventHandler(object sender, _IOPOSKeylockEvents_StatusUpdateEventEvent e);
}

/*
 * Wraps one ActiveX line display control so a Windows Forms form can host it and call it from
 * managed code. The base AxHost creates the control from the class ID passed to its constructor,
 * then calls AttachInterfaces, which stores the control's interface in ocx. Each property accessor
 * and each forwarding method afterwards checks ocx and either throws InvalidActiveXStateException
 * while it is null or makes one call into the control and returns the result unchanged. CreateSink
 * builds an event multicaster around this wrapper and connects it to the control's event interface
 * through a ConnectionPointCookie, which DetachSink later disconnects. The two events keep their
 * handler lists in private delegate fields, and only the internal RaiseOn methods invoke them.
 */
namespace AxOposLineDisplay_CCO
{

    /// <summary>
    /// AxHost class for OPOSLineDisplay
    /// </summary>
    [
    System.ComponentModel.DesignTimeVisible(true),
    System.Windows.Forms.AxHost.ClsidAttribute("{ccb90102-b81e-11d2-ab74-0040054c3719}")
    ]
    public class AxOPOSLineDisplay : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Interface of the hosted control, assigned only in AttachInterfaces. It stays null before
        /// that runs, or if the cast there throws. Every forwarding member treats null as "control
        /// not ready" and throws instead of calling through, so this field is the single switch
        /// between usable and unusable.
        /// </summary>
        private OposLineDisplay_CCO.IOPOSLineDisplay ocx;
        /// <summary>
        /// Sink built in CreateSink with a reference back to this wrapper and handed to the
        /// connection point as the object the control sends events to. Storing it here keeps it
        /// referenced for as long as the wrapper is.
        /// </summary>
        private AxOPOSLineDisplayEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection made in CreateSink and released in DetachSink. It stays null if CreateSink's
        /// try block failed. In that case DetachSink's Disconnect call throws, and its catch
        /// absorbs the exception.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// AxHost creates the ActiveX control from this class ID string, which is the same value as
        /// the ClsidAttribute on the class. Construction itself does not set ocx; that happens
        /// later in AttachInterfaces.
        /// </summary>
        public AxOPOSLineDisplay() : 
                base("ccb90102-b81e-11d2-ab74-0040054c3719")
        {
        }

        /// <summary>
        /// Dispatch ID 49 ties this property to the control's dispatch table. The DispId attribute,
        /// not the position in this class, decides which member a late-bound call reaches.
        /// </summary>
        [System.Runtime.InteropServices.DispId(49)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int OpenResult
        {
            // Read-only: there is no setter. Assigning OpenResult therefore does not compile, and
            // no call can change the control's value through the wrapper.
            get
            {
                // This null test is the only guard before the call. It does not check whether the
                // device was opened or claimed, so on an attached but unopened control a read
                // still goes through and the control decides what to return.
                if ((this.ocx == null))
                {
                    // The exception names both the property and PropertyGet, so a failed read can
                    // be told apart from a failed write or method call in logs.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenResult", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    // Each read is a fresh call into the control and nothing is cached here, so
                    // two reads in a row can return different values.
                    return this.ocx.OpenResult;
                }
            }
        }
        /// <summary>
        /// Hidden keeps the forms designer from writing this value into generated initialization
        /// code. It applies to every property in this class, so none of them is restored from
        /// designer code and all are read or set only by run-time code.
        /// </summary>
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(13)]
        public virtual string CheckHealthText
        {
            // The string comes straight from the control, and the wrapper neither trims nor stores
            // it. CheckHealth below forwards separately, and nothing in this class links the two
            // calls.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckHealthText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CheckHealthText;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(14)]
        public virtual bool Claimed
        {
            // Reports the control's own flag. ClaimDevice and ReleaseDevice forward to the control
            // and set nothing in the wrapper, so this getter is the only way here to see the
            // current value.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Claimed", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.Claimed;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(17)]
        public virtual bool DeviceEnabled
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeviceEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.DeviceEnabled;
                }
            }
            // The setter runs the same null check but reports PropertySet as the invoke kind. The
            // value goes to the control unchanged, and any rejection comes from the control, since
            // the wrapper does no range or state check.
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeviceEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.DeviceEnabled = value;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(18)]
        public virtual bool FreezeEvents
        {
            // FreezeEvents is read and written on the control only. RaiseOnDirectIOEvent and
            // RaiseOnStatusUpdateEvent never read it, so whether events are held back is decided
            // entirely by the control.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FreezeEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.FreezeEvents;
                }
            }
            // Writes go straight through, with no local copy kept. The getter above always asks
            // the control again rather than returning what was last set here.
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FreezeEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.FreezeEvents = value;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(22)]
        public virtual int ResultCode
        {
            // The wrapper keeps no result of its own. This value and the int returned by every
            // forwarding method both come directly from the control.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResultCode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.ResultCode;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(23)]
        public virtual int ResultCodeExtended
        {
            // Read-only companion to ResultCode, read live from the control on every access with
            // no caching in the wrapper.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResultCodeExtended", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.ResultCodeExtended;
                }
            }
        }
        /// <summary>
        /// The wrapper's property is named CtlState, but the exception text uses that name and the
        /// call reads the interface member State. Searching the interface for CtlState finds
        /// nothing, so the two names must be kept in step by hand.
        /// </summary>
        [System.Runtime.InteropServices.DispId(24)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int CtlState
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlState", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    // The State value of the control interface is returned as a plain int, with no
                    // enum or mapping in the wrapper.
                    return this.ocx.State;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(25)]
        public virtual string ControlObjectDescription
        {
            // The four description and version properties (dispatch IDs 25 to 28) are read-only
            // pass-throughs. The versions arrive as plain ints, and the wrapper does no splitting
            // or formatting of them.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ControlObjectDescription", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.ControlObjectDescription;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(26)]
        public virtual int ControlObjectVersion
        {
            // The int is whatever the control returns. The wrapper applies no arithmetic, so any
            // decoding of the number into parts is left to the caller.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ControlObjectVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.ControlObjectVersion;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(27)]
        public virtual string ServiceObjectDescription
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ServiceObjectDescription", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.ServiceObjectDescription;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(28)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int ServiceObjectVersion
        {
            // Same read-only pattern as ControlObjectVersion, but for the service object, at
            // dispatch ID 28.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ServiceObjectVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.ServiceObjectVersion;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(29)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual string DeviceDescription
        {
            // Read-only string from the control at dispatch ID 29, passed through without change.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeviceDescription", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.DeviceDescription;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(30)]
        public virtual string DeviceName
        {
            // The name given to Open is not stored by the wrapper. This getter reports what the
            // control returns rather than echoing the caller's argument.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeviceName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.DeviceName;
                }
            }
        }
        /// <summary>
        /// The Cap properties from dispatch ID 50 onward are read-only. Some are bool and some int,
        /// matching the interface's own types, and none has a setter.
        /// </summary>
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(50)]
        public virtual int CapBlink
        {
            // CapBlink returns an int rather than a bool, unlike CapBrightness below. Callers must
            // compare it against the control's values, not test it for true or false.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapBlink", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapBlink;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(51)]
        public virtual bool CapBrightness
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapBrightness", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapBrightness;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(52)]
        public virtual int CapCharacterSet
        {
            // CapCharacterSet is an int while CapBrightness and CapDescriptors are bool, so each
            // Cap property's type has to be read from its own declaration.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapCharacterSet", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapCharacterSet;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(53)]
        public virtual bool CapDescriptors
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapDescriptors", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapDescriptors;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(54)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual bool CapHMarquee
        {
            // One of several boolean capability flags forwarded one to one. The wrapper adds no
            // combined "capabilities" object, so each flag costs its own call into the control.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapHMarquee", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapHMarquee;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(55)]
        public virtual bool CapICharWait
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapICharWait", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapICharWait;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(56)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual bool CapVMarquee
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapVMarquee", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapVMarquee;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(57)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int CharacterSet
        {
            // CharacterSet is read-write at dispatch ID 57. Its reads and writes use the same null
            // check with PropertyGet or PropertySet as the kind.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CharacterSet", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CharacterSet;
                }
            }
            // The wrapper does not check the value against CharacterSetList, so an unlisted number
            // is passed through and any refusal comes from the control.
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CharacterSet", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.CharacterSet = value;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(58)]
        public virtual string CharacterSetList
        {
            // Returned as one string, exactly as the control builds it. Splitting it into entries
            // is left to the caller.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CharacterSetList", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CharacterSetList;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(59)]
        public virtual int Columns
        {
            // Columns (59) and Rows (74) are separate from DeviceColumns and DeviceRows (65 and
            // 67). The wrapper relates none of them, and each reads its own member on the control.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Columns", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.Columns;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(60)]
        public virtual int CurrentWindow
        {
            // CurrentWindow is read-write. The wrapper keeps no list of windows, so it returns
            // whatever number the control holds.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentWindow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CurrentWindow;
                }
            }
            // The window number is written as given. CreateWindow's return value is not recorded
            // here, so the wrapper cannot check that the number refers to an existing window.
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentWindow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.CurrentWindow = value;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(61)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int CursorColumn
        {
            // The cursor position is split over two read-write properties, CursorColumn (61) and
            // CursorRow (62), each read from the control on its own.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CursorColumn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CursorColumn;
                }
            }
            // Moving the cursor to a new row and column takes two separate writes here, CursorRow
            // and CursorColumn. Each is its own call into the control, with nothing batching them.
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CursorColumn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.CursorColumn = value;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(62)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int CursorRow
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CursorRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CursorRow;
                }
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CursorRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.CursorRow = value;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(63)]
        public virtual bool CursorUpdate
        {
            // CursorUpdate is a read-write bool forwarded at dispatch ID 63. Other cursor
            // properties are not touched when it changes.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CursorUpdate", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CursorUpdate;
                }
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CursorUpdate", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.CursorUpdate = value;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(64)]
        public virtual int DeviceBrightness
        {
            // DeviceBrightness is a writable int, while CapBrightness above is a bool. The wrapper
            // does no range check in either direction.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeviceBrightness", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.DeviceBrightness;
                }
            }
            // Any int, including zero or a negative number, is sent to the control unchanged, so
            // validation of brightness levels happens there.
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeviceBrightness", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.DeviceBrightness = value;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(65)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int DeviceColumns
        {
            // DeviceColumns, DeviceDescriptors, DeviceRows and DeviceWindows (65 to 68) are all
            // read-only and have no wrapper-side setter or derived value.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeviceColumns", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.DeviceColumns;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(66)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int DeviceDescriptors
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeviceDescriptors", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.DeviceDescriptors;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(67)]
        public virtual int DeviceRows
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeviceRows", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.DeviceRows;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(68)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int DeviceWindows
        {
            // Read-only count from the control. Creating or destroying windows through the methods
            // below does not update anything in the wrapper.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeviceWindows", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.DeviceWindows;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(69)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int InterCharacterWait
        {
            // InterCharacterWait is a read-write int with no unit conversion in the wrapper.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InterCharacterWait", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.InterCharacterWait;
                }
            }
            // Zero or a negative number is passed to the control unchanged, since no check happens
            // on this side.
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InterCharacterWait", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.InterCharacterWait = value;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(70)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int MarqueeFormat
        {
            // The four Marquee properties (dispatch IDs 70 to 73) are separate read-write
            // pass-throughs. Setting them is four independent calls, and the wrapper imposes no
            // order among them.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarqueeFormat", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.MarqueeFormat;
                }
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarqueeFormat", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    // The format value is forwarded as an int. No constants for it are defined in
                    // this class.
                    this.ocx.MarqueeFormat = value;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(71)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int MarqueeRepeatWait
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarqueeRepeatWait", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.MarqueeRepeatWait;
                }
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarqueeRepeatWait", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.MarqueeRepeatWait = value;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(72)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int MarqueeType
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarqueeType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.MarqueeType;
                }
            }
            // MarqueeType is read-write like the others in its group. Its setter triggers nothing
            // else in the wrapper.
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarqueeType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.MarqueeType = value;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(73)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int MarqueeUnitWait
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarqueeUnitWait", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.MarqueeUnitWait;
                }
            }
            // The unit wait value goes to the control unchanged, with no conversion or bounds
            // check.
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarqueeUnitWait", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.MarqueeUnitWait = value;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(74)]
        public virtual int Rows
        {
            // Read-only row count at dispatch ID 74. Like Columns, it has no setter here.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Rows", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.Rows;
                }
            }
        }
        /// <summary>
        /// Dispatch ID 11 appears after ID 74, so IDs in this class are not in ascending order by
        /// position. Adding a member needs only a correct DispId, not a particular place in the
        /// file.
        /// </summary>
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(11)]
        public virtual int BinaryConversion
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BinaryConversion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.BinaryConversion;
                }
            }
            // BinaryConversion is read-write. The wrapper does not convert string arguments of
            // other methods based on it, so any conversion is done by the control.
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BinaryConversion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.BinaryConversion = value;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(12)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int CapPowerReporting
        {
            // Read-only power capability as an int, forwarded at dispatch ID 12.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapPowerReporting", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapPowerReporting;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(20)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int PowerNotify
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PowerNotify", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.PowerNotify;
                }
            }
            // PowerNotify is written to the control as given. Reading PowerState below and
            // receiving StatusUpdateEvent are separate paths, and the wrapper ties neither to this
            // setting.
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PowerNotify", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.PowerNotify = value;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(21)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int PowerState
        {
            // Read-only, read fresh from the control on every access at dispatch ID 21.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PowerState", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.PowerState;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(100)]
        public virtual int BlinkRate
        {
            // BlinkRate starts a block of dispatch IDs from 100 upward that continues to 117.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BlinkRate", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.BlinkRate;
                }
            }
            // The rate is forwarded without checking CapBlinkRate first. Calling the setter on a
            // control that reports no blink-rate support still reaches the control.
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BlinkRate", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.BlinkRate = value;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(101)]
        public virtual bool CapBlinkRate
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapBlinkRate", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapBlinkRate;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(102)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int CapCursorType
        {
            // CapCursorType is an int, while CursorType below is the read-write setting at
            // dispatch ID 106.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapCursorType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapCursorType;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(103)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual bool CapCustomGlyph
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapCustomGlyph", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapCustomGlyph;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(104)]
        public virtual int CapReadBack
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapReadBack", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapReadBack;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(105)]
        public virtual int CapReverse
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapReverse", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapReverse;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(106)]
        public virtual int CursorType
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CursorType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CursorType;
                }
            }
            // The cursor type is written as given. The wrapper does not test it against
            // CapCursorType.
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CursorType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.CursorType = value;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(107)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual string CustomGlyphList
        {
            // Read-only string at dispatch ID 107, returned whole and not parsed into codes here.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CustomGlyphList", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CustomGlyphList;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(108)]
        public virtual int GlyphHeight
        {
            // GlyphHeight and GlyphWidth are read-only. DefineGlyph takes the glyph as a string,
            // and the wrapper does not compare its length with these sizes.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GlyphHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.GlyphHeight;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(109)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int GlyphWidth
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GlyphWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.GlyphWidth;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(110)]
        public virtual bool CapBitmap
        {
            // CapBitmap is read-only. DisplayBitmap and SetBitmap below do not consult it before
            // calling the control.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapBitmap;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(111)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual bool CapMapCharacterSet
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapMapCharacterSet", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapMapCharacterSet;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(112)]
        public virtual bool CapScreenMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapScreenMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapScreenMode;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(113)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual bool MapCharacterSet
        {
            // MapCharacterSet is a read-write bool. CapMapCharacterSet above is the matching
            // read-only flag, and the setter does not check it.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MapCharacterSet", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.MapCharacterSet;
                }
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MapCharacterSet", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.MapCharacterSet = value;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(114)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int MaximumX
        {
            // MaximumX and MaximumY are read-only ints at dispatch IDs 114 and 115, with no
            // wrapper-side meaning attached.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MaximumX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.MaximumX;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(115)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int MaximumY
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MaximumY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.MaximumY;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(116)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual int ScreenMode
        {
            // ScreenMode is read-write at dispatch ID 116.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScreenMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.ScreenMode;
                }
            }
            // The value is not checked against ScreenModeList, so the control alone decides
            // whether a mode number is accepted.
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScreenMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.ScreenMode = value;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(117)]
        public virtual string ScreenModeList
        {
            // Read-only list string, passed through whole.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScreenModeList", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.ScreenModeList;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(39)]
        public virtual bool CapStatisticsReporting
        {
            // The statistics and firmware capability flags (dispatch IDs 39, 40, 44 and 45) are
            // read-only bools. The methods below do not consult them before calling the control.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapStatisticsReporting", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapStatisticsReporting;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(40)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual bool CapUpdateStatistics
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapUpdateStatistics", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapUpdateStatistics;
                }
            }
        }
        [System.Runtime.InteropServices.DispId(44)]
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public virtual bool CapCompareFirmwareVersion
        {
            // Read-only flag forwarded at dispatch ID 44. CompareFirmwareVersion below does not
            // check it first.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapCompareFirmwareVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapCompareFirmwareVersion;
                }
            }
        }
        [
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]

        [System.Runtime.InteropServices.DispId(45)]
        public virtual bool CapUpdateFirmware
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CapUpdateFirmware", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.CapUpdateFirmware;
                }
            }
        }
        /// <summary>
        /// Holds every handler added to DirectIOEvent as one combined delegate, or null when none
        /// are registered. Only RaiseOnDirectIOEvent invokes it.
        /// </summary>
        private _IOPOSLineDisplayEvents_DirectIOEventEventHandler directIOEventHandler;

        /// <summary>
        /// The custom add and remove accessors keep the handler list in the private field above.
        /// Subscribers therefore hear about control events only when RaiseOnDirectIOEvent is
        /// called.
        /// </summary>
        public event _IOPOSLineDisplayEvents_DirectIOEventEventHandler DirectIOEvent
        {
            // Synchronized makes this accessor lock on the wrapper instance, so two threads adding
            // at once cannot lose each other's handler in the read, combine, write sequence.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Combine with a null field returns value itself. Adding A then B gives a list
                // that runs A then B, and adding A twice makes A run twice per event.
                directIOEventHandler = (_IOPOSLineDisplayEvents_DirectIOEventEventHandler)System.Delegate.Combine(this.directIOEventHandler, value);
            }
            // Remove takes the same instance lock as add, so an add and a remove running together
            // see each other's result.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Remove drops the last matching entry. With A, B, A registered, removing A leaves
                // A, B. Removing a handler that was never added leaves the list unchanged, and
                // removing the only one sets the field back to null.
                directIOEventHandler = (_IOPOSLineDisplayEvents_DirectIOEventEventHandler)System.Delegate.Remove(this.directIOEventHandler, value);
            }
        }
        /// <summary>
        /// Same role as directIOEventHandler, but for StatusUpdateEvent. Only
        /// RaiseOnStatusUpdateEvent invokes it.
        /// </summary>
        private _IOPOSLineDisplayEvents_StatusUpdateEventEventHandler statusUpdateEventHandler;

        /// <summary>
        /// Same synchronized accessor pattern as DirectIOEvent, backed by its own field, so the two
        /// handler lists never mix.
        /// </summary>
        public event _IOPOSLineDisplayEvents_StatusUpdateEventEventHandler StatusUpdateEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Combine appends the new handler to the end, so status handlers run in the order
                // they were added.
                statusUpdateEventHandler = (_IOPOSLineDisplayEvents_StatusUpdateEventEventHandler)System.Delegate.Combine(this.statusUpdateEventHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removing an unregistered handler is a no-op, and removing the last one returns
                // the field to null, which the raise method checks.
                statusUpdateEventHandler = (_IOPOSLineDisplayEvents_StatusUpdateEventEventHandler)System.Delegate.Remove(this.statusUpdateEventHandler, value);
            }
        }
        /// <summary>
        /// Methods follow the same shape as the properties: a null check with MethodInvoke as the
        /// invoke kind, then one call into the control. Its int comes back without inspection, so a
        /// failing return value never becomes an exception here.
        /// </summary>
        public virtual int DisplayBitmap(string fileName, int width, int alignmentX, int alignmentY)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisplayBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.DisplayBitmap(fileName, width, alignmentX, alignmentY);
                return ret;
            }
        }
        /// <summary>
        /// Takes the same file name, width and alignment arguments as DisplayBitmap, plus
        /// bitmapNumber first. All five are passed in order with no path check, so a missing file
        /// is for the control to report.
        /// </summary>
        public virtual int SetBitmap(int bitmapNumber, string fileName, int width, int alignmentX, int alignmentY)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.SetBitmap(bitmapNumber, fileName, width, alignmentX, alignmentY);
                return ret;
            }
        }
        /// <summary>
        /// statisticsBuffer is passed by value, so nothing the control does to it is visible to the
        /// caller. Compare RetrieveStatistics, which takes its buffer by ref.
        /// </summary>
        public virtual int ResetStatistics(string statisticsBuffer)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResetStatistics", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.ResetStatistics(statisticsBuffer);
                return ret;
            }
        }
        /// <summary>
        /// With ref, the caller passes a string in and, after the call, the same variable holds
        /// whatever the control wrote back. C# also requires the caller to assign the variable
        /// before the call.
        /// </summary>
        public virtual int RetrieveStatistics(ref string pStatisticsBuffer)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RetrieveStatistics", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.RetrieveStatistics(ref pStatisticsBuffer);
                return ret;
            }
        }
        /// <summary>
        /// Same by-value string as ResetStatistics; the control's int result is the only output.
        /// </summary>
        public virtual int UpdateStatistics(string statisticsBuffer)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UpdateStatistics", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.UpdateStatistics(statisticsBuffer);
                return ret;
            }
        }
        /// <summary>
        /// pResult is out. On the null branch the method throws, which C# allows without assigning
        /// it; on the other branch the interface call assigns it before return.
        /// </summary>
        public virtual int CompareFirmwareVersion(string firmwareFileName, out int pResult)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CompareFirmwareVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.CompareFirmwareVersion(firmwareFileName, out pResult);
                return ret;
            }
        }
        /// <summary>
        /// The file name goes to the control unchanged. The wrapper does not test CapUpdateFirmware
        /// or check that the file exists.
        /// </summary>
        public virtual int UpdateFirmware(string firmwareFileName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UpdateFirmware", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.UpdateFirmware(firmwareFileName);
                return ret;
            }
        }
        /// <summary>
        /// ClearDescriptors and ClearText take no arguments and return the control's int unchanged.
        /// </summary>
        public virtual int ClearDescriptors()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearDescriptors", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.ClearDescriptors();
                return ret;
            }
        }
        public virtual int ClearText()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.ClearText();
                return ret;
            }
        }
        /// <summary>
        /// Six ints are forwarded in the same order: viewport row, column, height and width, then
        /// window height and width. Swapping any two still compiles, so the order has to be checked
        /// by hand against the interface.
        /// </summary>
        public virtual int CreateWindow(int viewportRow, int viewportColumn, int viewportHeight, int viewportWidth, int windowHeight, int windowWidth)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateWindow", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.CreateWindow(viewportRow, viewportColumn, viewportHeight, viewportWidth, 
                        windowHeight, windowWidth);
                return ret;
            }
        }
        /// <summary>
        /// No window number is passed, so which window is destroyed is not chosen here.
        /// CurrentWindow is not changed by the wrapper afterwards.
        /// </summary>
        public virtual int DestroyWindow()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DestroyWindow", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.DestroyWindow();
                return ret;
            }
        }
        /// <summary>
        /// The attribute int is passed through unchanged, and the wrapper defines no constants for
        /// it.
        /// </summary>
        public virtual int DisplayText(string data, int attribute)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisplayText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.DisplayText(data, attribute);
                return ret;
            }
        }
        /// <summary>
        /// Row and column are arguments to this one call only. The wrapper does not copy them into
        /// CursorRow or CursorColumn, so reading those properties afterwards asks the control.
        /// </summary>
        public virtual int DisplayTextAt(int row, int column, string data, int attribute)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisplayTextAt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.DisplayTextAt(row, column, data, attribute);
                return ret;
            }
        }
        /// <summary>
        /// The window number is passed as given, just as for CurrentWindow, with no local check
        /// that it exists.
        /// </summary>
        public virtual int RefreshWindow(int window)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RefreshWindow", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.RefreshWindow(window);
                return ret;
            }
        }
        /// <summary>
        /// Direction and units are plain ints forwarded in that order, with no validation here.
        /// </summary>
        public virtual int ScrollText(int direction, int units)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScrollText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.ScrollText(direction, units);
                return ret;
            }
        }
        /// <summary>
        /// Descriptor and attribute are forwarded unchanged. ClearDescriptors above is a separate
        /// call and is not triggered here.
        /// </summary>
        public virtual int SetDescriptor(int descriptor, int attribute)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDescriptor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.SetDescriptor(descriptor, attribute);
                return ret;
            }
        }
        /// <summary>
        /// The glyph is a string and glyphCode an int, both forwarded unchanged. GlyphHeight and
        /// GlyphWidth are not checked against the string.
        /// </summary>
        public virtual int DefineGlyph(int glyphCode, string glyph)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DefineGlyph", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.DefineGlyph(glyphCode, glyph);
                return ret;
            }
        }
        /// <summary>
        /// pChar is out and is assigned by the control call. If ocx is null, the throw leaves the
        /// method before any assignment.
        /// </summary>
        public virtual int ReadCharacterAtCursor(out int pChar)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadCharacterAtCursor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.ReadCharacterAtCursor(out pChar);
                return ret;
            }
        }
        /// <summary>
        /// Five of the six SO methods return void, so a caller gets nothing back except through ref
        /// parameters. SOProcessID is the only one that returns an int.
        /// </summary>
        public virtual void SODataDummy(int status)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SODataDummy", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                this.ocx.SODataDummy(status);
            }
        }
        /// <summary>
        /// Like DirectIO below, it takes pData and pString by ref, so the control can change both.
        /// It takes eventNumber instead of command and returns nothing.
        /// </summary>
        public virtual void SODirectIO(int eventNumber, ref int pData, ref string pString)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SODirectIO", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                this.ocx.SODirectIO(eventNumber, ref pData, ref pString);
            }
        }
        /// <summary>
        /// pErrorResponse is by ref, so the caller's variable holds whatever the control leaves in
        /// it after the call.
        /// </summary>
        public virtual void SOErrorDummy(int resultCode, int resultCodeExtended, int errorLocus, ref int pErrorResponse)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOErrorDummy", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                this.ocx.SOErrorDummy(resultCode, resultCodeExtended, errorLocus, ref pErrorResponse);
            }
        }
        /// <summary>
        /// Forwards outputID unchanged and returns nothing.
        /// </summary>
        public virtual void SOOutputCompleteDummy(int outputID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOOutputCompleteDummy", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                this.ocx.SOOutputCompleteDummy(outputID);
            }
        }
        /// <summary>
        /// Forwards data to the control's SOStatusUpdate. It does not call
        /// RaiseOnStatusUpdateEvent, so wrapper handlers run only if something calls that method.
        /// </summary>
        public virtual void SOStatusUpdate(int data)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOStatusUpdate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                this.ocx.SOStatusUpdate(data);
            }
        }
        /// <summary>
        /// The only SO method with a return value, passed back unchanged.
        /// </summary>
        public virtual int SOProcessID()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SOProcessID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.SOProcessID();
                return ret;
            }
        }
        /// <summary>
        /// The level int is forwarded as given. The text the control produces is read separately
        /// through CheckHealthText.
        /// </summary>
        public virtual int CheckHealth(int level)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckHealth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.CheckHealth(level);
                return ret;
            }
        }
        /// <summary>
        /// The timeout is forwarded without conversion. Claimed above reports the result by asking
        /// the control again.
        /// </summary>
        public virtual int ClaimDevice(int timeout)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClaimDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.ClaimDevice(timeout);
                return ret;
            }
        }
        /// <summary>
        /// Forwards Close only. It leaves cookie, the multicaster and ocx untouched, so the same
        /// wrapper can call Open again, and the event connection is released only through
        /// DetachSink.
        /// </summary>
        public virtual int Close()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Close", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.Close();
                return ret;
            }
        }
        /// <summary>
        /// Both pData and pString are by ref, so the caller must assign them first and reads any
        /// values the control wrote after the call.
        /// </summary>
        public virtual int DirectIO(int command, ref int pData, ref string pString)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DirectIO", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.DirectIO(command, ref pData, ref pString);
                return ret;
            }
        }
        /// <summary>
        /// ocx must already be set by AttachInterfaces. Calling Open before the control has been
        /// created throws InvalidActiveXStateException rather than reaching the control.
        /// </summary>
        public virtual int Open(string deviceName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Open", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.Open(deviceName);
                return ret;
            }
        }
        /// <summary>
        /// Releases through the control only; nothing in the wrapper tracks the claim.
        /// </summary>
        public virtual int ReleaseDevice()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReleaseDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                int ret = this.ocx.ReleaseDevice();
                return ret;
            }
        }
        /// <summary>
        /// AxHost calls this to hook up events. The multicaster is built first because the cookie
        /// needs it as the sink, and the cookie then connects it to the control's
        /// _IOPOSLineDisplayEvents connection point. Any failure is caught and dropped, so the
        /// control works without events and cookie may stay null.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxOposLineDisplay_CCO.AxOPOSLineDisplayEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(OposLineDisplay_CCO._IOPOSLineDisplayEvents));
            }
            catch (System.Exception )
            {
            }
        }
        /// <summary>
        /// Disconnects the connection made in CreateSink. Exceptions are absorbed, including the
        /// one from a null cookie after a failed CreateSink, and the cookie field itself is not
        /// cleared.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception )
            {
            }
        }
        /// <summary>
        /// AxHost calls this once the ActiveX object exists. GetOcx returns it, and the cast picks
        /// the IOPOSLineDisplay interface. If the cast throws, the catch leaves ocx null, so every
        /// forwarding member keeps throwing InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((OposLineDisplay_CCO.IOPOSLineDisplay)(this.GetOcx()));
            }
            catch (System.Exception )
            {
            }
        }
        /// <summary>
        /// Internal, so other types in this assembly can call it. It passes sender and the
        /// event-args object to every registered handler in the order they were added. If one
        /// handler throws, the exception propagates and later handlers in the list do not run.
        /// </summary>
        internal void RaiseOnDirectIOEvent(object sender, AxOposLineDisplay_CCO._IOPOSLineDisplayEvents_DirectIOEventEvent e)
        {
            // With no subscribers the field is null, and this test makes the call do nothing
            // instead of throwing.
            if ((this.directIOEventHandler != null))
            {
                this.directIOEventHandler(sender, e);
            }
        }
        /// <summary>
        /// Same dispatch rules as RaiseOnDirectIOEvent, using the status handler list: handlers run
        /// in order, nothing runs when the field is null, and an exception stops the rest.
        /// </summary>
        internal void RaiseOnStatusUpdateEvent(object sender, AxOposLineDisplay_CCO._IOPOSLineDisplayEvents_StatusUpdateEventEvent e)
        {
            if ((this.statusUpdateEventHandler != null))
            {
                this.statusUpdateEventHandler(sender, e);
            }
        }
    }
}

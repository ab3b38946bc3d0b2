/*
 * Receives the _IOPOSLineDisplayEvents callbacks and turns each one into a call to the parent
 * control's raise method, passing the parent as sender and the arguments wrapped in an event
 * object.
 */
using System;
using OposLineDisplay_CCO;

namespace AxOposLineDisplay_CCO
{
    /// <summary>
    /// None means COM sees only the implemented event interface, with no generated class interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxOPOSLineDisplayEventMulticaster : _IOPOSLineDisplayEvents
    {
        // the container control    
        AxOPOSLineDisplay parent;
        // constructor
        public AxOPOSLineDisplayEventMulticaster(AxOPOSLineDisplay parent) {
            this.parent = parent;
        }

        public virtual void DirectIOEvent(int eventNumber, ref int pData, ref System.String pString) {
            _IOPOSLineDisplayEvents_DirectIOEventEvent accessibleArgs = 
                new _IOPOSLineDisplayEvents_DirectIOEventEvent(eventNumber, pData, pString);
            parent.RaiseOnDirectIOEvent(parent, accessibleArgs);
            // Copies back values the handlers may have changed, so the ref arguments carry them
            // back to the caller.
            pData = accessibleArgs.pData;
            pString = accessibleArgs.pString;
        }

        public virtual void StatusUpdateEvent(int data) {
            _IOPOSLineDisplayEvents_StatusUpdateEventEvent accessibleArgs = 
                new _IOPOSLineDisplayEvents_StatusUpdateEventEvent(data);
            parent.RaiseOnStatusUpdateEvent(parent, accessibleArgs);
        }
    }
}

/*
 * Argument holder for a DirectIO event; pData and pString are public mutable fields so handlers
 * can set values returned to the caller.
 */
namespace AxOposLineDisplay_CCO
{
    public class _IOPOSLineDisplayEvents_DirectIOEventEvent
    {
        public int eventNumber;
        public int pData;
        public string pString;
        public _IOPOSLineDisplayEvents_DirectIOEventEvent(int eventNumber, int pData, string pString)
        {
            this.eventNumber = eventNumber;
            this.pData = pData;
            this.pString = pString;
        }
    }
}

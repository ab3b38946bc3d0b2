/*
 * Argument holder carrying the single integer of a status update event to its handlers.
 */
namespace AxOposLineDisplay_CCO
{
    public class _IOPOSLineDisplayEvents_StatusUpdateEventEvent
    {
        public int data;
        public _IOPOSLineDisplayEvents_StatusUpdateEventEvent(int data)
        {
            this.data = data;
        }
    }
}

/*
 * Signature of handlers that receive status update events with sender and argument holder.
 */
namespace AxOposLineDisplay_CCO
{
    public delegate void _IOPOSLineDisplayEvents_StatusUpdateEventEventHandler(object sender, _IOPOSLineDisplayEvents_StatusUpdateEventEvent e);
}

/*
 * Signature of handlers that receive DirectIO events with sender and argument holder.
 */
namespace AxOposLineDisplay_CCO
{
    public delegate void _IOPOSLineDisplayEvents_DirectIOEventEventHandler(object sender, _IOPOSLineDisplayEvents_DirectIOEventEvent e);
}

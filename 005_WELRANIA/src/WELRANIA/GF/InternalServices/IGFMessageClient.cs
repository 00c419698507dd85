/*
 * An object that handles a message and may return any object.
 */
namespace WELRANIA.GF.InternalServices
{
    public interface IGFMessageClient : IGFObject
    {
        object OnMessage(IGFMessage msg);
    }
}

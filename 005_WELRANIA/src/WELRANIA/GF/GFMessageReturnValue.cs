/*
 * A mutable holder that pairs a message receiver with an arbitrary result object.
 */
using WELRANIA.GF.InternalServices;

namespace WELRANIA.GF
{
    public sealed class GFMessageReturnValue
    {
        public IGFMessageClient Reciever { get; set; }
        public object Data { get; set; }

        public GFMessageReturnValue()
        {
        }
    }
}

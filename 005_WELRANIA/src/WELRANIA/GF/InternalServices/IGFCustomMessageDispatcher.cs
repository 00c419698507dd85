/*
 * Dispatches a message inward or outward and collects a list of return values.
 */
using System.Collections.Generic;

namespace WELRANIA.GF.InternalServices
{
    public interface IGFCustomMessageDispatcher
    {
        IList<GFMessageReturnValue> DispatchMessageIn(IGFMessage msg);

        IList<GFMessageReturnValue> DispatchMessageOut(IGFMessage msg);
    }
}

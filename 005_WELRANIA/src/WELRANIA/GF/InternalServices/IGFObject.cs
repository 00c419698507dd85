/*
 * The identity shared by GF objects: a tag, a fixed Guid and a settable root.
 */
using System;

namespace WELRANIA.GF.InternalServices
{
    public interface IGFObject
    {
        object Tag { get; set; }
        Guid Guid { get; }
        GFRoot Root { get; set; }
    }
}

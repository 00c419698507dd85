/*
 * Maps a type name string to a Type.
 */
using System;

namespace WELRANIA.Utils.Serialization
{
    public interface IRDNTTypeResolver
    {
        Type Resolve(string typeName);
    }
}

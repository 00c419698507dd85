using System;
using System.IO;

namespace WELRANIA.Utils.Serialization
{
    // SKELETON: being written (issue 3); members throw until then.
    public static class WELRANIABinarySerializer
    {
        public static void Serialize(object obj, Stream s) { throw new NotImplementedException(); }
        public static byte[] SerializeToBytes(object obj) { throw new NotImplementedException(); }
        public static object Deserialize(Stream s) { throw new NotImplementedException(); }
        public static object Deserialize(byte[] data) { throw new NotImplementedException(); }
        public static T Deserialize<T>(Stream s) { throw new NotImplementedException(); }
    }
}

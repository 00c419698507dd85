/*
 * Binary read and write helpers. Objects implementing IRDNTBinary write and read their own data
 * through WriteObjectData and ReadObjectData, while other objects go to WELRANIABinarySerializer
 * over the writer's or reader's underlying stream.
 */
using System;
using System.IO;
using System.Linq;

namespace WELRANIA.Utils.Serialization
{
    public class BinarySerializationException : Exception
    {
        public BinarySerializationException (string msg) : base(msg)
        {
        }

        public BinarySerializationException (string msg, Exception innerException) : base(msg, innerException)
        {
        }
    }

    /// <summary>
    /// System.Serializable alternative. The object will be serialized as binary.
    /// </summary>
    public static class WELRANIABinaryExtensions
    {
        public static void WriteToStream (this IRDNTBinary obj, Stream s)
        {
            // The writer is never disposed here, so the stream stays open and remains owned by the
            // caller.
            var bw = new BinaryWriter(s);
            // No BinaryWriter instance overload takes an IRDNTBinary, so this calls the Write
            // extension below.
            bw.Write(obj);
        }

        public static T ReadFromStream<T> (Stream s) where T : IRDNTBinary, new()
        {
            var br = new BinaryReader(s);
            return br.ReadIRDNTBinary<T>();
        }

        public static byte[] GetObjectData (this IRDNTBinary obj)
        {
            var ms = new MemoryStream();
            var bw = new BinaryWriter(ms);
            obj.WriteObjectData(bw);
            // ToArray copies only the bytes written so far, not the unused capacity of the buffer.
            var ret = ms.ToArray();
            ms.Dispose();
            return ret;
        }

        public static void Write (this BinaryWriter bw, IRDNTBinary obj)
        {
            obj.WriteObjectData(bw);
        }

        public static void WriteWELRANIASerializable(this BinaryWriter bw, object obj)
        {
            WELRANIABinarySerializer.Serialize(obj, bw.BaseStream);
        }

        public static T ReadIRDNTBinary<T>(this BinaryReader br) where T : IRDNTBinary, new() 
        {
            // ReadObjectData fills the new empty instance starting at the reader's current
            // position.
            var obj = new T();
            obj.ReadObjectData(br);
            return obj;
        }

        public static T ReadWELRANIASerializable<T>(this BinaryReader br)
        {
            return WELRANIABinarySerializer.Deserialize<T>(br.BaseStream);
        }
    }
}

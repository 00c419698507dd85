/*
 * Writes and reads an object's data with binary writers and readers.
 */
using System.IO;

namespace WELRANIA.Utils.Serialization
{
    public interface IRDNTBinary
    {
        void WriteObjectData(BinaryWriter bw);
        void ReadObjectData(BinaryReader br);
    }
}

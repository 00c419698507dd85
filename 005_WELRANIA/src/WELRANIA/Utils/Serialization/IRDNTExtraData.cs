/*
 * Gets and sets extra data as a raw byte array.
 */
namespace WELRANIA.Utils.Serialization
{
    public interface IRDNTExtraData
    {
        byte[] GetExtraData();
        void SetExtraData(byte[] data);
    }
}

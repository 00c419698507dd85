/*
 * Handles a complete packet, given as a byte array, for a connection.
 */
namespace WELRANIA.TcpSocket
{
    public interface IDataPacketHandler
    {
        void HandleDataPacket(Connection conn, byte[] packet);
    }
}

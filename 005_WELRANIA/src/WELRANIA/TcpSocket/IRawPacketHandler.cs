/*
 * Handles a raw packet identified by a header byte and a packet size.
 */
namespace WELRANIA.TcpSocket
{
    public interface IRawPacketHandler
    {
        byte PacketHeader { get; }
        int PacketSize { get; }

        void HandleRawPacket(Connection conn, byte[] packet);
    }
}

/*
 * Hands every raw packet received on a connection straight to the owning DrawingServer's
 * HandleRawPacket, so Server must be set before packets arrive.
 */
namespace BlossomDrawingBoard
{
   using WELRANIA.TcpSocket;

   public partial class DrawingServer
   {
      private class RawPacketHandler : IRawPacketHandler
      {
         public byte PacketHeader { get; set; }

         public int PacketSize { get; set; }

         public DrawingServer Server { get; set; }

         public void HandleRawPacket(Connection conn, byte[] packet)
         {
            this.Server.HandleRawPacket(conn, packet);
         }
      }
   }
}

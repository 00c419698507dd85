namespace WELRANIA.TcpSocket
{
    //Handler provider for external packets.
    internal interface IRawHandlerProvider
    {
        /// <summary>
        /// Keyed by the same one-byte value a handler exposes as PacketHeader.
        /// </summary>
        IRawPacketHandler GetRawPacketHandler(byte header);
    }
}

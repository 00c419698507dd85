using System;
using System.IO;
using System.Net.Sockets;

namespace WELRANIA.TcpSocket
{
    /// <summary>
    /// Per-connection receive state. ReceiveBuffer accumulates socket bytes until ReadPacket can
    /// cut one whole packet from its front.
    /// </summary>
    internal class ConnectionIO
    {
        /// <summary>
        /// 254 frames carry a two-byte length and 255 frames a four-byte length; any other first
        /// byte is a raw packet header.
        /// </summary>
        internal const byte PACKET_DATA_NORMAL = 254;
        internal const byte PACKET_DATA_LARGE = 255;

        /// <summary>
        /// Guards ReceiveBuffer, its position and br between WriteBuffer and ReadPacket.
        /// </summary>
        private object bufferLock;

        // will never be closed internally (MemoryStream lifetime is controllede from GC)
        private BinaryReader br;

        /// <summary>
        /// The data the users attaches using the UserLogin system
        /// </summary>
        internal object UserData { get; set; }

        /// <summary>
        /// The underlying connection object
        /// </summary>
        internal Connection Connection { get; set; }
        /// <summary>
        /// Raw packet handler
        /// </summary>
        internal IRawHandlerProvider RawHandlerProvider { get; set; }

        /// <summary>
        /// The internal socket object
        /// </summary>
        internal Socket Socket { get; set; }
        /// <summary>
        /// Internal received byte buffer
        /// </summary>
        internal MemoryStream ReceiveBuffer { get; set; }
        /// <summary>
        /// Internal byte receive buffer
        /// </summary>
        internal byte[] NativeReceiveBuffer { get; set; }
        /// <summary>
        /// Date time of last receive
        /// </summary>
        internal DateTime LastReceiveTime { get; set; }

        /// <summary>
        /// Writes the data into buffer
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="length"></param>
        internal void WriteBuffer(byte[] buffer, int length)
        {
            lock (bufferLock)
            {
                // ReadPacket can leave the position mid-stream, so appends must seek to the end
                // first.
                ReceiveBuffer.Seek(0, SeekOrigin.End);
                ReceiveBuffer.Write(buffer, 0, length);
                LastReceiveTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Reads packet
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal bool ReadPacket(out byte[] data)
        {
            // data stays null on false, and also when a raw handler consumed the packet.
            data = null;
            lock (bufferLock)
            {
                // Receive buffer exists and buffer has valid content.
                if (ReceiveBuffer != null && ReceiveBuffer.Length > 0)
                {
                    // Get header first
                    ReceiveBuffer.Seek(0, SeekOrigin.Begin);
                    // Every pass starts at offset 0; leftover bytes were moved to the front by the
                    // previous pass.
                    byte header = (byte)ReceiveBuffer.ReadByte();

                    // Standard data packet for .NET server
                    if (header == PACKET_DATA_NORMAL && ReceiveBuffer.Length >= 3)
                    {
                        // Get length first
                        ushort len = br.ReadUInt16();

                        // Needs the three header bytes plus len body bytes, e.g. len 300 waits for
                        // 303 bytes.
                        if (ReceiveBuffer.Length >= len + 3)
                        {
                            data = br.ReadBytes(len);

                            // Get rest of the bytes in the buffer
                            int restLength = (int)(ReceiveBuffer.Length - ReceiveBuffer.Position);
                            // Unconsumed bytes belong to the next packet: they are copied out, the
                            // stream emptied, then written back at offset 0.
                            if (restLength > 0)
                            {
                                byte[] restOfBytes = br.ReadBytes(restLength);
                                ClearBuffer();
                                ReceiveBuffer.Write(restOfBytes, 0, restOfBytes.Length);
                            }
                            else
                            {
                                ClearBuffer();
                            }

                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }

                    // Standard data packet for other po server
                    if (header == PACKET_DATA_LARGE && ReceiveBuffer.Length > 5)
                    {
                        // Get length first
                        int packetlen = br.ReadInt32();
                        // A zero or negative length throws, and the receive callback then drops
                        // the connection.
                        if (packetlen <= 0)
                        {
                            throw new Exception("Packet length invalid");
                        }

                        // The long cast keeps packetlen + 5 from overflowing int near
                        // Int32.MaxValue.
                        if (ReceiveBuffer.Length >= (long)packetlen + 5)
                        {
                            data = br.ReadBytes(packetlen);

                            // Get rest of the bytes in the buffer
                            int restLength = (int)(ReceiveBuffer.Length - ReceiveBuffer.Position);
                            if (restLength > 0)
                            {
                                byte[] restOfBytes = br.ReadBytes(restLength);
                                ClearBuffer();
                                ReceiveBuffer.Write(restOfBytes, 0, restOfBytes.Length);
                            }
                            else
                            {
                                ClearBuffer();
                            }

                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }

                    // Raw packet, send the instance of its byte array to the 
                    // handler and let it handle the packet
                    if (header != PACKET_DATA_NORMAL && 
                        header != PACKET_DATA_LARGE)
                    {
                        // Get raw packet from the registered handler pool
                        IRawPacketHandler rawHandler = RawHandlerProvider.GetRawPacketHandler(header);
                        // Headers with no registered handler throw.
                        if (rawHandler == null)
                        {
                            // No handler found or packet invalid.
                            throw new Exception("Packet header invalid");
                        }
                        else
                        {
                            // Raw packets carry no length field; the handler's fixed PacketSize,
                            // header byte included, decides when enough is buffered. GetBuffer
                            // passes the whole underlying array, which can be longer than Length.
                            if (ReceiveBuffer.Length >= rawHandler.PacketSize)
                            {
                                // Handle incoming raw packet and pass the compelete buffer
                                rawHandler.HandleRawPacket(this.Connection, ReceiveBuffer.GetBuffer());

                                // Get rest of the bytes in the buffer
                                int restLength = (int)(ReceiveBuffer.Length - rawHandler.PacketSize);
                                if (restLength > 0)
                                {
                                    // Position is 1 after the header read, so seeking PacketSize -
                                    // 1 lands just past this packet; e.g. PacketSize 10 with 25
                                    // buffered leaves 15 bytes from offset 10.
                                    ReceiveBuffer.Seek(rawHandler.PacketSize - 1, SeekOrigin.Current);

                                    byte[] restOfBytes = br.ReadBytes(restLength);
                                    ClearBuffer();
                                    ReceiveBuffer.Write(restOfBytes, 0, restOfBytes.Length);
                                }
                                else
                                {
                                    ClearBuffer();
                                }

                                // Returns true with data still null; the caller must skip the
                                // null.
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }

                // Also reached for a 254 header with fewer than three bytes or a 255 header with
                // five or fewer, so a partial header waits for more data.
                return false;
            }
        }

        /// <summary>
        /// Clears the receive buffer while seeking to head position.
        /// </summary>
        private void ClearBuffer()
        {
            // Empties the stream and leaves the position at 0; capacity is kept.
            ReceiveBuffer.Seek(0, SeekOrigin.Begin);
            ReceiveBuffer.SetLength(0);
        }

        #region Constructor
        internal ConnectionIO(Socket targetSocket, IRawHandlerProvider rawHandlerProvider)
        {
            this.Socket = targetSocket;
            // ReceiveBuffer starts with 512 bytes of capacity and grows as needed;
            // NativeReceiveBuffer limits each socket read to 512 bytes.
            this.ReceiveBuffer = new MemoryStream(512);
            this.NativeReceiveBuffer = new byte[512];
            this.bufferLock = new object();
            this.LastReceiveTime = DateTime.Now;
            // br shares ReceiveBuffer's position; BinaryReader decodes little-endian, matching the
            // headers Connection writes.
            this.br = new BinaryReader(ReceiveBuffer);
            this.RawHandlerProvider = rawHandlerProvider;
        }
        #endregion
    }
}

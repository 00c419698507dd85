using System;
using System.Net.Sockets;

namespace WELRANIA.TcpSocket
{
    public class Connection
    {
        private Object sendLock = new Object();

        /// <summary>
        /// ThreadStatic fields start null on every thread, so the header arrays are allocated
        /// lazily below rather than by an initializer.
        /// </summary>
        [ThreadStatic]
        private byte[] headerBuffer;
        [ThreadStatic]
        private byte[] headerBufferLarge;

        /// <summary>
        /// The data the users attaches using the UserLogin system
        /// </summary>
        public object UserData
        {
            get { return Data.UserData; }
        }

        internal ConnectionIO Data { get; set; }

        /// <summary>
        /// Sends data to server
        /// </summary>
        /// <param name="data"></param>
        /// <param name="startIndex"></param>
        /// <param name="length"></param>
        internal void Send(byte[] data, int startIndex, int length)
        {
            // startIndex + length must fit within data.
            if (startIndex < 0 || startIndex + length > data.Length)
            {
                throw new ArgumentOutOfRangeException();
            }

            // Header and body go out in two sends; other threads' packets must not get in between.
            lock (sendLock)
            {
                // Lengths up to 65535 fit the two-byte length header; anything larger switches to
                // the five-byte form.
                if (length > UInt16.MaxValue)
                {
                    SendLargeData(data, startIndex, length);
                }
                else
                {
                    byte[] temp = headerBuffer;
                    if (temp == null)
                    {
                        temp = new byte[3];
                        headerBuffer = temp;
                    }

                    // Make header
                    temp[0] = ConnectionIO.PACKET_DATA_NORMAL;
                    // Little-endian length after the type byte, e.g. 300 gives 254, 0x2C, 0x01.
                    temp[1] = (byte)(length & 0xff);
                    temp[2] = (byte)((length >> 8) & 0xff);

                    Data.Socket.Send(temp);
                    Data.Socket.Send(data, startIndex, length, SocketFlags.None);
                }
            }
        }

        /// <summary>
        /// Send large chunk of data in 1 packet
        /// </summary>
        /// <param name="data"></param>
        /// <param name="startIndex"></param>
        /// <param name="length"></param>
        private void SendLargeData(byte[] data, int startIndex, int length)
        {
            // Runs inside the caller's sendLock.
            byte[] temp = headerBufferLarge;
            if (temp == null)
            {
                temp = new byte[5];
                headerBufferLarge = temp;
            }

            // Prepare header
            temp[0] = ConnectionIO.PACKET_DATA_LARGE;
            // Four little-endian length bytes, e.g. 70000 gives 255, 0x70, 0x11, 0x01, 0x00.
            temp[1] = (byte)(length & 0xff);
            temp[2] = (byte)((length >> 8) & 0xff);
            temp[3] = (byte)((length >> 16) & 0xff);
            temp[4] = (byte)((length >> 24) & 0xff);

            Data.Socket.Send(temp);
            Data.Socket.Send(data, startIndex, length, SocketFlags.None);
        }

        /// <summary>
        /// Sends raw buffer (could be a data buffer that starts with PACKET_DATA_NORMAL (254))
        /// </summary>
        /// <param name="data"></param>
        /// <param name="startIndex"></param>
        /// <param name="length"></param>
        internal void SendRaw(byte[] data, int startIndex, int length)
        {
            if (startIndex < 0 || startIndex + length > data.Length)
            {
                throw new ArgumentOutOfRangeException();
            }

            // Same lock as Send, so raw bytes never land between a framed packet's header and
            // body.
            lock (sendLock)
            {
                Data.Socket.Send(data, startIndex, length, SocketFlags.None);
            }
        }

        #region Constructor
        internal Connection(ConnectionIO data)
        {
            Data = data;
        }
        #endregion
    }
}

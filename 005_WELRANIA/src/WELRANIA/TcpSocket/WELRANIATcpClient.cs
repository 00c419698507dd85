using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace WELRANIA.TcpSocket
{
    /// <summary>
    /// Single-connection TCP client. It owns the raw handler table and serves as the
    /// IRawHandlerProvider for its ConnectionIO.
    /// </summary>
    public class WELRANIATcpClient : IRawHandlerProvider
    {
        /// <summary>
        /// The socket we are currently using
        /// </summary>
        private Socket innerSocket = null;
        /// <summary>
        /// Set while Connect runs; sends and a second Connect return false during that window.
        /// </summary>
        private bool buzy = false;

        /// <summary>
        /// Connection object for sending data
        /// </summary>
        private Connection conn = null;

        /// <summary>
        /// Handler for data packet
        /// </summary>
        private IDataPacketHandler dataHandler = null;

        /// <summary>
        /// Raw packet pool
        /// </summary>
        private Dictionary<byte, IRawPacketHandler> rawHandlerTable = new Dictionary<byte, IRawPacketHandler>();

        /// <summary>
        /// Indicates whether this client is connecting to a server
        /// </summary>
        public bool Active { get; private set; }

        /// <summary>
        /// Called if the client is disconnected from the remote server
        /// </summary>
        public event EventHandler<EventArgs> Disconnected;

        // To allow GC start collecting again when net is lost
        ~WELRANIATcpClient()
        {
            // The finalizer closes any socket still held.
            this.Disconnect();
        }

        /// <summary>
        /// Connect to the remote server
        /// </summary>
        /// <param name="ip">Remote IPAddress</param>
        /// <param name="port">Remote Port</param>
        /// <returns></returns>
        public bool Connect(IPAddress ip, int port)
        {
            // Returns false instead of throwing when already connected or mid-connect.
            if (this.Active || buzy)
            {
                return false;
            }
            else
            {
                try
                {
                    buzy = true;
                    // Blocking connect; any failure here or below resets both flags and returns
                    // false.
                    innerSocket = new Socket(ip.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    innerSocket.Connect(new IPEndPoint(ip, port));

                    ConnectionIO clientData = new ConnectionIO(innerSocket, this);
                    conn = new Connection(clientData);
                    // The back-reference is set before BeginReceive, because raw handlers receive
                    // io.Connection from the receive path.
                    clientData.Connection = conn;
                    // conn is the async state; receiveCallBack recovers the ConnectionIO through
                    // it.
                    innerSocket.BeginReceive(clientData.NativeReceiveBuffer, 0, clientData.NativeReceiveBuffer.Length,
                                                SocketFlags.None, new AsyncCallback(receiveCallBack), conn);

                    // We're clear to go
                    Active = true;
                    buzy = false;
                    return true;
                }
                catch (Exception)
                {
                    buzy = false;
                    Active = false;
                    return false;
                }
            }
        }

        /// <summary>
        /// Disconnects from remote server
        /// </summary>
        public void Disconnect()
        {
            if (this.innerSocket != null)
            {
                // Active is cleared only when a socket was held; a second call does nothing.
                this.innerSocket.Close();
                this.innerSocket = null;
                this.Active = false;
            }
        }

        /// <summary>
        /// Send byte array to the server
        /// </summary>
        /// <param name="data"></param>
        /// <param name="startIndex"></param>
        /// <param name="length"></param>
        public bool SendToServer(byte[] data, int startIndex, int length)
        {
            // Failures, including out-of-range arguments, come back as false rather than
            // exceptions.
            if (!this.Active || buzy)
            {
                return false;
            }
            else
            {
                try
                {
                    this.conn.Send(data, startIndex, length);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Send a large chunk of data
        /// </summary>
        /// <param name="data"></param>
        /// <param name="startIndex"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public bool SendToServerRaw(byte[] data, int startIndex, int length)
        {
            // No header is added; the bytes must already carry their own header byte.
            if (!this.Active || buzy)
            {
                return false;
            }
            else
            {
                try
                {
                    this.conn.SendRaw(data, startIndex, length);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        private void receiveCallBack(IAsyncResult ar)
        {
            Connection client = ar.AsyncState as Connection;
            if (client == null)
            {
                return;
            }
            ConnectionIO io = client.Data;
            int read = 0;
            try
            {
                read = io.Socket.EndReceive(ar);

                // Connection closed
                if (read == 0)
                {
                    // A zero-byte read means the peer closed; throwing SocketException routes it
                    // to the quiet disconnect path below.
                    throw new SocketException();
                }

                // Write bytes received into receive buffer
                io.WriteBuffer(io.NativeReceiveBuffer, read);

                // Keep untill we cannot read packet, meaning
                // The remaining packet has not arrived completely yet.
                // So we perform a non-blocking read, only reading what ever we
                // could read at that time. (eg if 1 complete packet is available
                // in buffer, only read that 1 packet and wait for next BeginReceive
                // to complete for other packets)
                byte[] packet;
                while (io.ReadPacket(out packet))
                {
                    // Raw packets are consumed by their handler and come back with packet null.
                    if (packet != null)
                    {
                        // Do the actual work here
                        this.dataHandler.HandleDataPacket(client, packet);
                    }
                }

                // Receive continuously
                io.Socket.BeginReceive(io.NativeReceiveBuffer, 0, io.NativeReceiveBuffer.Length,
                                            SocketFlags.None, new AsyncCallback(receiveCallBack), client);
            }
            catch (Exception ex)
            {
                // Only non-socket errors are printed; socket errors, including the zero-byte
                // close, count as a normal disconnect.
                if (!(ex is SocketException))
                {
                    Console.WriteLine(ex);
                }

                // Connection lost normally
                this.Disconnected?.Invoke(this, new EventArgs());

                // Disconnected fires before the socket is closed, so Active is still true while
                // handlers run.
                io.Socket.Close();
                this.innerSocket = null;
                this.Active = false;
            }
        }

        /// <summary>
        /// Gets the instance of raw packet handler for the specified header
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public IRawPacketHandler GetRawPacketHandler(byte header)
        {
            // Returns null both for unknown headers and for 254/255, which the constructor maps to
            // null.
            if (!rawHandlerTable.ContainsKey(header))
            {
                return null;
            }

            return rawHandlerTable[header];
        }

        /// <summary>
        /// Registers an instance of raw packet handler into the pool
        /// </summary>
        /// <param name="handler"></param>
        public void RegisterRawPacketHandler(IRawPacketHandler handler)
        {
            // Each header can be registered once; 254 and 255 are already present, so registering
            // either throws.
            if (this.rawHandlerTable.ContainsKey(handler.PacketHeader))
            {
                throw new Exception(string.Format("Handler for packet {0} already exists.", handler.PacketHeader));
            }

            this.rawHandlerTable.Add(handler.PacketHeader, handler);
        }

        #region Constructor
        public WELRANIATcpClient(IDataPacketHandler dataHandler)
        {
            // receiveCallBack calls dataHandler for every framed packet, so it is required here.
            if (dataHandler == null)
            {
                throw new Exception("Data handler cannot be null.");
            }

            this.dataHandler = dataHandler;

            //
            // Has to do this to tell the connection io (in original logic)
            // that theses 2 headers are invalid raw packet.
            //
            rawHandlerTable.Add(ConnectionIO.PACKET_DATA_NORMAL, null);
            rawHandlerTable.Add(ConnectionIO.PACKET_DATA_LARGE, null);
        }
        #endregion
    }
}

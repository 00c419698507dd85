using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace WELRANIA.TcpSocket
{
    public class WELRANIATcpServer : IRawHandlerProvider
    {
        /// <summary>
        /// The socket accepting new clients
        /// </summary>
        private Socket listenSocket = null;

        /// <summary>
        /// Connections that were accepted and not yet disconnected
        /// </summary>
        private List<Connection> clientList = new List<Connection>();

        /// <summary>
        /// Handler for data packet
        /// </summary>
        private IDataPacketHandler dataHandler = null;

        /// <summary>
        /// Raw packet pool
        /// </summary>
        private Dictionary<byte, IRawPacketHandler> rawHandlerTable = new Dictionary<byte, IRawPacketHandler>();

        /// <summary>
        /// Called when a client connects; the handler may drop the connection or attach its user data
        /// </summary>
        public event EventHandler<ClientConnectEventArgs> ClientConnect;

        /// <summary>
        /// Called once for each accepted connection when it is disconnected, before its socket is closed
        /// </summary>
        public event EventHandler<ClientDisconnectEventArgs> ClientDisconnect;

        /// <summary>
        /// Starts listening for clients
        /// </summary>
        /// <param name="ip">Local IPAddress</param>
        /// <param name="port">Local Port</param>
        /// <returns></returns>
        public bool Listen(IPAddress ip, int port)
        {
            if (this.listenSocket != null)
            {
                return false;
            }

            try
            {
                Socket socket = new Socket(ip.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                socket.Bind(new IPEndPoint(ip, port));
                socket.Listen(100);
                this.listenSocket = socket;
                socket.BeginAccept(new AsyncCallback(acceptCallBack), socket);
                return true;
            }
            catch (Exception)
            {
                this.listenSocket = null;
                return false;
            }
        }

        /// <summary>
        /// Send byte array to the client
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SendToClient(Connection conn, byte[] data)
        {
            return this.SendToClient(conn, data, 0, data.Length);
        }

        /// <summary>
        /// Send byte array to the client
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="data"></param>
        /// <param name="startIndex"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public bool SendToClient(Connection conn, byte[] data, int startIndex, int length)
        {
            if (conn == null)
            {
                return false;
            }

            try
            {
                conn.Send(data, startIndex, length);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Send raw bytes (a registered raw packet) to the client
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="data"></param>
        /// <param name="startIndex"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public bool SendToClientRaw(Connection conn, byte[] data, int startIndex, int length)
        {
            if (conn == null)
            {
                return false;
            }

            try
            {
                conn.SendRaw(data, startIndex, length);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Disconnects the client. May be called from inside the data handler: the socket is only
        /// shut down here and is closed when its receive loop ends.
        /// </summary>
        /// <param name="conn"></param>
        public void DisconnectClient(Connection conn)
        {
            if (conn == null)
            {
                return;
            }

            this.removeClient(conn);

            try
            {
                conn.Data.Socket.Shutdown(SocketShutdown.Both);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Gets the connection the user data is attached to
        /// </summary>
        /// <param name="userData"></param>
        /// <returns></returns>
        public Connection GetClientByUserData(object userData)
        {
            return this.GetClientCustom(conn => conn.UserData == userData);
        }

        /// <summary>
        /// Gets the first connection matching the predicate
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public Connection GetClientCustom(Func<Connection, bool> predicate)
        {
            lock (this.clientList)
            {
                return this.clientList.FirstOrDefault(predicate);
            }
        }

        private void acceptCallBack(IAsyncResult ar)
        {
            Socket socket = ar.AsyncState as Socket;
            Socket clientSocket = null;
            try
            {
                clientSocket = socket.EndAccept(ar);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (SocketException)
            {
            }

            // Accept continuously
            try
            {
                socket.BeginAccept(new AsyncCallback(acceptCallBack), socket);
            }
            catch (ObjectDisposedException)
            {
            }

            if (clientSocket != null)
            {
                this.acceptClient(clientSocket);
            }
        }

        private void acceptClient(Socket clientSocket)
        {
            ConnectionIO clientData = new ConnectionIO(clientSocket, this);
            Connection client = new Connection(clientData);
            clientData.Connection = client;

            try
            {
                ClientConnectEventArgs e = new ClientConnectEventArgs(client);
                this.ClientConnect?.Invoke(this, e);
                if (e.DropConnection)
                {
                    clientSocket.Close();
                    return;
                }

                lock (this.clientList)
                {
                    this.clientList.Add(client);
                }

                clientSocket.BeginReceive(clientData.NativeReceiveBuffer, 0, clientData.NativeReceiveBuffer.Length,
                                            SocketFlags.None, new AsyncCallback(receiveCallBack), client);
            }
            catch (Exception ex)
            {
                if (!(ex is SocketException))
                {
                    Console.WriteLine(ex);
                }

                this.removeClient(client);
                clientSocket.Close();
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
                    throw new SocketException();
                }

                // Write bytes received into receive buffer
                io.WriteBuffer(io.NativeReceiveBuffer, read);

                // Handle every complete packet in the buffer; the rest waits for the next receive
                byte[] packet;
                while (io.ReadPacket(out packet))
                {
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
                if (!(ex is SocketException) && !(ex is ObjectDisposedException))
                {
                    Console.WriteLine(ex);
                }

                // Connection lost
                this.removeClient(client);

                lock (io)
                {
                    io.Socket.Close();
                }
            }
        }

        /// <summary>
        /// Takes the connection out of the client list and, if it was still there, raises ClientDisconnect.
        /// The socket is not closed while the event runs.
        /// </summary>
        /// <param name="conn"></param>
        private void removeClient(Connection conn)
        {
            lock (conn.Data)
            {
                bool removed;
                lock (this.clientList)
                {
                    removed = this.clientList.Remove(conn);
                }

                if (removed)
                {
                    this.ClientDisconnect?.Invoke(this, new ClientDisconnectEventArgs(conn));
                }
            }
        }

        /// <summary>
        /// Gets the instance of raw packet handler for the specified header
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public IRawPacketHandler GetRawPacketHandler(byte header)
        {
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
            if (this.rawHandlerTable.ContainsKey(handler.PacketHeader))
            {
                throw new Exception(string.Format("Handler for packet {0} already exists.", handler.PacketHeader));
            }

            this.rawHandlerTable.Add(handler.PacketHeader, handler);
        }

        #region Constructor
        public WELRANIATcpServer(IDataPacketHandler dataHandler)
        {
            if (dataHandler == null)
            {
                throw new Exception("Data handler cannot be null.");
            }

            this.dataHandler = dataHandler;

            //
            // The connection io treats these 2 headers as framed data, never as raw packets.
            //
            rawHandlerTable.Add(ConnectionIO.PACKET_DATA_NORMAL, null);
            rawHandlerTable.Add(ConnectionIO.PACKET_DATA_LARGE, null);
        }
        #endregion
    }
}

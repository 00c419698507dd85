/*
 * Event data that names the disconnected Connection, which only the constructor can set.
 */
using System;

namespace WELRANIA.TcpSocket
{
    public class ClientDisconnectEventArgs : EventArgs
    {
        public Connection Client { get; private set; }

        #region Constructor
        public ClientDisconnectEventArgs(Connection client)
        {
            this.Client = client;
        }
        #endregion
    }
}

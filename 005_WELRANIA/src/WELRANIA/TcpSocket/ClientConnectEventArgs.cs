/*
 * Event data for a new connection: DropConnection starts false and can be set by handlers.
 */
using System;

namespace WELRANIA.TcpSocket
{
    public class ClientConnectEventArgs : EventArgs
    {
        public Connection Client { get; set; }
        public bool DropConnection { get; set; }

        public void AssignUserDataToConnection(object userdata)
        {
            // This writes into the connection's ConnectionIO, which is where Connection.UserData
            // reads it back.
            Client.Data.UserData = userdata;
        }

        #region Constructor
        public ClientConnectEventArgs(Connection client)
        {
            this.Client = client;
            this.DropConnection = false;
        }
        #endregion
    }
}

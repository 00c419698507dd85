/*
 * Event data that pairs a Connection with the received bytes. Only the constructor sets them, and
 * the array reference is stored as given.
 */
using System;

namespace WELRANIA.TcpSocket
{
    public class ReceiveEventArgs : EventArgs
    {
        public Connection Client { get; private set; }
        public byte[] Data { get; private set; }

        #region COnstructor
        public ReceiveEventArgs(Connection client, byte[] data)
        {
            this.Client = client;
            this.Data = data;
        }
        #endregion
    }
}

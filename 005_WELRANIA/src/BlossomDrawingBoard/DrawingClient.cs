/*
 * Runs the client side of a shared drawing board over a WELRANIATcpClient. Public methods check
 * local state (connected, in a room, drawing user, host, stroke open) and send small
 * opcode-prefixed byte packets. HandleDataPacket and HandleRawPacket decode what the server sends
 * back, update that state and raise events. Room number, page table, user list and role flags are
 * shared between the sending guards and the receiving handlers, so most requests are accepted only
 * after the join-room reply sets RoomNumber above zero. A stroke runs StartDrawing, then
 * UpdateDrawing calls, then FinishDrawing, while DecodeReplayData separately turns recorded
 * sessions into timed command lists.
 */
using WELRANIA.TcpSocket;
using WELRANIA.Utils;
using WELRANIA.Utils.Extensions;
using WELRANIA.Utils.Serialization;
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.IO.Compression;

namespace BlossomDrawingBoard
{
    /// <summary>
    /// Receives data packets from the TCP client through IDataPacketHandler and owns the raw-packet
    /// handlers registered in its constructor; one instance wraps one connection.
    /// </summary>
    public class DrawingClient : IDataPacketHandler
    {
        #region Private members

        /// <summary>
        /// Connection created in the constructor with this instance as its data packet handler; its
        /// Active flag gates every request method.
        /// </summary>
        private WELRANIATcpClient client;

        /// <summary>
        /// Pages in arrival order, kept in step with clientPageTable: every add or remove below
        /// touches both, so the list gives order and the table gives lookup by id.
        /// </summary>
        private WELRANIAList<ClientPage> clientPageList = new WELRANIAList<ClientPage>();

        /// <summary>
        /// Lookup by id used by the request guards in RequestDrawing, DeletePage, NotifyActivePage
        /// and EditPageTag, so requests naming an unknown page are refused without sending.
        /// </summary>
        private Dictionary<ushort, ClientPage> clientPageTable = new Dictionary<ushort, ClientPage>();

        /// <summary>
        /// Users in the current room, rebuilt by ROOM_USER_LIST and edited one at a time by join
        /// and leave packets.
        /// </summary>
        private WELRANIAList<ClientUser> clientUserList = new WELRANIAList<ClientUser>();

        /// <summary>
        /// Last host pointer position sent by UpdateHostPointer; short.MinValue marks that no
        /// absolute position is known, which forces the next update to be an absolute set packet.
        /// NOTIFY_ROOM_HOST resets both fields to it.
        /// </summary>
        private short lastPointerX = short.MinValue;

        /// <summary>
        /// Y half of the last sent host pointer position, paired with lastPointerX.
        /// </summary>
        private short lastPointerY = short.MaxValue;

        #endregion

        #region Public properties

        /// <summary>
        /// -1 until the join-room reply arrives and again after disconnecting; request methods
        /// treat RoomNumber &gt; 0 as being in a room.
        /// </summary>
        public int RoomNumber { get; private set; } = -1;

        /// <summary>
        /// Mirrors the server's recording state from the join reply, START_RECORD and END_RECORD;
        /// ClearAndStartRecording and EndRecording each send only when it holds the opposite of
        /// what they ask for.
        /// </summary>
        public bool IsRoomRecording { get; private set; } = false;

        /// <summary>
        /// Page id last announced by NOTIFY_ACTIVE_PAGE; ClearPage sends this value instead of
        /// taking an id.
        /// </summary>
        public ushort ActivePageNumber { get; private set; } = 0;

        /// <summary>
        /// True only after the server answers REQUEST_DRAWING with a nonzero byte; cleared by
        /// REVOKE_DRAWING, a refusal or a disconnect.
        /// </summary>
        public bool IsDrawingUser { get; private set; } = false;

        /// <summary>
        /// Set from NOTIFY_ROOM_HOST; gates the page, recording, tag and pointer requests.
        /// </summary>
        public bool IsRoomHost { get; private set; } = false;

        /// <summary>
        /// Local stroke state: StartDrawing sets it and FinishDrawing clears it. Update and restart
        /// calls need it true, while StartDrawing and CustomDrawing need it false.
        /// </summary>
        public bool DrawingStarted { get; private set; } = false;

        /// <summary>
        /// Callers get the AsReadOnly wrapper; the underlying list changes only inside this class
        /// as join, add and delete packets arrive.
        /// </summary>
        public IList<ClientPage> ClientPageList
        {
            get
            {
                return clientPageList.AsReadOnly<ClientPage>();
            }
        }

        /// <summary>
        /// The same pages as ClientPageList, keyed by page id.
        /// </summary>
        public IReadOnlyDictionary<ushort, ClientPage> ClientPageTable
        {
            get
            {
                return clientPageTable.AsReadOnly<ushort, ClientPage>();
            }
        }

        public IList<ClientUser> ClientUserList
        {
            get
            {
                return clientUserList.AsReadOnly<ClientUser>();
            }
        }

        /// <summary>
        /// Returns null for an unknown id, because TryGetValue leaves the out value at its default.
        /// </summary>
        public ClientPage GetClientPageById(ushort id)
        {
            ClientPage ret;
            clientPageTable.TryGetValue(id, out ret);
            return ret;
        }

        #endregion

        #region Public classes
        /// <summary>
        /// A page known to the client; Tag holds the deserialized object from the join reply or
        /// from the latest EDIT_PAGE_TAG packet for it.
        /// </summary>
        public class ClientPage
        {
            public ushort Id { get; private set; }

            public object Tag { get; internal set; }

            public ClientPage(ushort id)
            {
                Id = id;
            }
        }

        /// <summary>
        /// A room member as listed by the server; Id is what a leave packet is matched against.
        /// </summary>
        public class ClientUser
        {
            public uint Id { get; private set; }

            public string Username { get; private set; }

            public ClientUser(uint id, string username)
            {
                Id = id;
                Username = username;
            }
        }
        #endregion

        #region Event handling stuff
        /// <summary>
        /// Raised with the result byte of the USER_LOGIN reply; on failure the client disconnects
        /// right after the handlers return.
        /// </summary>
        public event EventHandler<LoginEventArgs> OnLogin;

        public event EventHandler OnBecomeDrawingUser;

        public event EventHandler OnDrawingRevoked;

        /// <summary>
        /// Raised after the page collections are rebuilt from the join reply; each PageDataReader
        /// points at that page's data inside the decompressed body.
        /// </summary>
        public event EventHandler<JoinRoomEventArgs> OnJoinRoom;

        public event EventHandler OnDisconnected;

        /// <summary>
        /// The Other... events come from raw packets about the user currently drawing, and each
        /// carries the page id found in the packet.
        /// </summary>
        public event EventHandler<PenEventArgs> OtherSetPen;

        public event EventHandler<StartDrawingEventArgs> OtherStartDrawing;

        public event EventHandler<UpdateDrawingEventArgs> OtherUpdateDrawing;

        public event EventHandler<StartDrawingEventArgs> OtherRestartDrawing;

        public event EventHandler<PageEventArgs> OtherFinishDrawing;

        /// <summary>
        /// Raised for CUSTOM_DRAWING with its payload already deserialized.
        /// </summary>
        public event EventHandler<CustomDrawingEventArgs> OnCustomDrawing;

        public event EventHandler<PageEventArgs> OnNewPage;

        public event EventHandler<PageEventArgs> OnClearPage;

        public event EventHandler<PageEventArgs> OnDeletePage;

        public event EventHandler<PageEventArgs> OnNotifyActivePage;

        public event EventHandler OnRoomStartRecording;

        public event EventHandler OnRoomEndRecording;

        public event EventHandler OnNotifyRoomHost;

        /// <summary>
        /// OnPointerSet gives an absolute host pointer position and OnPointerUpdate a signed step
        /// from the previous one, so a listener must apply the steps in order to follow the
        /// pointer.
        /// </summary>
        public event EventHandler<PositionEventArgs> OnPointerSet;

        public event EventHandler<OffsetEventArgs> OnPointerUpdate;

        public event EventHandler<CustomPayloadEventArgs> OnCustomPayload;

        public event EventHandler<StringEventArgs> OnRecordFilename;

        public event EventHandler OnRoomUserList;

        public event EventHandler<StringEventArgs> OnUserJoinRoom;

        public event EventHandler<StringEventArgs> OnUserLeftRoom;

        public event EventHandler<PageEventArgs> OnEditPageTag;

        /// <summary>
        /// Raised just before the client disconnects itself on a USER_RELOGIN packet.
        /// </summary>
        public event EventHandler OnUserRelogin;
        #endregion

        /// <summary>
        /// Filled from DRAWING_START and DRAWING_RESTART packets, which share one layout.
        /// </summary>
        public class StartDrawingEventArgs : EventArgs
        {
            public ushort PageId { get; internal set; }

            public short X { get; internal set; }

            public short Y { get; internal set; }

            public byte Pressure { get; internal set; }
        }

        public class PenEventArgs : EventArgs
        {
            public ushort PageId { get; internal set; }

            public DrawingPen Pen { get; internal set; }
        }

        public class PositionEventArgs : EventArgs
        {
            public short X { get; internal set; }

            public short Y { get; internal set; }
        }

        public class UpdateDrawingEventArgs : EventArgs
        {
            public ushort PageId { get; internal set; }

            /// <summary>
            /// Signed step from the previous point, recovered by casting the received byte back to
            /// sbyte.
            /// </summary>
            public sbyte OffsetX { get; internal set; }

            public sbyte OffsetY { get; internal set; }

            /// <summary>
            /// Null for DRAWING_DATA packets and set for DRAWING_DATA_WITH_PRESSURE.
            /// </summary>
            public byte? Pressure { get; internal set; }
        }

        public class OffsetEventArgs : EventArgs
        {
            public sbyte OffsetX { get; internal set; }

            public sbyte OffsetY { get; internal set; }
        }

        public class JoinRoomEventArgs : EventArgs
        {
            public int RoomNumber { get; internal set; }

            /// <summary>
            /// Read-only list in the order the pages appear in the join reply.
            /// </summary>
            public IList<PageDataReader> PageDataReaderList { get; internal set; }
        }

        /// <summary>
        /// One page's stored data from a join reply or a replay file: Reader covers exactly that
        /// page's bytes, or is null when the page had none.
        /// </summary>
        public class PageDataReader
        {
            public ushort PageId { get; internal set; }

            public object Tag { get; internal set; }

            public BinaryReader Reader { get; internal set; }
        }

        public class PageEventArgs : EventArgs
        {
            public ushort PageId { get; internal set; }
        }

        public class CustomPayloadEventArgs : EventArgs
        {
            public object CustomData { get; internal set; }
        }

        public class CustomDrawingEventArgs : EventArgs
        {
            public ushort PageId { get; internal set; }

            public short X { get; internal set; }

            public short Y { get; internal set; }

            public byte Pressure { get; internal set; }

            public DrawingPen Pen { get; internal set; }

            public object Data { get; internal set; }
        }

        public class LoginEventArgs : EventArgs
        {
            public bool LoginSucceed { get; internal set; }
        }

        public class StringEventArgs : EventArgs
        {
            public string String { get; internal set; }
        }

        /// <summary>
        /// Adapter registered once per raw opcode; it forwards every packet to the owning client's
        /// HandleRawPacket, which switches on the opcode byte itself.
        /// </summary>
        class RawPacketHandler : IRawPacketHandler
        {
            public byte PacketHeader { get; set; }
            public int PacketSize { get; set; }
            public DrawingClient Client { get; set; }

            public void HandleRawPacket(Connection conn, byte[] packet)
            {
                Client.HandleRawPacket(conn, packet);
            }
        }

        /// <summary>
        /// Creates the connection and registers one raw handler per stroke and pointer opcode. Each
        /// size is the total byte count the matching case in HandleRawPacket reads, opcode
        /// included: SET_PEN is 1 opcode + 8 pen + 2 page id = 11, and DRAWING_START is 1 + 2 x + 2
        /// y + 1 pressure + 2 page id = 8.
        /// </summary>
        public DrawingClient()
        {
            client = new WELRANIATcpClient(this);
            // Disconnects that start on the connection side go through Client_Disconnected, which
            // resets state the same way Disconnect does.
            client.Disconnected += Client_Disconnected;

            // Raw packets processing.
            client.RegisterRawPacketHandler(new RawPacketHandler()
            {
                PacketHeader = OpCodes.SET_PEN, // Set Pen
                PacketSize = 9 + 2,
                Client = this,
            });
            client.RegisterRawPacketHandler(new RawPacketHandler()
            {
                PacketHeader = OpCodes.DRAWING_START, // Start
                PacketSize = 7 + 1,
                Client = this,
            });
            // Opcode, two offset bytes and the page id: 1 + 1 + 1 + 2 = 5.
            client.RegisterRawPacketHandler(new RawPacketHandler()
            {
                PacketHeader = OpCodes.DRAWING_DATA, // Update
                PacketSize = 4 + 1,
                Client = this,
            });
            // DRAWING_DATA plus one pressure byte, so 6.
            client.RegisterRawPacketHandler(new RawPacketHandler()
            {
                PacketHeader = OpCodes.DRAWING_DATA_WITH_PRESSURE, // Update2
                PacketSize = 5 + 1,
                Client = this,
            });
            // Only the opcode and the page id.
            client.RegisterRawPacketHandler(new RawPacketHandler()
            {
                PacketHeader = OpCodes.DRAWING_FINISH, // Finish
                PacketSize = 2 + 1,
                Client = this,
            });
            // Same layout as DRAWING_START, so 8.
            client.RegisterRawPacketHandler(new RawPacketHandler()
            {
                PacketHeader = OpCodes.DRAWING_RESTART, // Restart
                PacketSize = 7 + 1,
                Client = this,
            });
            // No page id in pointer packets: 1 + 2 x + 2 y = 5.
            client.RegisterRawPacketHandler(new RawPacketHandler()
            {
                PacketHeader = OpCodes.HOST_POINTER_SET, // Set pointer position
                PacketSize = 4 + 1,
                Client = this,
            });
            // Two offset bytes after the opcode.
            client.RegisterRawPacketHandler(new RawPacketHandler()
            {
                PacketHeader = OpCodes.HOST_POINTER_UPDATE, // Update pointer position
                PacketSize = 2 + 1,
                Client = this,
            });
        }

        /// <summary>
        /// Clears room, role and stroke state and the page and user collections before
        /// OnDisconnected runs, so handlers already see the client as outside any room.
        /// </summary>
        private void Client_Disconnected(object sender, EventArgs e)
        {
            RoomNumber = -1;
            IsDrawingUser = false;
            IsRoomHost = false;
            IsRoomRecording = false;
            DrawingStarted = false;
            ActivePageNumber = 0;

            clientPageList.Clear();
            clientPageTable.Clear();
            clientUserList.Clear();

            OnDisconnected?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns false when already connected or when the TCP connect fails. On success it sends
        /// USER_LOGIN with user and key written by BinaryWriter as length-prefixed strings. The
        /// login result arrives later through OnLogin, so true means only that the connection
        /// opened and the send was made.
        /// </summary>
        public bool Connect(IPAddress ip, int port, string user, string key)
        {
            if (client.Active)
                return false;

            if (client.Connect(ip, port))
            {
                MemoryStream ms = new MemoryStream(1024);
                BinaryWriter bw = new BinaryWriter(ms);
                bw.Write(OpCodes.USER_LOGIN);
                bw.Write(user);
                bw.Write(key);

                // GetBuffer returns the whole backing array including spare capacity, so the send
                // is limited to ms.Length.
                client.SendToServer(ms.GetBuffer(), 0, (int)ms.Length);

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Resets the same state as Client_Disconnected, then closes the connection.
        /// </summary>
        public void Disconnect()
        {
            RoomNumber = -1;
            IsDrawingUser = false;
            IsRoomHost = false;
            IsRoomRecording = false;
            DrawingStarted = false;
            ActivePageNumber = 0;

            clientPageList.Clear();
            clientPageTable.Clear();
            clientUserList.Clear();

            client.Disconnect();
        }

        /// <summary>
        /// Sends JOIN_ROOM with the room number as 4 bytes at offset 1; numbers of zero or below
        /// are refused without sending. RoomNumber itself changes only when the reply arrives.
        /// </summary>
        public bool JoinRoom(int number)
        {
            if (client.Active && number > 0)
            {
                byte[] data = new byte[5];
                data[0] = OpCodes.JOIN_ROOM;
                data.WritePrimitive<int>(1, number);
                return client.SendToServer(data, 0, data.Length);
            }
            else
                return false;
        }

        /// <summary>
        /// Asks for drawing rights on a page; an id not in clientPageTable is refused locally. The
        /// answer arrives as a REQUEST_DRAWING packet that sets IsDrawingUser.
        /// </summary>
        public bool RequestDrawing(ushort pageId)
        {
            if (client.Active
                && RoomNumber > 0
                && clientPageTable.ContainsKey(pageId))
            {
                byte[] data = new byte[3];
                data[0] = OpCodes.REQUEST_DRAWING;
                data.WritePrimitive<ushort>(1, pageId);
                return client.SendToServer(data, 0, data.Length);
            }
            else
                return false;
        }

        /// <summary>
        /// Gives up drawing rights; IsDrawingUser stays true until the server's REVOKE_DRAWING
        /// packet clears it.
        /// </summary>
        public bool RevokeDrawing()
        {
            if (client.Active
                && RoomNumber > 0
                && IsDrawingUser)
            {
                byte[] data = new byte[1];
                data[0] = OpCodes.REVOKE_DRAWING;
                return client.SendToServer(data, 0, data.Length);
            }
            else
                return false;
        }

        /// <summary>
        /// Opens a stroke with 14 bytes: opcode, x, y, pressure, then the 8-byte pen at offset 6,
        /// sent raw. While a stroke is open it returns false, so a second StartDrawing needs a
        /// FinishDrawing in between.
        /// </summary>
        public bool StartDrawing(short x, short y, byte p, DrawingPen pen)
        {
            if (client.Active
                && RoomNumber > 0
                && IsDrawingUser
                && DrawingStarted == false)
            {
                byte[] data = new byte[14];
                data[0] = OpCodes.DRAWING_START;
                data.WritePrimitive<short>(1, x);
                data.WritePrimitive<short>(3, y);
                data[5] = p;
                data.WritePrimitive<DrawingPen>(6, pen);

                // Set here so that the UpdateDrawing calls that follow pass their DrawingStarted
                // check.
                DrawingStarted = true;
                return client.SendToServerRaw(data, 0, data.Length);
            }
            else
                return false;
        }

        /// <summary>
        /// Sends one stroke step as two signed bytes, so each axis moves by -128 to 127 per call. A
        /// zero step returns true without sending and without checking any state.
        /// </summary>
        public bool UpdateDrawing(sbyte ox, sbyte oy)
        {
            if (ox == 0 && oy == 0)
            {
                return true;
            }
            else if (client.Active
                && RoomNumber > 0
                && IsDrawingUser
                && DrawingStarted == true)
            {
                byte[] data = new byte[3];
                data[0] = OpCodes.DRAWING_DATA;
                // The cast keeps the bit pattern: -3 goes out as 0xFD and the receiver's sbyte
                // cast gives -3 back.
                data[1] = (byte)ox;
                data[2] = (byte)oy;
                return client.SendToServerRaw(data, 0, data.Length);
            }
            else
                return false;
        }

        /// <summary>
        /// UpdateDrawing with a pressure byte at offset 3; a zero step is still skipped even when
        /// only the pressure changed.
        /// </summary>
        public bool UpdateDrawingWithPressure(sbyte ox, sbyte oy, byte p)
        {
            if (ox == 0 && oy == 0)
            {
                return true;
            }
            if (client.Active
                && RoomNumber > 0
                && IsDrawingUser
                && DrawingStarted == true)
            {
                byte[] data = new byte[4];
                data[0] = OpCodes.DRAWING_DATA_WITH_PRESSURE;
                data[1] = (byte)ox;
                data[2] = (byte)oy;
                data[3] = p;
                return client.SendToServerRaw(data, 0, data.Length);
            }
            else
                return false;
        }

        /// <summary>
        /// Sends a new absolute point inside an open stroke, in the DRAWING_START layout without
        /// the pen; DrawingStarted stays true.
        /// </summary>
        public bool RestartDrawing(short x, short y, byte p)
        {
            if (client.Active
                && RoomNumber > 0
                && IsDrawingUser
                && DrawingStarted)
            {
                byte[] data = new byte[6];
                data[0] = OpCodes.DRAWING_RESTART;
                data.WritePrimitive<short>(1, x);
                data.WritePrimitive<short>(3, y);
                data[5] = p;

                return client.SendToServerRaw(data, 0, data.Length);
            }
            else
                return false;
        }

        /// <summary>
        /// Sends the host pointer as a 3-byte delta when the last sent position is known and both
        /// offsets fit in a signed byte, otherwise as a 5-byte absolute position. Example: last
        /// (100, 200) and new (150, 210) give offsets 50 and 10, a delta packet; new (400, 210)
        /// gives 300, an absolute packet.
        /// </summary>
        public bool UpdateHostPointer(short x, short y)
        {
            if (client.Active
                && RoomNumber > 0
                && IsRoomHost)
            {
                // Computed as int, so subtracting short.MinValue cannot overflow.
                int offsetX = x - lastPointerX;
                int offsetY = y - lastPointerY;
                if (lastPointerX != short.MinValue
                    && lastPointerY != short.MinValue
                    && Math.Abs(offsetX) <= sbyte.MaxValue
                    && Math.Abs(offsetY) <= sbyte.MaxValue)
                {
                    // Moves under 2 on both axes are dropped, and because the last position is not
                    // updated they add up: 100 to 101 sends nothing, then 102 sends an offset of
                    // 2.
                    if (Math.Abs(offsetX) < 2 && Math.Abs(offsetY) < 2)
                        return true;

                    byte[] data = new byte[3];
                    data[0] = OpCodes.HOST_POINTER_UPDATE;
                    // The offset is at most 127 in magnitude here, so the sbyte cast keeps its
                    // value and the byte cast keeps its bits.
                    data[1] = (byte)(sbyte)offsetX;
                    data[2] = (byte)(sbyte)offsetY;

                    lastPointerX = x;
                    lastPointerY = y;

                    return client.SendToServerRaw(data, 0, data.Length);
                }
                else
                {
                    // Absolute position, used for the first update after becoming host and after a
                    // jump too large for a delta.
                    byte[] data = new byte[5];
                    data[0] = OpCodes.HOST_POINTER_SET;
                    data.WritePrimitive<short>(1, x);
                    data.WritePrimitive<short>(3, y);

                    lastPointerX = x;
                    lastPointerY = y;

                    return client.SendToServerRaw(data, 0, data.Length);
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Closes the stroke with one opcode byte; DrawingStarted is cleared first, so the next
        /// StartDrawing passes its guard.
        /// </summary>
        public bool FinishDrawing()
        {
            if (client.Active
                && RoomNumber > 0
                && IsDrawingUser
                && DrawingStarted)
            {
                byte[] data = new byte[1];
                data[0] = OpCodes.DRAWING_FINISH;

                DrawingStarted = false;

                return client.SendToServerRaw(data, 0, data.Length);
            }
            else
                return false;
        }

        /// <summary>
        /// Sends a one-shot drawing carrying a serialized object, and only while no stroke is open.
        /// Layout: opcode, x, y, pressure, 8-byte pen, then the serializer output; the incoming
        /// CUSTOM_DRAWING case reads a length at offset 14 and a page id in the last two bytes.
        /// </summary>
        public bool CustomDrawing(short x, short y, byte p, DrawingPen pen, object data)
        {
            if (client.Active
                && RoomNumber > 0
                && IsDrawingUser
                && DrawingStarted == false)
            {
                MemoryStream ms = new MemoryStream(1024);
                ms.WriteByte(OpCodes.CUSTOM_DRAWING);
                ms.WritePrimitive<short>(x);
                ms.WritePrimitive<short>(y);
                ms.WriteByte(p);
                ms.WritePrimitive<DrawingPen>(pen);
                WELRANIABinarySerializer.Serialize(data, ms);

                return client.SendToServer(ms.GetBuffer(), 0, (int)ms.Length);
            }
            else
                return false;
        }

        /// <summary>
        /// Clears the page in ActivePageNumber, not one chosen by the caller; OnClearPage is raised
        /// only for an incoming CLEAR_PAGE packet, not here.
        /// </summary>
        public bool ClearPage()
        {
            if (client.Active
                && RoomNumber > 0
                && IsDrawingUser)
            {
                byte[] data = new byte[3];
                data[0] = OpCodes.CLEAR_PAGE;
                data.WritePrimitive<ushort>(1, ActivePageNumber);

                return client.SendToServer(data, 0, data.Length);
            }
            else
                return false;
        }

        /// <summary>
        /// Host-only. The new page's id is not chosen here; it comes in the ADD_PAGE packet that
        /// adds the page locally.
        /// </summary>
        public bool AddPage()
        {
            if (client.Active
                && RoomNumber > 0
                && IsRoomHost)
            {
                byte[] data = new byte[1];
                data[0] = OpCodes.ADD_PAGE;

                return client.SendToServer(data, 0, data.Length);
            }
            else
                return false;
        }

        /// <summary>
        /// Host-only and refused for unknown ids; local removal happens only when a DELETE_PAGE
        /// packet arrives.
        /// </summary>
        public bool DeletePage(ushort pageId)
        {
            if (client.Active
                && RoomNumber > 0
                && IsRoomHost
                && clientPageTable.ContainsKey(pageId))
            {
                byte[] data = new byte[3];
                data[0] = OpCodes.DELETE_PAGE;
                data.WritePrimitive<ushort>(1, pageId);

                return client.SendToServer(data, 0, data.Length);
            }
            else
                return false;
        }

        /// <summary>
        /// Host-only and refused while IsRoomRecording is true; the flag changes only when
        /// START_RECORD comes in.
        /// </summary>
        public bool ClearAndStartRecording()
        {
            if (client.Active
                && RoomNumber > 0
                && IsRoomHost
                && IsRoomRecording == false)
            {
                byte[] data = new byte[1];
                data[0] = OpCodes.START_RECORD;

                return client.SendToServer(data, 0, data.Length);
            }
            else
                return false;
        }

        /// <summary>
        /// Counterpart of ClearAndStartRecording: needs IsRoomRecording true and leaves clearing it
        /// to an incoming END_RECORD.
        /// </summary>
        public bool EndRecording()
        {
            if (client.Active
                && RoomNumber > 0
                && IsRoomHost
                && IsRoomRecording == true)
            {
                byte[] data = new byte[1];
                data[0] = OpCodes.END_RECORD;

                return client.SendToServer(data, 0, data.Length);
            }
            else
                return false;
        }

        /// <summary>
        /// Host-only; ActivePageNumber is updated from an incoming NOTIFY_ACTIVE_PAGE, not here.
        /// </summary>
        public bool NotifyActivePage(ushort pageId)
        {
            if (client.Active
                && RoomNumber > 0
                && IsRoomHost
                && clientPageTable.ContainsKey(pageId))
            {
                byte[] data = new byte[3];
                data[0] = OpCodes.NOTIFY_ACTIVE_PAGE;
                data.WritePrimitive<ushort>(1, pageId);

                return client.SendToServer(data, 0, data.Length);
            }
            else
                return false;
        }

        /// <summary>
        /// Host-only: sends the page id followed by the serialized tag. ClientPage.Tag is updated
        /// only by an incoming EDIT_PAGE_TAG.
        /// </summary>
        public bool EditPageTag(ushort pageId, object tag)
        {
            if (client.Active
                && RoomNumber > 0
                && IsRoomHost
                && clientPageTable.ContainsKey(pageId))
            {
                MemoryStream ms = new MemoryStream(1024);
                ms.WriteByte(OpCodes.EDIT_PAGE_TAG);
                ms.WritePrimitive<ushort>(pageId);
                WELRANIABinarySerializer.Serialize(tag, ms);

                return client.SendToServer(ms.GetBuffer(), 0, (int)ms.Length);
            }
            else
                return false;
        }

        /// <summary>
        /// The filename comes back in a GET_LATEST_RECORD_FILE_NAME packet and is raised through
        /// OnRecordFilename.
        /// </summary>
        public bool RequestLatestRecordFilename()
        {
            if (client.Active
                && RoomNumber > 0)
            {
                byte[] data = new byte[1];
                data[0] = OpCodes.GET_LATEST_RECORD_FILE_NAME;

                return client.SendToServer(data, 0, data.Length);
            }
            else
                return false;
        }

        /// <summary>
        /// A negative length means everything from startIndex to the end of the array: a 10-byte
        /// array with startIndex 2 sends 8 bytes.
        /// </summary>
        private bool SendCustomPayload(byte[] data, int startIndex = 0, int length = -1)
        {
            if (length < 0)
                length = data.Length - startIndex;

            if (client.Active
                && RoomNumber > 0)
            {
                return client.SendToServer(data, startIndex, length);
            }
            else
                return false;
        }

        /// <summary>
        /// Prefixes the serialized object with CUSTOM_PAYLOAD and sends it only when connected and
        /// in a room; the stream is disposed after the send returns.
        /// </summary>
        public bool SendCustomPayload(object welraniaSerializable)
        {
            MemoryStream ms = new MemoryStream(10240);
            ms.WriteByte(OpCodes.CUSTOM_PAYLOAD);
            WELRANIABinarySerializer.Serialize(welraniaSerializable, ms);

            bool ret = SendCustomPayload(ms.GetBuffer(), 0, (int)ms.Length);
            ms.Dispose();

            return ret;
        }

        /// <summary>
        /// Guards a length field read from incoming data: it must be non-negative and fit in the
        /// bytes between position and end. Example: length 10 at position 6 with end 12 leaves 6
        /// bytes, so it throws InvalidDataException; length 6 is returned as is.
        /// </summary>
        private static int CheckLength(int length, long position, long end)
        {
            if (length < 0 || length > end - position)
                throw new InvalidDataException("Invalid data length.");
            return length;
        }

        /// <summary>
        /// Dispatches messages on their first byte; opcodes without a case are ignored. Each case
        /// reads fields at fixed offsets after the opcode, and most update state before raising
        /// their event, so handlers see the new state.
        /// </summary>
        public void HandleDataPacket(Connection conn, byte[] packet)
        {
            switch (packet[0])
            {
                case OpCodes.USER_LOGIN: // Login Result
                    {
                        // Byte 1 equal to 1 means success; any other value is failure.
                        bool success = packet[1] == 1;
                        OnLogin?.Invoke(this, new LoginEventArgs()
                        {
                            LoginSucceed = success,
                        });
                        if (!success)
                        {
                            Console.WriteLine("Login Failed");
                            // Handlers have already seen the failure; Disconnect then resets all
                            // room state.
                            Disconnect();
                        }
                        break;
                    }
                case OpCodes.JOIN_ROOM: // Join room response
                    {
                        // A join reply replaces all page and user state left from an earlier room.
                        clientPageList.Clear();
                        clientPageTable.Clear();
                        clientUserList.Clear();

                        // Layout: opcode, room number as int at 1, recording flag at 5, then a
                        // Deflate-compressed body from offset 6 to the end.
                        RoomNumber = BitConverter.ToInt32(packet, 1);

                        bool isRecording = packet[5] == 1;

                        MemoryStream inputMs = new MemoryStream(packet);
                        inputMs.Seek(6, SeekOrigin.Begin);
                        DeflateStream ds = new DeflateStream(inputMs, CompressionMode.Decompress);
                        MemoryStream ms = new MemoryStream((int)inputMs.Length * 2);
                        byte[] buffer = new byte[1024];
                        // Reads the decompressed body in 1 KB chunks until Read returns 0. The
                        // first Write copies zero bytes when the body is empty, which leaves ms
                        // empty and skips the page loop.
                        int len = ds.Read(buffer, 0, buffer.Length);
                        do
                        {
                            ms.Write(buffer, 0, len);
                            len = ds.Read(buffer, 0, buffer.Length);
                        }
                        while (len > 0);
                        ms.Position = 0;

                        WELRANIAList<PageDataReader> pageDataReaderList = new WELRANIAList<PageDataReader>();

                        BinaryReader br = new BinaryReader(ms);
                        // Each record is a ushort page id, an int length with that many bytes of
                        // page data, then an int length with that many bytes of serialized tag.
                        // CheckLength rejects any length that runs past the body.
                        while (ms.Position < ms.Length)
                        {
                            ushort id = br.ReadUInt16();
                            int len1 = CheckLength(br.ReadInt32(), ms.Position, ms.Length);

                            ClientPage page = new ClientPage(id);
                            clientPageList.Add(page);
                            // Dictionary.Add throws ArgumentException if the body repeats a page
                            // id.
                            clientPageTable.Add(id, page);

                            // Reader covers the page bytes at the current position inside ms's
                            // buffer; a zero length gives a null Reader.
                            pageDataReaderList.Add(new PageDataReader()
                            {
                                PageId = id,
                                Reader = len1 > 0 ? new BinaryReader(new WELRANIAByteArrayStream(ms.GetBuffer(), (int)ms.Position, len1)) : null
                            });
                            // Skips the page bytes so the next ReadInt32 lands on the tag length.
                            ms.Seek(len1, SeekOrigin.Current);
                            int len2 = CheckLength(br.ReadInt32(), ms.Position, ms.Length);
                            object tag = WELRANIABinarySerializer.Deserialize(new WELRANIAByteArrayStream(ms.GetBuffer(), (int)ms.Position, len2));
                            page.Tag = tag;
                            // The tag is read only after the reader entry was added, so it is set
                            // on the last entry here.
                            pageDataReaderList[pageDataReaderList.Count - 1].Tag = tag;
                            ms.Seek(len2, SeekOrigin.Current);
                        }

                        OnJoinRoom?.Invoke(this, new JoinRoomEventArgs()
                        {
                            RoomNumber = RoomNumber,
                            PageDataReaderList = pageDataReaderList.AsReadOnly(),
                        });

                        // Raised after OnJoinRoom, so listeners already have the room's pages when
                        // they hear recording is on.
                        if (isRecording)
                        {
                            IsRoomRecording = true;
                            OnRoomStartRecording?.Invoke(this, EventArgs.Empty);
                        }
                        break;
                    }
                case OpCodes.REQUEST_DRAWING: // Become drawing user
                    {
                        // Any nonzero byte grants drawing; a zero clears IsDrawingUser without
                        // raising any event.
                        IsDrawingUser = packet[1] > 0;
                        if (IsDrawingUser)
                        {
                            OnBecomeDrawingUser?.Invoke(this, EventArgs.Empty);
                        }
                        break;
                    }
                case OpCodes.REVOKE_DRAWING: // Revoke drawing status
                    {
                        IsDrawingUser = false;
                        OnDrawingRevoked?.Invoke(this, EventArgs.Empty);
                        break;
                    }
                case OpCodes.NOTIFY_ACTIVE_PAGE: // Notify active page
                    {
                        ushort pageId = BitConverter.ToUInt16(packet, 1);
                        ActivePageNumber = pageId;
                        OnNotifyActivePage?.Invoke(this, new PageEventArgs() { PageId = pageId });
                        break;
                    }
                case OpCodes.ADD_PAGE: // Add new page
                    {
                        ushort pageId = BitConverter.ToUInt16(packet, 1);
                        var page = new ClientPage(pageId);
                        // Dictionary.Add throws on an id already present, before the event is
                        // raised.
                        clientPageList.Add(page);
                        clientPageTable.Add(pageId, page);
                        OnNewPage?.Invoke(this, new PageEventArgs() { PageId = pageId });
                        break;
                    }
                case OpCodes.CLEAR_PAGE: // Clear page
                    {
                        ushort pageId = BitConverter.ToUInt16(packet, 1);
                        OnClearPage?.Invoke(this, new PageEventArgs() { PageId = pageId });
                        break;
                    }
                case OpCodes.DELETE_PAGE: // Delete page
                    {
                        ushort pageId = BitConverter.ToUInt16(packet, 1);
                        // The indexer throws KeyNotFoundException for an id not in the table,
                        // before anything is removed.
                        clientPageList.Remove(clientPageTable[pageId]);
                        clientPageTable.Remove(pageId);
                        OnDeletePage?.Invoke(this, new PageEventArgs() { PageId = pageId });
                        break;
                    }
                case OpCodes.NOTIFY_ROOM_HOST: // Notify room host
                    {
                        // Forgetting the last pointer position makes the next UpdateHostPointer
                        // send an absolute position.
                        IsRoomHost = packet[1] == 1;
                        lastPointerX = short.MinValue;
                        lastPointerY = short.MinValue;
                        OnNotifyRoomHost?.Invoke(this, EventArgs.Empty);
                        break;
                    }
                case OpCodes.START_RECORD: // Room start recording
                    {
                        IsRoomRecording = true;
                        OnRoomStartRecording?.Invoke(this, EventArgs.Empty);
                        break;
                    }
                case OpCodes.END_RECORD: // Room end recording
                    {
                        IsRoomRecording = false;
                        OnRoomEndRecording?.Invoke(this, EventArgs.Empty);
                        break;
                    }
                case OpCodes.GET_LATEST_RECORD_FILE_NAME: // Notify record filename
                    {
                        // The string is in BinaryReader's length-prefixed form, starting right
                        // after the opcode.
                        var br = new BinaryReader(new WELRANIAByteArrayStream(packet, 1, packet.Length - 1));
                        OnRecordFilename?.Invoke(this, new StringEventArgs()
                        {
                            String = br.ReadString()
                        });
                        break;
                    }
                case OpCodes.ROOM_USER_LIST: // Update room user list
                    {
                        var br = new BinaryReader(new WELRANIAByteArrayStream(packet, 1, packet.Length - 1));

                        clientUserList.Clear();

                        // After the opcode: int count, then count pairs of uint id and
                        // length-prefixed name. The list was cleared first, so it ends up exactly
                        // as sent.
                        int count = br.ReadInt32();
                        for (int i = 0; i < count; i++)
                        {
                            this.clientUserList.Add(new ClientUser(br.ReadUInt32(), br.ReadString()));
                        }

                        OnRoomUserList?.Invoke(this, EventArgs.Empty);
                        break;
                    }
                case OpCodes.ROOM_USER_LEFT: // User left room
                case OpCodes.ROOM_USER_JOIN: // User join room
                    {
                        var br = new BinaryReader(new WELRANIAByteArrayStream(packet, 1, packet.Length - 1));
                        uint id = br.ReadUInt32();
                        string username = br.ReadString();

                        // Joins and leaves share one layout; the opcode decides whether to add or
                        // remove.
                        if (packet[0] == OpCodes.ROOM_USER_JOIN)
                        {
                            // Added without a duplicate check, so a repeated join gives two
                            // entries with the same id.
                            clientUserList.Add(new ClientUser(id, username));
                            OnUserJoinRoom?.Invoke(this, new StringEventArgs()
                            {
                                String = username,
                            });
                        }
                        else
                        {
                            // Removes the first entry with that id; a leave for an unknown id
                            // changes nothing and raises no event.
                            var index = clientUserList.FindIndexCustom(u => u.Id == id);

                            if (index >= 0)
                            {
                                clientUserList.RemoveAt(index);
                                OnUserLeftRoom?.Invoke(this, new StringEventArgs()
                                {
                                    String = username,
                                });
                            }
                        }

                        break;
                    }
                case OpCodes.CUSTOM_PAYLOAD: // Custom payload by host
                    {
                        OnCustomPayload?.Invoke(this, new CustomPayloadEventArgs()
                        {
                            CustomData = WELRANIABinarySerializer.Deserialize(new WELRANIAByteArrayStream(packet, 1, packet.Length - 1)),
                        });
                        break;
                    }
                case OpCodes.EDIT_PAGE_TAG: // Update page tag by host
                    {
                        // Page id at 1 and serialized tag from 3 to the end; the tag is
                        // deserialized even for an unknown page and then dropped.
                        ushort pageId = BitConverter.ToUInt16(packet, 1);
                        object tag = WELRANIABinarySerializer.Deserialize(new WELRANIAByteArrayStream(packet, 3, packet.Length - 3));
                        var page = GetClientPageById(pageId);
                        if (page != null)
                        {
                            page.Tag = tag;
                            OnEditPageTag?.Invoke(this, new PageEventArgs()
                            {
                                PageId = page.Id,
                            });
                        }
                        break;
                    }
                case OpCodes.CUSTOM_DRAWING: // Custom drawing
                    {
                        short x = BitConverter.ToInt16(packet, 1);
                        short y = BitConverter.ToInt16(packet, 3);
                        byte p = packet[5];
                        DrawingPen pen = packet.ReadPrimitive<DrawingPen>(6);

                        // The payload length at 14 may reach no further than the two trailing page
                        // id bytes: a 30-byte packet leaves 28 - 18 = 10 bytes for the payload.
                        int len = CheckLength(packet.ReadPrimitive<int>(14), 18, packet.Length - 2);
                        object data = WELRANIABinarySerializer.Deserialize(new WELRANIAByteArrayStream(packet, 18, len));
                        ushort pageId = BitConverter.ToUInt16(packet, packet.Length - 2);

                        OnCustomDrawing?.Invoke(this, new CustomDrawingEventArgs()
                        {
                            X = x,
                            Y = y,
                            Pressure = p,
                            Pen = pen,
                            PageId = pageId,
                            Data = data,
                        });
                        break;
                    }
                case OpCodes.USER_RELOGIN: // User relogin
                    {
                        OnUserRelogin?.Invoke(this, EventArgs.Empty);

                        // Handlers run before the client state is cleared.
                        Disconnect();
                        break;
                    }
            }
        }

        /// <summary>
        /// Decodes the raw stroke and pointer packets registered in the constructor at fixed
        /// offsets; the page id, when present, follows the opcode's own fields. Opcodes without a
        /// case, and the three below that are ignored, do nothing.
        /// </summary>
        public void HandleRawPacket(Connection conn, byte[] packet)
        {
            switch (packet[0])
            {
                case OpCodes.SET_PEN: // Set pen
                    {
                        // The pen fills bytes 1 to 8, so the page id starts at 9.
                        DrawingPen pen = packet.ReadPrimitive<DrawingPen>(1);
                        ushort pageId = BitConverter.ToUInt16(packet, 9);
                        OtherSetPen?.Invoke(this, new PenEventArgs()
                        {
                            PageId = pageId,
                            Pen = pen,
                        });
                        break;
                    }
                case OpCodes.DRAWING_START: // Start
                    {
                        short x = BitConverter.ToInt16(packet, 1);
                        short y = BitConverter.ToInt16(packet, 3);
                        byte p = packet[5];
                        // Unlike the outgoing DRAWING_START, the incoming one carries no pen; the
                        // page id sits where the pen would start.
                        ushort pageId = BitConverter.ToUInt16(packet, 6);
                        OtherStartDrawing?.Invoke(this, new StartDrawingEventArgs()
                        {
                            X = x,
                            Y = y,
                            Pressure = p,
                            PageId = pageId,
                        });
                        break;
                    }
                case OpCodes.DRAWING_DATA: // Update
                    {
                        // Offsets at 1 and 2, page id at 3.
                        ushort pageId = BitConverter.ToUInt16(packet, 3);
                        OtherUpdateDrawing?.Invoke(this, new UpdateDrawingEventArgs()
                        {
                            OffsetX = (sbyte)packet[1],
                            OffsetY = (sbyte)packet[2],
                            PageId = pageId,
                        });
                        break;
                    }
                case OpCodes.DRAWING_DATA_WITH_PRESSURE: // Update
                    {
                        // Pressure at 3 moves the page id to 4.
                        ushort pageId = BitConverter.ToUInt16(packet, 4);
                        OtherUpdateDrawing?.Invoke(this, new UpdateDrawingEventArgs()
                        {
                            OffsetX = (sbyte)packet[1],
                            OffsetY = (sbyte)packet[2],
                            Pressure = packet[3],
                            PageId = pageId,
                        });
                        break;
                    }
                case OpCodes.DRAWING_FINISH: // Finish
                    {
                        ushort pageId = BitConverter.ToUInt16(packet, 1);
                        OtherFinishDrawing?.Invoke(this, new PageEventArgs()
                        {
                            PageId = pageId,
                        });
                        break;
                    }
                case OpCodes.DRAWING_RESTART: // Restart
                    {
                        short x = BitConverter.ToInt16(packet, 1);
                        short y = BitConverter.ToInt16(packet, 3);
                        byte p = packet[5];
                        ushort pageId = BitConverter.ToUInt16(packet, 6);
                        OtherRestartDrawing?.Invoke(this, new StartDrawingEventArgs()
                        {
                            X = x,
                            Y = y,
                            Pressure = p,
                            PageId = pageId,
                        });
                        break;
                    }
                case OpCodes.HOST_POINTER_SET: // Set pointer position
                    {
                        short x = BitConverter.ToInt16(packet, 1);
                        short y = BitConverter.ToInt16(packet, 3);
                        OnPointerSet?.Invoke(this, new PositionEventArgs()
                        {
                            X = x,
                            Y = y,
                        });
                        break;
                    }
                case OpCodes.HOST_POINTER_UPDATE: // Update pointer position
                    {
                        OnPointerUpdate?.Invoke(this, new OffsetEventArgs()
                        {
                            OffsetX = (sbyte)packet[1],
                            OffsetY = (sbyte)packet[2],
                        });
                        break;
                    }
                case OpCodes.CUSTOM_PAYLOAD: // Custom payload by user
                    {
                        // Impossible to get such package. Just ignore it.
                        break;
                    }
                case OpCodes.DRAWING_DATA_EX:
                    {
                        // Impossible to get such package. Just ignore it.
                        break;
                    }
                case OpCodes.JOIN_ROOM:
                    {
                        // Impossible to get such package. Just ignore it.
                        break;
                    }
            }
        }

        #region Replay service

        /// <summary>
        /// Result of DecodeReplayData: control commands on their own timeline, one command list per
        /// page, and a total length taken from the last control command's timestamp.
        /// </summary>
        public class ReplayDataContainer
        {
            /// <summary>
            /// Commands of one page, decoded on their own, so update timing is spread between that
            /// page's own timed commands.
            /// </summary>
            public class PageReplayDataContainer
            {
                internal ushort PageId { get; set; }

                internal List<DecodedReplayCommand> PageCommandList { get; set; }
            }

            public List<DecodedReplayCommand> ControlCommandList { get; set; }

            public List<PageReplayDataContainer> PageList { get; set; }

            public uint TotalReplayTime { get; set; }
        }

        /// <summary>
        /// Parses a recording: byte 0xFF, a version byte, then for version 2 an int control length,
        /// the control bytes, and page records of ushort id, int length and that many bytes up to
        /// the end. The page records are located first; then the control block and each page block
        /// are decoded separately.
        /// </summary>
        public ReplayDataContainer DecodeReplayData(byte[] replayData)
        {
            var ms = new WELRANIAByteArrayStream(replayData);
            var br = new BinaryReader(ms);

            byte magic = br.ReadByte();
            RecordDataVersion version = (RecordDataVersion)br.ReadByte();
            if (magic != 0xFF)
            {
                throw new Exception("Invalid file.");
            }
            switch (version)
            {
                case RecordDataVersion.VERSION_2:
                    {
                        int controlDataLen = CheckLength(br.ReadInt32(), ms.Position, ms.Length);

                        // Skip control data
                        ms.Seek(controlDataLen, SeekOrigin.Current);

                        var pageDataReaderList = new List<PageDataReader>();

                        while (ms.Position < ms.Length)
                        {
                            ushort id = br.ReadUInt16();
                            int len1 = CheckLength(br.ReadInt32(), ms.Position, ms.Length);

                            // Each Reader covers only its page's bytes in replayData; empty pages
                            // get null and later an empty command list.
                            pageDataReaderList.Add(new PageDataReader()
                            {
                                PageId = id,
                                Reader = len1 > 0 ? new BinaryReader(new WELRANIAByteArrayStream(replayData, (int)ms.Position, len1)) : null
                            });
                            ms.Seek(len1, SeekOrigin.Current);
                        }

                        var ret = new ReplayDataContainer();
                        ret.PageList = new List<ReplayDataContainer.PageReplayDataContainer>();

                        // Offset 6 is 1 magic byte + 1 version byte + 4 length bytes, the start of
                        // the control block skipped above.
                        ms = new WELRANIAByteArrayStream(replayData, 6, controlDataLen);
                        br = new BinaryReader(ms);
                        ret.ControlCommandList = DecodeReplayData(br, true, version);

                        // Control commands stay in the order they were read, so the last one's
                        // timestamp is the replay length; no control commands gives 0.
                        ret.TotalReplayTime = ret.ControlCommandList.Count > 0 ? ret.ControlCommandList[ret.ControlCommandList.Count - 1].TimeStamp : 0;

                        foreach (var pageDataReader in pageDataReaderList)
                        {
                            ret.PageList.Add(new ReplayDataContainer.PageReplayDataContainer()
                            {
                                PageId = pageDataReader.PageId,
                                PageCommandList = pageDataReader.Reader != null ? DecodeReplayData(pageDataReader.Reader, false, version) : new List<DecodedReplayCommand>(),
                            });
                        }

                        return ret;
                    }
                default:
                    {
                        throw new Exception("Unsupported record version.");
                    }
            }
        }

        /// <summary>
        /// Reads commands until END_RECORD or the end of the stream. Commands with their own
        /// timestamp act as anchors, while update commands carry none and wait in pendingUpdateList
        /// until the next anchor, when handleUpdateList spreads them over the gap. Page data
        /// anchors on start, finish, restart and custom drawing; control data anchors on
        /// END_RECORD, pointer set and absolute-time pointer updates.
        /// </summary>
        private List<DecodedReplayCommand> DecodeReplayData(BinaryReader br, bool isControlData, RecordDataVersion version)
        {
            var ret = new List<DecodedReplayCommand>();

            bool stop = false;

            // Timestamp of the previous anchor, or 0 before the first; the start of the gap that
            // pending updates are spread over.
            uint drawStartTime = 0;

            var pendingUpdateList = new List<DecodedReplayCommand>();

            // Gives pending updates timestamps between drawStartTime and the anchor just added.
            // Updates with a delay from the _EX opcodes are placed at their running sum, and
            // zero-delay updates share what is left evenly. Example: start 1000, anchor 2000 and
            // four zero-delay updates give an average of 250, so 1250, 1500, 1750 and 2000; delays
            // of 40 and 60 alone give 1040 and 1100.
            Action handleUpdateList = new Action(() =>
            {
                // The anchor has already been added, so the last entry of ret holds its timestamp.
                uint endTime = ret[ret.Count - 1].TimeStamp;
                if (pendingUpdateList.Count > 0)
                {
                    Debug.WriteLine($"{drawStartTime}, {endTime}");
                    uint totalDelay = 0;
                    uint countZero = 0;
                    for (int i = 0; i < pendingUpdateList.Count; i++)
                    {
                        if (pendingUpdateList[i].UInt16Data1 > 0)
                        {
                            totalDelay += pendingUpdateList[i].UInt16Data1;
                        }
                        else
                        {
                            countZero++;
                        }
                    }
                    // Time left for the zero-delay updates once the explicit delays are taken out
                    // of the gap.
                    uint remainTime = ret[ret.Count - 1].TimeStamp - drawStartTime - totalDelay;
                    double avg = 1.0 * remainTime / countZero;
                    totalDelay = 0;
                    countZero = 0;
                    for (int i = 0; i < pendingUpdateList.Count; i++)
                    {
                        ushort delay = pendingUpdateList[i].UInt16Data1;
                        if (delay == 0)
                        {
                            countZero++;
                            // countZero now counts the zero-delay updates seen so far, so the k-th
                            // one lands k shares after the start plus the explicit delays placed
                            // before it.
                            pendingUpdateList[i].TimeStamp = drawStartTime + totalDelay + (uint)(avg * countZero);
                        }
                        else
                        {
                            pendingUpdateList[i].TimeStamp = drawStartTime + totalDelay + delay;
                            totalDelay += delay;
                        }
                    }
                }
                // Runs even with no pending updates, so every anchor becomes the start of the next
                // gap.
                drawStartTime = endTime;
                pendingUpdateList.Clear();
            });

            while (!stop && br.BaseStream.Position < br.BaseStream.Length)
            {
                byte cmd = br.ReadByte();
                switch (cmd)
                {
                    case OpCodes.ADD_PAGE: // Add new page
                    case OpCodes.DELETE_PAGE: // Delete page
                        {
                            // Page id in UInt16Data1, followed by the command's own timestamp.
                            ret.Add(new DecodedReplayCommand()
                            {
                                OpCode = cmd,
                                UInt16Data1 = br.ReadUInt16(),
                                TimeStamp = br.ReadUInt32(),
                            });
                            break;
                        }
                    case OpCodes.SET_PEN: // Set pen
                        {
                            // Pen bytes: four bytes, a ushort, a shape byte and one more byte, 8
                            // in all. A pen has no timestamp and copies the previous command's, so
                            // a pen as the first command makes ret[-1] throw
                            // ArgumentOutOfRangeException.
                            ret.Add(new DecodedReplayCommand()
                            {
                                OpCode = cmd,
                                PenData = new DrawingPen(br.ReadByte(), br.ReadByte(), br.ReadByte(), br.ReadByte(), br.ReadUInt16(), (DrawingPen.Shape)br.ReadByte(), br.ReadByte()),
                                TimeStamp = ret[ret.Count - 1].TimeStamp,
                            });
                            break;
                        }
                    case OpCodes.DRAWING_START: // Start
                    case OpCodes.DRAWING_FINISH: // Finish
                    case OpCodes.DRAWING_RESTART: // Restart
                        {
                            // Finish has no coordinates or pressure, so those reads are skipped
                            // and the slots hold 0; all three end with a timestamp.
                            ret.Add(new DecodedReplayCommand()
                            {
                                OpCode = cmd,
                                Int16Data1 = cmd != OpCodes.DRAWING_FINISH ? br.ReadInt16() : (short)0,
                                Int16Data2 = cmd != OpCodes.DRAWING_FINISH ? br.ReadInt16() : (short)0,
                                ByteData1 = cmd != OpCodes.DRAWING_FINISH ? br.ReadByte() : (byte)0,
                                TimeStamp = br.ReadUInt32(),
                            });
                            // In page data these close the current gap of updates.
                            if (!isControlData)
                            {
                                handleUpdateList();
                            }
                            break;
                        }
                    case OpCodes.DRAWING_DATA_EX: // Pointer delta
                    case OpCodes.DRAWING_DATA: // Update
                        {
                            // Offsets go in the two SByte slots. The _EX form adds a delay byte in
                            // units of 20, so 5 becomes 100 in UInt16Data1; the plain form leaves
                            // the delay at 0, to be spread evenly.
                            ret.Add(new DecodedReplayCommand()
                            {
                                OpCode = cmd,
                                SByteData1 = br.ReadSByte(),
                                SByteData2 = br.ReadSByte(),
                                UInt16Data1 = cmd == OpCodes.DRAWING_DATA_EX ? (ushort)(br.ReadByte() * 20) : (ushort)0,
                            });
                            if (!isControlData)
                            {
                                pendingUpdateList.Add(ret[ret.Count - 1]);
                            }
                            break;
                        }
                    case OpCodes.DRAWING_DATA_EX_WITH_PRESSURE: // Update with pressure
                    case OpCodes.DRAWING_DATA_WITH_PRESSURE: // Update with pressure
                        {
                            // Pressure goes in ByteData1 and is read before the optional delay
                            // byte.
                            ret.Add(new DecodedReplayCommand()
                            {
                                OpCode = cmd,
                                SByteData1 = br.ReadSByte(),
                                SByteData2 = br.ReadSByte(),
                                ByteData1 = br.ReadByte(),
                                UInt16Data1 = cmd == OpCodes.DRAWING_DATA_EX_WITH_PRESSURE ? (ushort)(br.ReadByte() * 20) : (ushort)0,
                            });
                            if (!isControlData)
                            {
                                pendingUpdateList.Add(ret[ret.Count - 1]);
                            }
                            break;
                        }
                    case OpCodes.CUSTOM_DRAWING: // Custom drawing
                        {
                            // The DRAWING_START fields plus a pen, then an int length, that many
                            // serialized bytes, and the timestamp.
                            var command = new DecodedReplayCommand()
                            {
                                OpCode = cmd,
                                Int16Data1 = br.ReadInt16(),
                                Int16Data2 = br.ReadInt16(),
                                ByteData1 = br.ReadByte(),
                                PenData = new DrawingPen(br.ReadByte(), br.ReadByte(), br.ReadByte(), br.ReadByte(), br.ReadUInt16(), (DrawingPen.Shape)br.ReadByte(), br.ReadByte()),
                            };
                            int dataLength = CheckLength(br.ReadInt32(), br.BaseStream.Position, br.BaseStream.Length);
                            byte[] customData = br.ReadBytes(dataLength);
                            command.CustomData = WELRANIABinarySerializer.Deserialize(customData);
                            command.TimeStamp = br.ReadUInt32();
                            ret.Add(command);
                            if (!isControlData)
                            {
                                handleUpdateList();
                            }
                            break;
                        }
                    case OpCodes.CLEAR_PAGE: // Clear page
                        {
                            ret.Add(new DecodedReplayCommand()
                            {
                                OpCode = cmd,
                                TimeStamp = br.ReadUInt32(),
                            });
                            break;
                        }
                    // In control data END_RECORD carries a timestamp and closes the last gap of
                    // pointer updates; in page data it has none and gets 0. Decoding stops here
                    // either way, even if bytes remain.
                    case OpCodes.END_RECORD: // End stream
                        {
                            ret.Add(new DecodedReplayCommand()
                            {
                                OpCode = cmd,
                                TimeStamp = isControlData ? br.ReadUInt32() : 0,
                            });
                            if (isControlData)
                            {
                                handleUpdateList();
                            }
                            stop = true;
                            break;
                        }
                    // In control data this absolute pointer position closes the gap of pointer
                    // deltas.
                    case OpCodes.HOST_POINTER_SET: // Pointer set
                        {
                            ret.Add(new DecodedReplayCommand()
                            {
                                OpCode = cmd,
                                Int16Data1 = br.ReadInt16(),
                                Int16Data2 = br.ReadInt16(),
                                TimeStamp = br.ReadUInt32(),
                            });
                            if (isControlData)
                            {
                                handleUpdateList();
                            }
                            break;
                        }
                    case OpCodes.HOST_POINTER_UPDATE_EX:
                    case OpCodes.HOST_POINTER_UPDATE:
                        {
                            // Pointer deltas wait for a timestamp only in control data; in page
                            // data they are kept with a timestamp of 0.
                            ret.Add(new DecodedReplayCommand()
                            {
                                OpCode = cmd,
                                SByteData1 = br.ReadSByte(),
                                SByteData2 = br.ReadSByte(),
                                UInt16Data1 = cmd == OpCodes.HOST_POINTER_UPDATE_EX ? (ushort)(br.ReadByte() * 20) : (ushort)0,
                            });
                            if (isControlData)
                            {
                                pendingUpdateList.Add(ret[ret.Count - 1]);
                            }
                            break;
                        }
                    case OpCodes.HOST_POINTER_UPDATE_ABSOLUTE_TIME: // Pointer delta with delay
                        {
                            // A pointer delta with its own timestamp, so in control data it closes
                            // the gap like an anchor.
                            ret.Add(new DecodedReplayCommand()
                            {
                                OpCode = cmd,
                                SByteData1 = br.ReadSByte(),
                                SByteData2 = br.ReadSByte(),
                                TimeStamp = br.ReadUInt32(),
                            });
                            if (isControlData)
                            {
                                handleUpdateList();
                            }
                            break;
                        }
                    case OpCodes.NOTIFY_ACTIVE_PAGE: // Notify active page
                        {
                            ret.Add(new DecodedReplayCommand()
                            {
                                OpCode = cmd,
                                UInt16Data1 = br.ReadUInt16(),
                                TimeStamp = br.ReadUInt32(),
                            });
                            break;
                        }
                    // Int length, payload bytes, then the timestamp; an empty payload leaves
                    // CustomData null.
                    case OpCodes.CUSTOM_PAYLOAD: // Payload
                        {
                            var command = new DecodedReplayCommand();
                            command.OpCode = cmd;
                            byte[] customData = new byte[CheckLength(br.ReadInt32(), br.BaseStream.Position, br.BaseStream.Length)];
                            br.BaseStream.Read(customData, 0, customData.Length);
                            command.TimeStamp = br.ReadUInt32();
                            if (customData.Length > 0)
                            {
                                command.CustomData = WELRANIABinarySerializer.Deserialize(customData);
                            }
                            ret.Add(command);
                            break;
                        }
                    // An unknown opcode aborts decoding, since the size of its fields is not
                    // known.
                    default:
                        {
                            throw new Exception("Invalid record data.");
                        }
                }
            }

            // Updates left without a closing anchor never received a timestamp, so the data is
            // rejected.
            if (pendingUpdateList.Count > 0)
            {
                throw new Exception("wtf?");
            }

            return ret;
        }

        /// <summary>
        /// One decoded command; the opcode decides which generic slots hold data: offsets in
        /// SByteData1 and SByteData2, coordinates in Int16Data1 and Int16Data2, pressure in
        /// ByteData1, and a page id or delay in UInt16Data1.
        /// </summary>
        public class DecodedReplayCommand
        {
            /// <summary>
            /// Read from the data, copied from the previous command for SET_PEN, or filled in by
            /// handleUpdateList for update commands.
            /// </summary>
            internal uint TimeStamp { get; set; } = 0;

            internal byte OpCode { get; set; }

            // Int types:

            internal int Int32Data1 { get; set; }

            internal uint UInt32Data1 { get; set; }

            internal ushort UInt16Data1 { get; set; }

            internal short Int16Data1 { get; set; }

            internal short Int16Data2 { get; set; }

            internal sbyte SByteData1 { get; set; }

            internal sbyte SByteData2 { get; set; }

            internal byte ByteData1 { get; set; }

            // Reference types:

            internal DrawingPen PenData { get; set; }

            internal object CustomData { get; set; }
        }

        #endregion
    }
}

/*
 * Runs a multi-user drawing-board server on top of WELRANIATcpServer. It turns client packets into
 * actions on rooms, pages and users, and saves room recordings as compressed files. A connection
 * is tracked from the connect event, which attaches a ServerUser. Its first data packet must be a
 * login. After that, two paths apply: data packets go through HandleDataPacket's opcode switch,
 * and fixed-size raw drawing packets go through HandleRawPacket. Almost every room action runs
 * while holding that room's RoomLock. roomTable and denyIpList are shared across connections, and
 * each is guarded by locking the collection itself.
 */
namespace BlossomDrawingBoard
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using System.IO;
   using System.IO.Compression;
   using System.Net;
   using System.Net.Sockets;
   using WELRANIA.Utils;
   using WELRANIA.Utils.Extensions;
   using WELRANIA.Utils.Serialization;
   using WELRANIA.TcpSocket;

   public partial class DrawingServer : IDataPacketHandler
   {
      #region Public API

      /// <summary>
      /// Root folder for recordings, laid out as DataPath/roomNumber/ticks.record. When it is null
      /// or empty, the START_RECORD opcode is ignored.
      /// </summary>
      public string DataPath { get; private set; }

      /// <summary>
      /// The bool that Listen returns is passed straight back, so the caller learns whether binding
      /// to ip and port worked.
      /// </summary>
      public bool Start(IPAddress ip, int port)
      {
         return this.server.Listen(ip, port);
      }

      #endregion

      /// <summary>
      /// Connect and disconnect handlers must be hooked up before Start, because they attach and
      /// detach the ServerUser that both packet handlers cast conn.UserData to.
      /// </summary>
      public DrawingServer(string dataPath = null)
      {
         this.DataPath = dataPath;
         this.server = new WELRANIATcpServer(this);

         this.server.ClientConnect += this.Server_ClientConnect;
         this.server.ClientDisconnect += this.Server_ClientDisconnect;

         // Each raw packet size counts the opcode byte. For DRAWING_START the count is 14: opcode
         // (1) + x int16 (2) + y int16 (2) + one byte + an 8-byte DrawingPen. HandleRawPacket
         // reads exactly these offsets.
         this.server.RegisterRawPacketHandler(new RawPacketHandler { PacketHeader = OpCodes.DRAWING_START, PacketSize = 14, Server = this });
         // DRAWING_DATA is 3 bytes: opcode plus two signed byte deltas. With pressure, one more
         // byte makes 4. FINISH is the opcode alone. RESTART is 6 bytes: opcode, two int16 and a
         // byte. HOST_POINTER_SET carries two int16 (5 bytes), and UPDATE carries two signed
         // deltas (3 bytes).
         this.server.RegisterRawPacketHandler(new RawPacketHandler { PacketHeader = OpCodes.DRAWING_DATA, PacketSize = 3, Server = this });
         this.server.RegisterRawPacketHandler(new RawPacketHandler { PacketHeader = OpCodes.DRAWING_DATA_WITH_PRESSURE, PacketSize = 4, Server = this });
         this.server.RegisterRawPacketHandler(new RawPacketHandler { PacketHeader = OpCodes.DRAWING_FINISH, PacketSize = 1, Server = this });
         this.server.RegisterRawPacketHandler(new RawPacketHandler { PacketHeader = OpCodes.DRAWING_RESTART, PacketSize = 6, Server = this });
         this.server.RegisterRawPacketHandler(new RawPacketHandler { PacketHeader = OpCodes.HOST_POINTER_SET, PacketSize = 5, Server = this });
         this.server.RegisterRawPacketHandler(new RawPacketHandler { PacketHeader = OpCodes.HOST_POINTER_UPDATE, PacketSize = 3, Server = this });
      }

      /// <summary>
      /// Handles variable-length packets. The first byte is always the opcode and the rest is that
      /// opcode's payload. Until LoginSession is set, only a login packet is accepted.
      /// </summary>
      public void HandleDataPacket(Connection conn, byte[] packet)
      {


         ServerUser u = (ServerUser)conn.UserData;

         // Before login, any opcode other than USER_LOGIN disconnects the client. The login reply
         // is the 2-byte packet [USER_LOGIN, 1 or 0].
         if (u.LoginSession == null)
         {
            if (packet[0] == OpCodes.USER_LOGIN)
            {
               // The stream starts after the opcode byte. The two strings are read in
               // BinaryReader's length-prefixed format, so the client must write them in the same
               // format and order: user name, then key.
               WELRANIAByteArrayStream s = new WELRANIAByteArrayStream(packet, 1, packet.Length - 1, packet.Length - 1, false);
               BinaryReader r = new BinaryReader(s);
               string userName = r.ReadString();
               string tempKey = r.ReadString();

               bool loginStatus = this.UserLogin(u, userName, tempKey);

               byte[] loginResult = new byte[2];
               loginResult[0] = OpCodes.USER_LOGIN;
               loginResult[1] = (byte)(loginStatus ? 1 : 0);
               this.server.SendToClient(conn, loginResult);

               // The reply goes out before the disconnect so the client can see the refusal.
               if (!loginStatus)
               {
                  Console.WriteLine("[{1}]Failed to login, id = {0}.", u, DateTime.Now);
                  this.server.DisconnectClient(conn);
               }
            }
            else
            {
               Console.WriteLine("[{2}]Invalid login packet : id = {3}, {0}, length = {1}", packet[0].ToString("X"), packet.Length, DateTime.Now, u);
               this.server.DisconnectClient(conn);
            }

            // The address leaves denyIpList on this first packet whatever its outcome. From then
            // on, another connection from the same IP is no longer dropped in
            // Server_ClientConnect.
            var ep = conn.Data.Socket.RemoteEndPoint as IPEndPoint;
            if (ep != null)
            {
               lock (this.denyIpList)
               {
                  this.denyIpList.Remove(ep.Address.ToString());
               }
            }

            return;
         }

         switch (packet[0])
         {
            // 开始加入房间(classroom)
            case OpCodes.JOIN_ROOM:
               {
                  // The room number is a 4-byte int at offset 1. An unknown number creates a new
                  // room rather than failing.
                  int roomNo = BitConverter.ToInt32(packet, 1);
                  ServerRoom r = this.GetOrCreateRoom(roomNo);
                  // The user leaves the old room under that room's own lock, before the new room's
                  // lock is taken. So no two room locks are ever held at once here.
                  if (u.CurrentRoom != null)
                  {
                     lock (u.CurrentRoom.RoomLock)
                     {
                        u.CurrentRoom.RemoveUser(u);
                     }
                  }

                  lock (r.RoomLock)
                  {
                     byte[] compressedRoomData = r.GetCompressedRoomData();
                     // The reply has a 6-byte header: opcode, 4-byte room number, then a recording
                     // flag. The compressed snapshot follows. For example, a 100-byte snapshot
                     // gives a 106-byte packet.
                     byte[] pm = new byte[6 + compressedRoomData.Length];
                     pm[0] = OpCodes.JOIN_ROOM;
                     pm.WritePrimitive(1, r.RoomNumber);
                     pm[5] = r.IsRecording ? (byte)1 : (byte)0;
                     Array.Copy(compressedRoomData, 0, pm, 6, compressedRoomData.Length);
                     this.server.SendToClient(conn, pm);
                     // The snapshot is sent and the user is added inside the same RoomLock. No
                     // room change can slip in between what the client receives and the point
                     // where it joins.
                     r.AddUser(u);
                  }
               }
               break;

            // 幻灯请求锁定当前页（每页一个画笔）
            case OpCodes.REQUEST_DRAWING:
               {
                  ServerRoom r = u.CurrentRoom;
                  if (r == null) break;
                  lock (r.RoomLock)
                  {
                     // Any page this user already holds is released first. A new page is requested
                     // only if CurrnetDrawingPage is null after that. The page id is a ushort at
                     // offset 1, and there is no reply when the id matches no page.
                     if (u.CurrnetDrawingPage != null)
                     {
                        u.CurrnetDrawingPage.RevokeDrawing(u);
                     }
                     if(u.CurrnetDrawingPage == null)
                     {
                        ushort pid = BitConverter.ToUInt16(packet, 1);
                        var p = r.GetPageById(pid);
                        if (p != null)
                        {
                           bool ret = p.RequestDrawing(u);
                           byte[] rs = new byte[2];
                           rs[0] = OpCodes.REQUEST_DRAWING;
                           rs[1] = (byte)(ret ? 1 : 0);
                           this.server.SendToClient(conn, rs);
                        }
                     }
                  }
               }
               break;

            // 取消当前页锁定
            case OpCodes.REVOKE_DRAWING:
               {
                  ServerRoom r = u.CurrentRoom;
                  if (r == null) break;
                  lock (r.RoomLock)
                  {
                     if (u.CurrnetDrawingPage != null)
                     {
                        u.CurrnetDrawingPage.RevokeDrawing(u);
                     }
                  }
               }
               break;

            // 创建新幻灯片
            case OpCodes.ADD_PAGE:
               {
                  ServerRoom r = u.CurrentRoom;
                  if (r == null) break;
                  lock (r.RoomLock)
                  {
                     // Only the room host can add pages. Requests from other users are dropped
                     // with no reply.
                     if (u.IsRoomHost)
                     {
                        r.AddNewPage();
                     }
                  }
               }
               break;

            // 清空幻灯画板
            case OpCodes.CLEAR_PAGE:
               {
                  ServerRoom r = u.CurrentRoom;
                  if (r == null) break;
                  lock (r.RoomLock)
                  {
                     if (u.CurrnetDrawingPage != null)
                     {
                        u.CurrnetDrawingPage.Clear();
                     }
                  }
               }
               break;

            // 删除幻灯
            case OpCodes.DELETE_PAGE:
               {
                  ServerRoom r = u.CurrentRoom;
                  if (r == null) break;
                  lock (r.RoomLock)
                  {
                     if (u.IsRoomHost)
                     {
                        ushort pid = BitConverter.ToUInt16(packet, 1);
                        r.DeletePage(pid);
                     }
                  }
               }
               break;

            // 开始录制
            case OpCodes.START_RECORD:
               // This check sits outside the braces, so it runs before the room lookup. Without a
               // DataPath, the opcode does nothing.
               if (string.IsNullOrEmpty(this.DataPath)) break;
               {
                  ServerRoom r = u.CurrentRoom;
                  if (r == null) break;
                  lock (r.RoomLock)
                  {
                     if (u.IsRoomHost)
                     {
                        r.ClearAndStartRecord();
                     }
                  }
               }
               break;

            // 停止录制并保存
            case OpCodes.END_RECORD:
               {
                  ServerRoom r = u.CurrentRoom;
                  if (r == null) break;
                  // No RoomLock is taken here because EndRoomRecordAndSaveToFile locks the room
                  // itself through LockRoomAndDo. The file is then written after that lock is
                  // released.
                  if (u.IsRoomHost)
                  {
                     this.EndRoomRecordAndSaveToFile(u.CurrentRoom.RoomNumber);
                  }
               }
               break;

            // 设置当前活跃页（适合异步图片上传）
            case OpCodes.NOTIFY_ACTIVE_PAGE:
               {
                  ServerRoom r = u.CurrentRoom;
                  if (r == null) break;
                  lock (r.RoomLock)
                  {
                     if (u.IsRoomHost)
                     {
                        ushort pid = BitConverter.ToUInt16(packet, 1);
                        r.NotifyHostActivePage(pid);
                     }
                  }
               }
               break;

            // 获取最新录像
            case OpCodes.GET_LATEST_RECORD_FILE_NAME:
               {
                  ServerRoom r = u.CurrentRoom;
                  if (r == null) break;
                  lock (r.RoomLock)
                  {
                     try
                     {
                        // Looks in DataPath/roomNumber for *.record files. Each file name without
                        // its extension is the DateTime.Ticks value written by
                        // EndRoomRecordAndSaveToFile, so the largest number is the newest
                        // recording.
                        DirectoryInfo di = new DirectoryInfo(Path.Combine(this.DataPath, u.CurrentRoom.RoomNumber.ToString()));
                        FileInfo latestFile = null;
                        long latestTimestamp = 0;
                        di.GetFiles("*.record").ForEach(file =>
                        {
                           // long.Parse throws on a name that is not a number. The catch below
                           // then ends the search with no reply.
                           long timestamp = long.Parse(Path.GetFileNameWithoutExtension(file.Name));
                           if (timestamp > latestTimestamp)
                           {
                              latestTimestamp = timestamp;
                              latestFile = file;
                           }
                        });
                        // latestTimestamp stays 0 when no record file exists. In that case nothing
                        // is sent.
                        if (latestTimestamp > 0)
                        {
                           MemoryStream ms = new MemoryStream(1024);
                           BinaryWriter w = new BinaryWriter(ms);
                           w.Write(OpCodes.GET_LATEST_RECORD_FILE_NAME);
                           w.Write(latestFile.Name);
                           // GetBuffer can be longer than the written data, so only ms.Length
                           // bytes are sent. The reply is the opcode followed by the file name as
                           // a BinaryWriter length-prefixed string.
                           this.server.SendToClient(conn, ms.GetBuffer(), 0, (int)ms.Length);
                        }
                     }
                     catch (Exception) { }
                  }
               }
               break;

            // 自定义payload
            case OpCodes.CUSTOM_PAYLOAD:
               {
                  var r = u.CurrentRoom;
                  if (r == null) break;
                  lock (r.RoomLock)
                  {
                     if (u.IsRoomHost)
                     {
                        r.OnCustomPayload(u, packet);
                     }
                  }
               }
               break;

            // 更改幻灯标签
            case OpCodes.EDIT_PAGE_TAG:
               {
                  var r = u.CurrentRoom;
                  if (r == null) break;
                  lock (r.RoomLock)
                  {
                     if (u.IsRoomHost)
                     {
                        ushort pid = BitConverter.ToUInt16(packet, 1);
                        // The page id is at offsets 1–2. The tag object is deserialized from byte
                        // 3 to the end of the packet.
                        object tag = WELRANIABinarySerializer.Deserialize(new WELRANIAByteArrayStream(packet, 3, packet.Length - 3, packet.Length - 3, false));
                        var p = r.GetPageById(pid);
                        if (p != null)
                        {
                           // The original packet is sent unchanged to the room before the page's
                           // tag is changed. This only happens when the page id exists.
                           r.SendToRoom(null, packet, 0, -1);
                           p.EditTag(tag);
                        }
                     }
                  }
               }
               break;

            // 自定义图案
            case OpCodes.CUSTOM_DRAWING:
               {
                  ServerRoom r = u.CurrentRoom;
                  if (r == null) break;
                  lock (r.RoomLock)
                  {
                     if (u.CurrnetDrawingPage != null)
                     {
                        // The layout matches DRAWING_START: x at 1, y at 3, a byte at 5,
                        // DrawingPen at 6–13. The serialized custom data starts at 14, so a packet
                        // of 14 bytes or fewer carries no data bytes.
                        short sx = BitConverter.ToInt16(packet, 1);
                        short sy = BitConverter.ToInt16(packet, 3);
                        byte p = packet[5];
                        DrawingPen pen = packet.ReadPrimitive<DrawingPen>(6);
                        object data = WELRANIABinarySerializer.Deserialize(new WELRANIAByteArrayStream(packet, 14, packet.Length - 14, packet.Length - 14, false));

                        u.CurrnetDrawingPage.CustomDrawing(sx, sy, p, pen, data);
                     }
                  }
               }
               break;

            default:
               // Unknown opcodes are only logged. The connection stays open.
               Console.WriteLine("[{2}]Unhandled opcode : {0}, length = {1}", packet[0].ToString("X"), packet.Length, DateTime.Now);
               break;
         }
      }

      /// <summary>
      /// Returns false when the room does not exist or is already recording. Only a room not yet
      /// recording is cleared and started. This differs from the START_RECORD opcode, which calls
      /// the room's ClearAndStartRecord without checking IsRecording.
      /// </summary>
      public bool ClearAndStartRecord(int number)
      {
         bool result = false;
         this.LockRoomAndDo(number, room =>
         {
            if (!room.IsRecording)
            {
               room.ClearAndStartRecord();
               result = true;
            }
         });
         return result;
      }

      /// <summary>
      /// Returns the full path of the saved file, or null when the room is missing, EndRecord gives
      /// null, or writing fails. EndRecord runs under the room lock. Compressing and writing happen
      /// after the lock is released.
      /// </summary>
      public string EndRoomRecordAndSaveToFile(int number)
      {
         byte[] recordData = null;
         this.LockRoomAndDo(number, room =>
         {
            recordData = room.EndRecord();
         });
         if (recordData != null)
         {
            // The name uses DateTime.Now.Ticks, which GET_LATEST_RECORD_FILE_NAME parses back as a
            // long to find the newest file.
            string fileName = Path.Combine(this.DataPath, number.ToString(), DateTime.Now.Ticks.ToString() + ".record");
            try
            {
               // Creates DataPath/number if it does not exist yet, so the first recording of a
               // room can be saved.
               Directory.CreateDirectory(Path.GetDirectoryName(fileName));
               using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
               {
                  MemoryStream compressedData = new MemoryStream();
                  // leaveOpen is true so compressedData can still be read after the DeflateStream
                  // is disposed.
                  DeflateStream s = new DeflateStream(compressedData, System.IO.Compression.CompressionLevel.Optimal, true);
                  // Inside the compressed stream, the content is 0xFF, then the
                  // RecordDataVersion.VERSION_2 byte, then the raw record data. A reader must
                  // inflate the file first and then check these two bytes.
                  s.WriteByte(0XFF);
                  s.WriteByte((byte)RecordDataVersion.VERSION_2);
                  s.Write(recordData, 0, recordData.Length);
                  // Disposing writes the final deflate block. Reading compressedData before this
                  // would give a truncated stream.
                  s.Dispose();

                  fs.Write(compressedData.GetBuffer(), 0, (int)compressedData.Length);
               }
               return fileName;
            }
            catch (Exception)
            {
               Console.WriteLine("[{1}]Failed to write file: {0}", fileName, DateTime.Now);
            }
         }
         return null;
      }

      /// <summary>
      /// Returns null for an unknown room number. Otherwise it returns the room's user list, cast
      /// to IServerUser, taken while holding the room lock.
      /// </summary>
      public IList<IServerUser> GetRoomUserList(int number)
      {
         IList<IServerUser> result = null;
         this.LockRoomAndDo(number, room =>
         {
            result = room.UserList.InnerCast<IServerUser>();
         });
         return result;
      }

      /// <summary>
      /// Handles the fixed-size raw packets registered in the constructor. A raw packet from a
      /// connection that has not logged in gets no reply and the client is disconnected.
      /// </summary>
      public void HandleRawPacket(Connection conn, byte[] packet)
      {
         ServerUser u = (ServerUser)conn.UserData;

         if (u.LoginSession == null)
         {
            this.server.DisconnectClient(conn);
            return;
         }

         switch (packet[0])
         {
            // 预览通知
            case OpCodes.DRAWING_DATA_EX:
               // Accepted and ignored.
               break;

            // 画板操作
            case OpCodes.DRAWING_START:
               {
                  ServerRoom r = u.CurrentRoom;
                  if (r == null) break;
                  lock (r.RoomLock)
                  {
                     if (u.CurrnetDrawingPage != null)
                     {
                        short sx = BitConverter.ToInt16(packet, 1);
                        short sy = BitConverter.ToInt16(packet, 3);
                        byte p = packet[5];
                        DrawingPen pen = packet.ReadPrimitive<DrawingPen>(6);
                        u.CurrnetDrawingPage.StartDrawing(sx, sy, p, pen);
                     }
                  }
               }
               break;

            case OpCodes.DRAWING_DATA:
               {
                  ServerRoom r = u.CurrentRoom;
                  if (r == null) break;
                  lock (r.RoomLock)
                  {
                     if (u.CurrnetDrawingPage != null)
                     {
                        // Bytes 1 and 2 are cast to sbyte, so each delta ranges from -128 to 127.
                        // For example, 0xFF becomes -1.
                        u.CurrnetDrawingPage.UpdateDrawing((sbyte)packet[1], (sbyte)packet[2]);
                     }
                  }
               }
               break;

            case OpCodes.DRAWING_DATA_WITH_PRESSURE:
               {
                  ServerRoom r = u.CurrentRoom;
                  if (r == null) break;
                  lock (r.RoomLock)
                  {
                     if (u.CurrnetDrawingPage != null)
                     {
                        u.CurrnetDrawingPage.UpdateDrawingWithPressure((sbyte)packet[1], (sbyte)packet[2], packet[3]);
                     }
                  }
               }
               break;

            case OpCodes.DRAWING_FINISH:
               {
                  ServerRoom r = u.CurrentRoom;
                  if (r == null) break;
                  lock (r.RoomLock)
                  {
                     if (u.CurrnetDrawingPage != null)
                     {
                        u.CurrnetDrawingPage.FinishDrawing();
                     }
                  }
               }
               break;

            case OpCodes.DRAWING_RESTART:
               {
                  ServerRoom r = u.CurrentRoom;
                  if (r == null) break;
                  lock (r.RoomLock)
                  {
                     if (u.CurrnetDrawingPage != null)
                     {
                        // Same x, y and offset-5 byte layout as DRAWING_START, without the pen.
                        short sx = BitConverter.ToInt16(packet, 1);
                        short sy = BitConverter.ToInt16(packet, 3);
                        byte p = packet[5];
                        u.CurrnetDrawingPage.RestartDrawing(sx, sy, p);
                     }
                  }
               }
               break;

            // 教师指针设置坐标
            case OpCodes.HOST_POINTER_SET:
               {
                  ServerRoom r = u.CurrentRoom;
                  if (r == null) break;
                  lock (r.RoomLock)
                  {
                     if (u.IsRoomHost)
                     {
                        // Only the host's pointer is moved. Packets from other users are dropped.
                        short sx = BitConverter.ToInt16(packet, 1);
                        short sy = BitConverter.ToInt16(packet, 3);
                        r.HostPointerSet(sx, sy);
                     }
                  }
               }
               break;

            // 教师指针更新坐标
            case OpCodes.HOST_POINTER_UPDATE:
               {
                  ServerRoom r = u.CurrentRoom;
                  if (r == null) break;
                  lock (r.RoomLock)
                  {
                     if (u.IsRoomHost)
                     {
                        // Relative move using two signed byte deltas, as in DRAWING_DATA.
                        r.HostPointerUpdate((sbyte)packet[1], (sbyte)packet[2]);
                     }
                  }
               }
               break;
         }
      }

      #region Server Logic

      /// <summary>
      /// The existence check and the insert both happen under the roomTable lock, so two joins for
      /// the same new number create one room, not two.
      /// </summary>
      private DrawingServer.ServerRoom GetOrCreateRoom(int number)
      {
         lock (this.roomTable)
         {
            if (!this.roomTable.ContainsKey(number))
            {
               Console.WriteLine(string.Format("[{0}]Creating room {1}.", DateTime.Now, number));
               this.roomTable.Add(number, new ServerRoom(this, number));
            }
         }
         return this.roomTable[number];
      }

      /// <summary>
      /// Returns null for an unknown number rather than creating a room.
      /// </summary>
      private DrawingServer.ServerRoom GetRoom(int number)
      {
         if (!this.roomTable.ContainsKey(number))
         {
            return null;
         }
         return this.roomTable[number];
      }

      /// <summary>
      /// Returns false without calling action when the room does not exist. Otherwise action runs
      /// while the room's RoomLock is held.
      /// </summary>
      private bool LockRoomAndDo(int number, Action<ServerRoom> action)
      {
         var r = this.GetRoom(number);
         if (r == null) return false;
         lock (r.RoomLock)
         {
            action(r);
            return true;
         }
      }

      /// <summary>
      /// A length of zero or less means "from startIndex to the end". For example, a 10-byte array
      /// with startIndex 2 and length -1 sends 8 bytes.
      /// </summary>
      private void SendToUser(ServerUser u, byte[] data, int startIndex = 0, int length = -1)
      {
         if (length <= 0)
         {
            length = data.Length - startIndex;
         }
         Connection conn = this.server.GetClientByUserData(u);
         this.server.SendToClient(conn, data, startIndex, length);
      }

      /// <summary>
      /// Same length rule as SendToUser, but sent with SendToClientRaw.
      /// </summary>
      private void SendToUserRaw(ServerUser u, byte[] data, int startIndex = 0, int length = -1)
      {
         if (length <= 0)
         {
            length = data.Length - startIndex;
         }
         Connection conn = this.server.GetClientByUserData(u);
         this.server.SendToClientRaw(conn, data, startIndex, length);
      }

      #region User Object

      /// <summary>
      /// Public, read-mostly view of a connected user, as returned by GetRoomUserList.
      /// </summary>
      public interface IServerUser
      {
         uint Id { get; }
         string Username { get; }
         bool IsRoomHost { get; }
         object LoginSession { get; set; }
         int GetCurrentRoomNumber();
      }

      #endregion

      /// <summary>
      /// Leaves the user's room and clears the address from denyIpList, so the same IP can connect
      /// again.
      /// </summary>
      private void Server_ClientDisconnect(object sender, ClientDisconnectEventArgs e)
      {
         ServerUser u = (ServerUser)e.Client.UserData;
         if (u.CurrentRoom != null)
         {
            lock (u.CurrentRoom.RoomLock)
            {
               // CurrentRoom is checked again after the lock is taken, because another thread can
               // change or clear it between the first check and the lock.
               if (u.CurrentRoom != null)
               {
                  u.CurrentRoom.RemoveUser(u);
               }
            }
            Console.WriteLine("[{1}]User {0} disconnected.", u, DateTime.Now);
         }

         var ep = e.Client.Data.Socket.RemoteEndPoint as IPEndPoint;
         if (ep != null)
         {
            lock (this.denyIpList)
            {
               this.denyIpList.Remove(ep.Address.ToString());
            }
         }
      }

      /// <summary>
      /// Allows at most one connection per IP address that has not yet sent its first data packet.
      /// Each connection that gets through is given a fresh ServerUser as its UserData.
      /// </summary>
      private void Server_ClientConnect(object sender, ClientConnectEventArgs e)
      {
         IPEndPoint ep = e.Client.Data.Socket.RemoteEndPoint as IPEndPoint;
         if (ep != null)
         {
            lock (this.denyIpList)
            {
               string ip = ep.Address.ToString();
               // A second connection from the same address is refused while the earlier one is
               // still in the list.
               if (this.denyIpList.Contains(ip))
               {
                  e.DropConnection = true;
                  Console.WriteLine("[{0}]Dropping connection from {1}, not logging in.", DateTime.Now, ip);
                  return;
               }
               else
               {
                  this.denyIpList.Add(ip);
               }
            }
         }

         ServerUser newUser = new ServerUser(this);
         Console.WriteLine("[{1}]New connection, id = {0}, remote={2}", newUser, DateTime.Now, e.Client.Data.Socket.RemoteEndPoint.ToString());
         e.AssignUserDataToConnection(newUser);
      }

      /// <summary>
      /// Marks the user as logged in and takes over the name. Any older connection with the same
      /// Username gets USER_RELOGIN and is disconnected. The result is true on every path.
      /// </summary>
      private bool UserLogin(ServerUser u, string user, string key)
      {
         u.LoginSession = user;

         // u.Username is assigned only after this search, so the new connection's own name is not
         // yet set to user.
         Connection existingConn = this.server.GetClientCustom((conn) => (conn.UserData as ServerUser).Username == user);
         if (existingConn != null)
         {
            ServerUser existingUser = existingConn.UserData as ServerUser;
            if (existingUser.CurrentRoom != null)
            {
               lock (existingUser.CurrentRoom.RoomLock)
               {
                  // The old connection leaves its room here only if it is the host. Other users
                  // are removed by the disconnect handler once DisconnectClient closes the
                  // connection.
                  if (existingUser.IsRoomHost)
                  {
                     existingUser.CurrentRoom.RemoveUser(existingUser);
                  }
               }
            }
            this.server.SendToClient(existingConn, new byte[] { OpCodes.USER_RELOGIN });
            this.server.DisconnectClient(existingConn);

            Console.WriteLine("[{1}]Kicked old connection from user {0}.", existingUser.Username, DateTime.Now);
         }

         u.Username = user;

         Console.WriteLine("[{1}]User login: id = {2}, user = {0}", u, DateTime.Now, u.Id);

         return true;
      }

      #endregion

      #region Fields
      /// <summary>
      /// Underlying TCP server. It calls back into HandleDataPacket and HandleRawPacket, and raises
      /// the connect and disconnect events.
      /// </summary>
      private WELRANIATcpServer server;

      /// <summary>
      /// Maps room number to room. Shared by all connections, and locked on itself when a room is
      /// added.
      /// </summary>
      private Dictionary<int, ServerRoom> roomTable = new Dictionary<int, ServerRoom>();

      /// <summary>
      /// IP addresses with a connection that has not yet sent its first data packet. An entry is
      /// added on connect and removed on that first packet or on disconnect.
      /// </summary>
      private HashSet<string> denyIpList = new HashSet<string>();
      #endregion
   }
}

/*
 * Keeps the live state of each drawing room: its members, its host, its pages, and the byte logs
 * that back late-join snapshots and recordings. User actions arrive as calls on ServerRoom and
 * Page. Each call builds a small packet that starts with an opcode and broadcasts it through
 * SendToRoom or SendToRoomRaw, skipping the sender. The packet is then appended to the page's
 * realtime buffer and, while IsRecording is true, to a recording stream with a timestamp from
 * GetRecordTimeStamp. A stroke runs StartDrawing, then any updates or restarts, then
 * FinishDrawing, and updates outside a stroke are ignored. ClearAndStartRecord and EndRecord
 * bracket a recording, and EndRecord packs RoomControlData and each page's recording into one byte
 * array.
 */
namespace BlossomDrawingBoard
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using System.IO;
   using System.IO.Compression;
   using System.Threading.Tasks;
   using WELRANIA.Utils;
   using WELRANIA.Utils.Extensions;
   using WELRANIA.TcpSocket;
   using WELRANIA.Utils.Serialization;

   public partial class DrawingServer
   {
      #region Room Object

      /// <summary>
      /// AddUser, RemoveUser, ChangeRoomHost and Page.SetDrawingUser keep the ServerUser fields
      /// CurrentRoom, IsRoomHost and CurrnetDrawingPage in step with this room.
      /// </summary>
      private class ServerRoom
      {
         // 隐私数据加锁！！
         public readonly object RoomLock = new object();

         public DrawingServer Server { get; private set; }

         public int RoomNumber { get; private set; }

         public bool IsRecording { get; private set; }

         public ServerUser RoomHost { get; private set; }

         /// <summary>
         /// Stays 0 until NotifyHostActivePage sets it; page ids start at 1, so 0 matches no page.
         /// </summary>
         public ushort ActivePage { get; private set; }

         public IList<ServerUser> UserList
         {
            get { return this.userList.AsReadOnly(); }
         }

         public IList<Page> PageList
         {
            get { return this.pageList.AsReadOnly(); }
         }

         /// <summary>
         /// Room-wide recording log holding page adds and deletes, active-page switches, host
         /// pointer moves, custom payloads and the final END_RECORD. Each write is gated on
         /// IsRecording, ClearAndStartRecord empties it, and EndRecord swaps it for a new stream.
         /// </summary>
         internal MemoryStream RoomControlData
         {
            get;
            private set;
         } = new MemoryStream(1024 * 1000);

         private WELRANIAList<ServerUser> userList = new WELRANIAList<ServerUser>();
         
         private WELRANIAList<Page> pageList = new WELRANIAList<Page>();

         // 新加入的客户端默认有一个幻灯片
         private ushort nextPageId = 1;

         /// <summary>
         /// long.MinValue means the clock has not started; the next GetRecordTimeStamp call stores
         /// its own tick count here.
         /// </summary>
         private long recordStartTime = long.MinValue;

         /// <summary>
         /// Base time of the last recorded pointer entry; HostPointerSet sets it and
         /// HostPointerUpdate reads its Value, so a set must come before any update.
         /// </summary>
         private uint? lastPointerTime = null;

         /// <summary>
         /// Returns null when no page has that id.
         /// </summary>
         public Page GetPageById(ushort pageId)
         {
            return this.pageList.FirstOrDefault(p => p.Id == pageId);
         }

         // since recording started
         public uint GetRecordTimeStamp()
         {
            // The result is in 10 ms units, because the divisor is 10,000 × 10 = 100,000 ticks.
            // The first call after a reset returns 0. For example, 2.5 s later the tick difference
            // is 25,000,000, which gives 250.
            DateTime date = DateTime.Now;
            if (this.recordStartTime == long.MinValue)
            {
               this.recordStartTime = date.Ticks;
            }
            return (uint)((date.Ticks - this.recordStartTime) / (TimeSpan.TicksPerMillisecond * 10));
         }

         /// <summary>
         /// Sends to every member except sender, so a null sender reaches everyone. Above 200
         /// members the sends run through Parallel.ForEach, so the order across recipients is not
         /// fixed. The length of -1 is passed on to SendToUser unchanged.
         /// </summary>
         public void SendToRoom(ServerUser sender, byte[] data, int startIndex = 0, int length = -1)
         {
            if (this.userList.Count > 200)
            {
               Parallel.ForEach(this.userList, (u, state, i) =>
               {
                  if (u == sender)
                  {
                     return;
                  }

                  this.Server.SendToUser(u, data, startIndex, length);
               });
            }
            else
            {
               this.userList.ForEach(u =>
               {
                  if (u == sender)
                  {
                     return;
                  }

                  this.Server.SendToUser(u, data, startIndex, length);
               });
            }
         }

         /// <summary>
         /// Walks the members and skips the sender exactly as SendToRoom does, but each send goes
         /// through SendToUserRaw.
         /// </summary>
         public void SendToRoomRaw(ServerUser sender, byte[] data, int startIndex = 0, int length = -1)
         {
            if (this.userList.Count > 200)
            {
               Parallel.ForEach(this.userList, (u, state, i) =>
               {
                  if (u == sender)
                  {
                     return;
                  }

                  this.Server.SendToUserRaw(u, data, startIndex, length);
               });
            }
            else
            {
               this.userList.ForEach(u =>
               {
                  if (u == sender)
                  {
                     return;
                  }

                  this.Server.SendToUserRaw(u, data, startIndex, length);
               });
            }
         }

         /// <summary>
         /// One slide in the room. Its realtime buffer holds every entry since the last Clear,
         /// minus the trailing page id, while its recording buffer adds timestamps during a
         /// recording.
         /// </summary>
         public class Page
         {
            // 隐私数据
            internal MemoryStream PageRealtimeData
            {
               get;
               set;
            } = new MemoryStream(1024 * 1000 * 2);

            /// <summary>
            /// Has a setter so that EndRecord can replace this stream with an empty one after
            /// copying it out.
            /// </summary>
            internal MemoryStream PageRecordingData
            {
               get;
               set;
            } = new MemoryStream(1024 * 1000 * 4);

            public ushort Id { get; private set; }

            /// <summary>
            /// Opaque object that GetCompressedRoomData serializes into each snapshot; only EditTag
            /// changes it.
            /// </summary>
            public object Tag { get; private set; }

            public ServerRoom Room { get; private set; }

            /// <summary>
            /// There is at most one drawer per page, and SetDrawingUser sets this together with the
            /// user's CurrnetDrawingPage.
            /// </summary>
            public ServerUser DrawingUser { get; private set; }

            public bool DrawingStarted { get; private set; }

            // ========================================================

            private bool SetDrawingUser(ServerUser u)
            {
               // Any current drawer is revoked and notified first, even when u is that same user
               // or u is then rejected. As a result, a request from another member takes the pen
               // from the current drawer.
               if (this.DrawingUser != null)
               {
                  byte[] msg = new byte[1];
                  msg[0] = OpCodes.REVOKE_DRAWING;
                  this.Room.Server.SendToUser(this.DrawingUser, msg);

                  Console.WriteLine("[{3}]User {0} finished drawing at room {1} page {2}.", this.DrawingUser, this.Room.RoomNumber, this.Id, DateTime.Now);
                  this.DrawingUser.CurrnetDrawingPage = null;
                  this.DrawingUser = null;
               }
               // Only a member of this room can draw; passing null or an outsider leaves the page
               // with no drawer and returns false.
               if (u != null && u.CurrentRoom == this.Room)
               {
                  this.DrawingUser = u;
                  u.CurrnetDrawingPage = this;
                  Console.WriteLine("[{3}]User {0} start drawing at room {1} page {2}.", u, this.Room.RoomNumber, this.Id, DateTime.Now);
                  return true;
               }
               return false;
            }

            // 请求绘制权限
            public bool RequestDrawing(ServerUser u)
            {
               return this.SetDrawingUser(u);
            }

            // 放弃绘制权限
            public void RevokeDrawing(ServerUser u)
            {
               // Only the current drawer can give the pen up; any other user, or null, is ignored.
               if (this.DrawingUser != null && u == this.DrawingUser)
               {
                  this.SetDrawingUser(null);
               }
            }

            // 画板自定义消息
            public void CustomDrawing(short x, short y, byte p, DrawingPen pen, object data)
            {
               // Runs only between strokes. The entry is laid out as opcode, x, y, pressure byte,
               // pen, int length and serialized data, then the page id. Both page logs cut the
               // page id off as the last two bytes.
               if(!this.DrawingStarted)
               {
                  MemoryStream m = new MemoryStream(1024);
                  m.WriteByte(OpCodes.CUSTOM_DRAWING);
                  m.WritePrimitive(x);
                  m.WritePrimitive(y);
                  m.WriteByte(p);
                  m.WritePrimitive(pen);
                  byte[] d = WELRANIABinarySerializer.SerializeToBytes(data);
                  m.WritePrimitive(d.Length);
                  m.Write(d, 0, d.Length);
                  m.WritePrimitive(this.Id);

                  // GetBuffer returns the whole backing array, which is larger than the data, so
                  // the real length has to be passed along with it.
                  this.Room.SendToRoom(this.DrawingUser, m.GetBuffer(), 0, (int)m.Length);

                  this.PageRealtimeData.Write(m.GetBuffer(), 0, (int)m.Length - 2);
                  if (this.Room.IsRecording)
                  {
                     this.PageRecordingData.Write(m.GetBuffer(), 0, (int)m.Length - 2);
                     this.PageRecordingData.WritePrimitive(this.Room.GetRecordTimeStamp());
                  }
               }
            }

            public void StartDrawing(short x, short y, byte p, DrawingPen pen)
            {
               if(!this.DrawingStarted)
               {
                  // packet
                  byte[] packet = new byte[8];
                  packet[0] = OpCodes.DRAWING_START;
                  packet.WritePrimitive(1, x);
                  packet.WritePrimitive(3, y);
                  packet[5] = p;
                  packet.WritePrimitive(6, this.Id);
                  this.Room.SendToRoomRaw(this.DrawingUser, packet);

                  this.DrawingStarted = true;

                  // record and cache 
                  this.lastDrawingDataTime = this.Room.GetRecordTimeStamp();

                  // The page-id bytes are dropped because each stream belongs to one page; the
                  // recording adds the start timestamp in their place.
                  this.PageRealtimeData.Write(packet, 0, packet.Length - 2);
                  if (this.Room.IsRecording)
                  {
                     this.PageRecordingData.Write(packet, 0, packet.Length - 2);
                     this.PageRecordingData.WritePrimitive(this.lastDrawingDataTime.Value);
                  }

                  // set pen immediately
                  this.SetPen(pen);
               }
            }

            /// <summary>
            /// The 11 bytes are the opcode, pen at 1-8 and page id at 9-10. The recording entry
            /// gets no timestamp of its own and follows the DRAWING_START entry.
            /// </summary>
            private void SetPen(DrawingPen pen)
            {
               // packet
               byte[] packet = new byte[11];
               packet[0] = OpCodes.SET_PEN;
               packet.WritePrimitive(1, pen);
               packet.WritePrimitive(9, this.Id);
               this.Room.SendToRoomRaw(this.DrawingUser, packet);

               // record and cache
               this.PageRealtimeData.Write(packet, 0, packet.Length - 2);
               if (this.Room.IsRecording)
               {
                  this.PageRecordingData.Write(packet, 0, packet.Length - 2);
               }
            }

            /// <summary>
            /// ox and oy are signed moves relative to the previous point, stored as raw bytes; the
            /// call does nothing unless a stroke is running.
            /// </summary>
            public void UpdateDrawing(sbyte ox, sbyte oy)
            {
               if(this.DrawingStarted)
               {
                  // packet
                  byte[] packet = new byte[5];
                  packet[0] = OpCodes.DRAWING_DATA;
                  packet[1] = (byte)ox;
                  packet[2] = (byte)oy;
                  packet.WritePrimitive(3, this.Id);
                  this.Room.SendToRoomRaw(this.DrawingUser, packet);

                  // record and cache
                  this.PageRealtimeData.Write(packet, 0, packet.Length - 2);
                  if(this.Room.IsRecording)
                  {
                     // delta is counted in 10 ms units since the last recorded point. Below 20,
                     // the 3-byte DRAWING_DATA entry is written. From 20 up, DRAWING_DATA_EX puts
                     // delta/20, capped at 255, into the first page-id byte, making a 4-byte
                     // entry. For example, a last time of 100 and a current time of 147 give delta
                     // 47, so the byte is 2.
                     uint delta = this.Room.GetRecordTimeStamp() - this.lastDrawingDataTime.Value;

                     if(delta >= 20)
                     {
                        packet[0] = OpCodes.DRAWING_DATA_EX;
                        packet[3] = (byte)Math.Min(255u, delta / 20);
                        this.PageRecordingData.Write(packet, 0, packet.Length - 1);
                     }
                     else
                     {
                        this.PageRecordingData.Write(packet, 0, packet.Length - 2);
                     }
                     // Moves the base to the current timestamp, so the next delta counts from this
                     // point.
                     this.lastDrawingDataTime += delta;
                  }
               }
            }

            /// <summary>
            /// Follows the same timing scheme as UpdateDrawing, with pressure at byte 3. Here the
            /// EX form writes delta/20 into byte 4, the first page-id byte, making a 5-byte entry.
            /// </summary>
            public void UpdateDrawingWithPressure(sbyte ox, sbyte oy, byte p)
            {
               if (this.DrawingStarted)
               {
                  // packet
                  byte[] packet = new byte[6];
                  packet[0] = OpCodes.DRAWING_DATA_WITH_PRESSURE;
                  packet[1] = (byte)ox;
                  packet[2] = (byte)oy;
                  packet[3] = p;
                  packet.WritePrimitive(4, this.Id);
                  this.Room.SendToRoomRaw(this.DrawingUser, packet);

                  // record and cache
                  this.PageRealtimeData.Write(packet, 0, packet.Length - 2);
                  if (this.Room.IsRecording)
                  {
                     uint delta = this.Room.GetRecordTimeStamp() - this.lastDrawingDataTime.Value;

                     if (delta >= 20)
                     {
                        packet[0] = OpCodes.DRAWING_DATA_EX_WITH_PRESSURE;
                        packet[4] = (byte)Math.Min(255u, delta / 20);
                        this.PageRecordingData.Write(packet, 0, packet.Length - 1);
                     }
                     else
                     {
                        this.PageRecordingData.Write(packet, 0, packet.Length - 2);
                     }
                     this.lastDrawingDataTime += delta;
                  }
               }
            }

            /// <summary>
            /// Jumps to a new absolute point inside a running stroke. It resets the base time as
            /// StartDrawing does but does not resend the pen.
            /// </summary>
            public void RestartDrawing(short x, short y, byte p)
            {
               if(this.DrawingStarted)
               {
                  // packet
                  byte[] packet = new byte[8];
                  packet[0] = OpCodes.DRAWING_RESTART;
                  packet.WritePrimitive(1, x);
                  packet.WritePrimitive(3, y);
                  packet[5] = p;
                  packet.WritePrimitive(6, this.Id);
                  this.Room.SendToRoomRaw(this.DrawingUser, packet);

                  // record and cache 
                  this.lastDrawingDataTime = this.Room.GetRecordTimeStamp();

                  this.PageRealtimeData.Write(packet, 0, packet.Length - 2);
                  if (this.Room.IsRecording)
                  {
                     this.PageRecordingData.Write(packet, 0, packet.Length - 2);
                     this.PageRecordingData.WritePrimitive(this.lastDrawingDataTime.Value);
                  }
               }
            }

            /// <summary>
            /// Does nothing when no stroke is running, which lets Clear, RemoveUser, DeletePage and
            /// EndRecord call it unconditionally. The recording entry carries the time of the last
            /// recorded point, not the current time.
            /// </summary>
            public void FinishDrawing()
            {
               if (this.DrawingStarted)
               {
                  // packet
                  byte[] packet = new byte[3];
                  packet[0] = OpCodes.DRAWING_FINISH;
                  packet.WritePrimitive(1, this.Id);
                  this.Room.SendToRoomRaw(this.DrawingUser, packet);

                  this.DrawingStarted = false;

                  // establish records
                  this.PageRealtimeData.Write(packet, 0, packet.Length - 2);
                  if (this.Room.IsRecording)
                  {
                     this.PageRecordingData.Write(packet, 0, packet.Length - 2);
                     this.PageRecordingData.WritePrimitive(this.lastDrawingDataTime.Value);
                  }

                  // A null base marks that no stroke is running, until the next StartDrawing sets
                  // it again.
                  this.lastDrawingDataTime = null;
               }
            }
            // ========================================================

            internal void EditTag(object tag)
            {
               this.Tag = tag;
            }

            public void Clear()
            {
               // Closes any running stroke first, so the finish is broadcast and logged before the
               // clear.
               this.FinishDrawing();

               byte[] data = new byte[3];
               data[0] = OpCodes.CLEAR_PAGE;
               data.WritePrimitive(1, this.Id);
               // Broadcast to every member, including the one who asked for the clear.
               this.Room.SendToRoom(null, data);

               // erase last draw session
               {
                  // Only the realtime data is emptied, so snapshots start from the clear; the
                  // recording keeps its history and gets the clear entry with a timestamp.
                  this.PageRealtimeData.Position = 0;
                  this.PageRealtimeData.SetLength(0);
               }

               if (this.Room.IsRecording)
               {
                  this.PageRecordingData.Write(data, 0, data.Length - 2);
                  this.PageRecordingData.WritePrimitive(this.Room.GetRecordTimeStamp());
               }
            }

            /// <summary>
            /// Writes a single END_RECORD byte with no timestamp. EndRecord calls it while
            /// IsRecording is still true, because otherwise nothing would be written.
            /// </summary>
            internal void AppendEndRecordMark()
            {
               if (this.Room.IsRecording)
               {
                  this.PageRecordingData.WriteByte(OpCodes.END_RECORD);
               }
            }

            /// <summary>
            /// ToArray returns a copy, so callers never hold the live buffer.
            /// </summary>
            public byte[] GetPageData()
            {
               return this.PageRealtimeData.ToArray();
            }

            public byte[] GetPageRecordingData()
            {
               return this.PageRecordingData.ToArray();
            }

            private uint? lastDrawingDataTime = null;

            public Page(ServerRoom room, ushort id)
            {
               this.Room = room;
               this.Id = id;
            }
         }

         /// <summary>
         /// The old host gets NOTIFY_ROOM_HOST with 0 and loses IsRoomHost, and the new host gets
         /// the same opcode with 1. Passing null only drops the current host. Other members are not
         /// told.
         /// </summary>
         public void ChangeRoomHost(ServerUser u)
         {
            if (this.RoomHost != null)
            {
               byte[] msg = new byte[2];
               msg[0] = OpCodes.NOTIFY_ROOM_HOST;
               msg[1] = 0;
               this.Server.SendToUser(this.RoomHost, msg);
               this.RoomHost.IsRoomHost = false;
               Console.WriteLine("[{2}]User {0} no longer hosts room {1}.", this.RoomHost, this.RoomNumber, DateTime.Now);
               this.RoomHost = null;
            }
            if (u != null)
            {
               this.RoomHost = u;
               this.RoomHost.IsRoomHost = true;
               byte[] msg = new byte[2];
               msg[0] = OpCodes.NOTIFY_ROOM_HOST;
               msg[1] = 1;
               this.Server.SendToUser(this.RoomHost, msg);
               Console.WriteLine("[{2}]New room host for room {1} is {0}.", u, this.RoomNumber, DateTime.Now);
            }
         }

         public void AddUser(ServerUser u)
         {
            // Users already in a room, or without a LoginSession, are ignored.
            if (u.CurrentRoom == null && u.LoginSession != null)
            {
               // 告诉已存在的客户端，现有房间人员增加
               this.SendUserJoinToUserList(u);

               // 这步写在需要加锁的地方！！
               this.userList.Add(u);
               // The user is added above before the list is sent below, so the list the newcomer
               // receives includes itself.
               u.CurrentRoom = this;
               Console.WriteLine("[{2}]User {0} joined room {1}.", u, this.RoomNumber, DateTime.Now);

               // 告诉新加入的客户端，当前房间人员信息
               this.SendUserListToUser(u);

               // 如果房间还没有host，以teacher开头的新接入用户就是这个房间的host了
               if (this.RoomHost == null)
               {
                  // The host is only picked here: the first user to join while the room has no
                  // host whose username starts with teacher. RemoveUser does not choose a
                  // replacement.
                  if (u.Username.StartsWith("teacher"))
                  {
                     this.ChangeRoomHost(u);
                  }
               }

               // Only non-hosts are told the active page, which is 0 if no page has been made
               // active yet.
               if (u != this.RoomHost)
               {
                  byte[] msg = new byte[3];
                  msg[0] = OpCodes.NOTIFY_ACTIVE_PAGE;
                  msg.WritePrimitive(1, this.ActivePage);
                  this.Server.SendToUser(u, msg);
               }
            }
         }

         /// <summary>
         /// Ignored for users not in this room. Any stroke is finished and the pen released, and
         /// host status is dropped. The user is then unlinked, and the others are told the user
         /// left.
         /// </summary>
         public void RemoveUser(ServerUser u)
         {
            if (u.CurrentRoom == this)
            {
               if (u.CurrnetDrawingPage != null)
               {
                  u.CurrnetDrawingPage.FinishDrawing();
                  u.CurrnetDrawingPage.RevokeDrawing(u);
               }

               if (u.IsRoomHost)
               {
                  this.ChangeRoomHost(null);
               }

               this.userList.Remove(u);
               u.CurrentRoom = null;
               u.CurrnetDrawingPage = null;
               this.SendUserLeftToUserList(u);

               Console.WriteLine("[{2}]User {0} left room {1}.", u, this.RoomNumber, DateTime.Now);
            }
         }

         /// <summary>
         /// The message is laid out as opcode, int member count, then for each member its uint Id
         /// and its Username as a BinaryWriter length-prefixed string.
         /// </summary>
         private void SendUserListToUser(ServerUser u)
         {
            MemoryStream ms = new MemoryStream(1024);
            ms.WriteByte(OpCodes.ROOM_USER_LIST);

            BinaryWriter w = new BinaryWriter(ms);
            w.Write(this.userList.Count);
            foreach (ServerUser q in this.userList)
            {
               w.Write(q.Id);
               w.Write(q.Username);
            }

            this.Server.SendToUser(u, ms.GetBuffer(), 0, (int)ms.Length);
         }

         private void SendUserJoinToUserList(ServerUser joined)
         {
            MemoryStream ms = new MemoryStream(128);
            ms.WriteByte(OpCodes.ROOM_USER_JOIN);

            BinaryWriter w = new BinaryWriter(ms);
            w.Write(joined.Id);
            w.Write(joined.Username);

            // Passing joined as sender keeps the join notice away from the newcomer.
            this.SendToRoom(joined, ms.GetBuffer(), 0, (int)ms.Length);
         }

         private void SendUserLeftToUserList(ServerUser left)
         {
            MemoryStream ms = new MemoryStream(128);
            ms.WriteByte(OpCodes.ROOM_USER_LEFT);

            BinaryWriter w = new BinaryWriter(ms);
            w.Write(left.Id);
            w.Write(left.Username);

            this.SendToRoom(left, ms.GetBuffer(), 0, (int)ms.Length);
         }

         /// <summary>
         /// Returns null once nextPageId reaches 65000, so at most 64,999 pages are made between
         /// resets. ADD_PAGE goes to all members and, while recording, into RoomControlData with a
         /// timestamp.
         /// </summary>
         public Page AddNewPage()
         {
            if (this.nextPageId >= 65000)
            {
               return null;
            }

            Page p = new Page(this, this.nextPageId++);
            this.pageList.Add(p);

            Console.WriteLine("[{2}]Creating page {1} at room {0}.", this.RoomNumber, p.Id, DateTime.Now);

            byte[] data = new byte[3];
            data[0] = OpCodes.ADD_PAGE;
            data.WritePrimitive(1, p.Id);
            this.SendToRoom(null, data);

            if(this.IsRecording)
            {
               this.RoomControlData.Write(data, 0, data.Length);
               this.RoomControlData.WritePrimitive(GetRecordTimeStamp());
            }

            return p;
         }

         /// <summary>
         /// Unknown ids are ignored. The stroke is closed and the pen revoked before DELETE_PAGE is
         /// broadcast and logged, and the page leaves pageList last.
         /// </summary>
         public void DeletePage(ushort pageId)
         {
            int i = this.pageList.FindIndexCustom(p => p.Id == pageId);
            if (i < 0) return;
            var p = this.pageList[i];

            p.FinishDrawing();
            p.RevokeDrawing(p.DrawingUser);

            Console.WriteLine("[{2}]Deleting page {1} at room {0}.", this.RoomNumber, p.Id, DateTime.Now);
        
            byte[] data = new byte[3];
            data[0] = OpCodes.DELETE_PAGE;
            data.WritePrimitive(1, p.Id);
            this.SendToRoom(null, data);

            if(this.IsRecording)
            {
               this.RoomControlData.Write(data, 0, data.Length);
               this.RoomControlData.WritePrimitive(GetRecordTimeStamp());
            }

            this.pageList.RemoveAt(i);
         }

         /// <summary>
         /// Does nothing if a recording is already running. The old pages are deleted while
         /// IsRecording is still false, so those deletes reach members but not the new log.
         /// IsRecording is set before AddNewPage, so the ADD_PAGE for the new page 1 is the first
         /// log entry, stamped 0 because recordStartTime was just reset.
         /// </summary>
         public void ClearAndStartRecord()
         {
            if (!this.IsRecording)
            {
               while (this.pageList.Count > 0)
               {
                  this.DeletePage(this.pageList[0].Id);
               }

               this.nextPageId = 1;

               this.RoomControlData.Position = 0;
               this.RoomControlData.SetLength(0);

               this.recordStartTime = long.MinValue;

               this.IsRecording = true;

               this.AddNewPage();

               byte[] msg = new byte[1];
               msg[0] = OpCodes.START_RECORD;
               this.SendToRoom(null, msg);

               Console.WriteLine("[{1}]Start recording at room {0}.", this.RoomNumber, DateTime.Now);
            }
         }

         /// <summary>
         /// Returns null when not recording. Pages are closed and marked while IsRecording is still
         /// true, so their final entries land in the logs. The result holds an int control length
         /// and the control bytes, then for each page a ushort id, an int length and its recording
         /// bytes.
         /// </summary>
         public byte[] EndRecord()
         {
            if(this.IsRecording)
            {
               foreach (var p in this.pageList)
               {
                  p.FinishDrawing();
                  p.RevokeDrawing(p.DrawingUser);
                  p.AppendEndRecordMark();
               }

               byte[] msg = new byte[1];
               msg[0] = OpCodes.END_RECORD;
               this.SendToRoom(null, msg);

               this.RoomControlData.Write(msg, 0, msg.Length);
               this.RoomControlData.WritePrimitive(GetRecordTimeStamp());

               this.IsRecording = false;

               Console.WriteLine("[{1}]End recording at room {0}.", this.RoomNumber, DateTime.Now);

               MemoryStream ms = new MemoryStream(1024 * 1000 * 10);
               BinaryWriter w = new BinaryWriter(ms);

               // write common record
               w.Write((int)this.RoomControlData.Length);
               // Copies only Length bytes from the backing array; the stream is then replaced so
               // that the next recording starts empty.
               ms.Write(this.RoomControlData.GetBuffer(), 0, (int)this.RoomControlData.Length);
               this.RoomControlData.Dispose();
               this.RoomControlData = new MemoryStream(1024 * 1000);

               // write pages
               foreach (var p in this.pageList)
               {
                  w.Write(p.Id);
                  var dat = p.GetPageRecordingData();
                  w.Write(dat.Length);
                  ms.Write(dat, 0, dat.Length);
                  p.PageRecordingData.Dispose();
                  p.PageRecordingData = new MemoryStream(1024 * 1000 * 4);
               }

               byte[] data = ms.ToArray();
               ms.Dispose();
               return data;
            }
            return null;
         }

         /// <summary>
         /// Unknown page ids are ignored; the switch is sent to everyone, including the host.
         /// </summary>
         public void NotifyHostActivePage(ushort pageId)
         {
            var p = this.GetPageById(pageId);
            if(p!=null)
            {
               this.ActivePage = pageId;
               byte[] msg = new byte[3];
               msg[0] = OpCodes.NOTIFY_ACTIVE_PAGE;
               msg.WritePrimitive(1, pageId);

               this.SendToRoom(null, msg);

               Console.WriteLine("[{2}]Active page switched to {0} at room {1}.", pageId, this.RoomNumber, DateTime.Now);

               if(this.IsRecording)
               {
                  this.RoomControlData.Write(msg, 0, msg.Length);
                  this.RoomControlData.WritePrimitive(GetRecordTimeStamp());
               }
            }
         }

         /// <summary>
         /// Sends the absolute pointer position as 5 bytes: opcode, x and y. lastPointerTime is set
         /// even when not recording, which gives HostPointerUpdate its base.
         /// </summary>
         public void HostPointerSet(short x, short y)
         {
            byte[] packet = new byte[5];
            packet[0] = OpCodes.HOST_POINTER_SET;
            packet.WritePrimitive(1, x);
            packet.WritePrimitive(3, y);

            // pointer command is sent without buffering
            this.SendToRoomRaw(this.RoomHost, packet);

            this.lastPointerTime = this.GetRecordTimeStamp();

            if(this.IsRecording)
            {
               this.RoomControlData.Write(packet, 0, packet.Length);
               this.RoomControlData.WritePrimitive(this.lastPointerTime.Value);
            }
         }

         public void HostPointerUpdate(sbyte ox, sbyte oy)
         {
            byte[] packet = new byte[3];
            packet[0] = OpCodes.HOST_POINTER_UPDATE;
            packet[1] = (byte)ox;
            packet[2] = (byte)oy;

            // pointer command is sent without buffering
            this.SendToRoomRaw(this.RoomHost, packet);

            // if recording
            if(this.IsRecording)
            {
               // t is counted in 10 ms units since the last pointer entry. Under 20, the plain 3
               // bytes are written. From 20 to 5119, HOST_POINTER_UPDATE_EX is written with one
               // byte of t/20. Above that, HOST_POINTER_UPDATE_ABSOLUTE_TIME is written with the
               // full current timestamp; for example, t 5200 gives 260, which is over 255.
               uint t = this.GetRecordTimeStamp() - this.lastPointerTime.Value;
               if (t >= 20 && (t / 20) <= byte.MaxValue)
               {
                  packet[0] = OpCodes.HOST_POINTER_UPDATE_EX;
                  this.RoomControlData.Write(packet, 0, packet.Length);
                  this.RoomControlData.WriteByte((byte)(t / 20));
               }
               else if(t<20)
               {
                  this.RoomControlData.Write(packet, 0, packet.Length);
               }
               else
               {
                  packet[0] = OpCodes.HOST_POINTER_UPDATE_ABSOLUTE_TIME;

                  this.RoomControlData.Write(packet, 0, packet.Length);
                  this.RoomControlData.WritePrimitive(this.lastPointerTime.Value + t);
               }
               // Leaves lastPointerTime at the current timestamp; when not recording, it keeps the
               // value set by HostPointerSet.
               this.lastPointerTime += t;
            }
         }

         // sender has finished the drawing raw packet, append it to realtime page data.
         public void OnCustomPayload(ServerUser sender, byte[] rawPacket)
         {
            // Relays the packet unchanged. The log entry is the first byte, an int length of the
            // rest, the rest, then a timestamp; for example, a 10-byte packet becomes 1+4+9+4 = 18
            // bytes.
            this.SendToRoom(sender, rawPacket);
            if (this.IsRecording)
            {
               this.RoomControlData.WriteByte(rawPacket[0]);
               this.RoomControlData.WritePrimitive(rawPacket.Length - 1);
               this.RoomControlData.Write(rawPacket, 1, rawPacket.Length - 1);
               this.RoomControlData.WritePrimitive(this.GetRecordTimeStamp());
            }
         }
         
         /// <summary>
         /// Builds a deflated snapshot holding, for each page, a ushort id, an int length and the
         /// realtime bytes, then an int length and the serialized Tag. The BinaryWriter and direct
         /// writes share one DeflateStream and land in call order.
         /// </summary>
         public byte[] GetCompressedRoomData()
         {
            var ms = new MemoryStream();
            var s = new DeflateStream(ms, System.IO.Compression.CompressionLevel.Optimal); // stream closed when finished
            var w = new BinaryWriter(s);

            foreach (var p in this.pageList)
            {
               w.Write(p.Id);
               byte[] bytes = p.GetPageData();
               w.Write(bytes.Length);
               s.Write(bytes, 0, bytes.Length);

               byte[] dat = WELRANIABinarySerializer.SerializeToBytes(p.Tag);
               w.Write(dat.Length);
               s.Write(dat, 0, dat.Length);
            }

            // Disposing flushes the final compressed block and closes ms; MemoryStream.ToArray
            // still works on a closed stream.
            s.Dispose();

            return ms.ToArray();
         }

         /// <summary>
         /// Every room starts with page 1. Its ADD_PAGE broadcast reaches no one because the room
         /// is empty, and nothing is logged because recording is off.
         /// </summary>
         public ServerRoom(DrawingServer server, int number)
         {
            this.Server = server;
            this.RoomNumber = number;

            this.AddNewPage();
         }
      }

      #endregion
   }
}

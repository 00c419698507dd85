/*
 * Holds one user on the drawing server. Each new instance takes the next id from a static counter
 * that starts at 1, while ServerRoom and its pages keep the room, host and drawing-page fields up
 * to date.
 */
namespace BlossomDrawingBoard
{
   using WELRANIA.Utils;
   using WELRANIA.Utils.Extensions;

   public partial class DrawingServer
   {
      private class ServerUser : IServerUser
      {
         /// <summary>
         /// Static, so one id sequence covers every DrawingServer instance.
         /// </summary>
         private static uint nextUserId = 1;

         public uint Id
         {
            get;
            private set;
         }

         public string Username
         {
            get;
            internal set;
         }

         public DrawingServer Server
         {
            get;
            private set;
         }

         // 以下的东西都要针对教室加锁
         public ServerRoom CurrentRoom
         {
            get;
            internal set;
         }

         public bool IsRoomHost
         {
            get;
            internal set;
         }

         public ServerRoom.Page CurrnetDrawingPage
         {
            get;
            internal set;
         }

         public object LoginSession { get; set; }

         public int GetCurrentRoomNumber()
         {
            // Returns -1 when the user is in no room.
            return this.CurrentRoom != null ? CurrentRoom.RoomNumber : -1;
         }

         public ServerUser(DrawingServer server)
         {
            this.Id = ServerUser.nextUserId++;
            this.Server = server;
         }

         public override string ToString()
         {
            // Falls back to the numeric id in log lines when no username has been set.
            return this.Username ?? Id.ToString();
         }
      }
   }
}

/*
 * Byte constants that name the kinds of packet in the whiteboard's messages. The one-line notes
 * give each kind's meaning. Every value from 0xE0 to 0xFE is taken, 31 codes in a row, and
 * USER_LOGIN at 0x81 is the only one outside that block. So a new code needs a value outside that
 * block, or must reuse one.
 */
namespace BlossomDrawingBoard
{
    /// <summary>
    /// These are const fields, so their values are copied into every assembly that uses them. After
    /// a value changes, those assemblies must be rebuilt or they keep the old byte.
    /// </summary>
    public static class OpCodes
    {
        public const byte USER_LOGIN = 0x81;//客户端上线包

        public const byte USER_RELOGIN = 0xE0;//客户端上线包

        public const byte CUSTOM_DRAWING = 0xE1;//单次绘图数据包

        public const byte DRAWING_DATA_EX_WITH_PRESSURE = 0xE2;//包含压感的扩展绘图数据包

        public const byte DRAWING_DATA_WITH_PRESSURE = 0xE3;//包含压感的绘图数据包

        public const byte EDIT_PAGE_TAG = 0xE4;// 修改页面批注数据包

        public const byte ROOM_USER_LIST = 0xE5;//房间用户列表

        public const byte ROOM_USER_LEFT = 0xE6;//用户离开讨论

        public const byte ROOM_USER_JOIN = 0xE7;//用户加入讨论

        public const byte GET_LATEST_RECORD_FILE_NAME = 0xE8;//加入房间时获取最新的数据包

        public const byte HOST_POINTER_UPDATE_ABSOLUTE_TIME = 0xE9;//主持人绘图包-10位进行时间

        public const byte HOST_POINTER_UPDATE_EX = 0xEA;//主持人绘图包-10位进行时间

        public const byte HOST_POINTER_UPDATE = 0xEB;//主持人绘图包

        public const byte HOST_POINTER_SET = 0xEC;//主持人绘图包

        public const byte SET_PEN = 0xED;//设置画笔属性

        public const byte CUSTOM_PAYLOAD = 0xEE;//自定义数据

        public const byte DRAWING_DATA_EX = 0xEF;//扩展的绘图数据包

        /// <summary>
        /// JOIN_ROOM at 0xF0 starts the upper half of the block; 0xE0 to 0xEF sit below it.
        /// </summary>
        public const byte JOIN_ROOM = 0xF0;//加入房间数据包

        public const byte DRAWING_START = 0xF1;//开始绘图数据包

        public const byte DRAWING_DATA = 0xF2;//绘图数据包

        public const byte DRAWING_FINISH = 0xF3;//结束绘图数据包

        public const byte DRAWING_RESTART = 0xF4;//重启绘图数据包

        public const byte REQUEST_DRAWING = 0xF5;//请求绘图数据

        public const byte REVOKE_DRAWING = 0xF6;//撤销绘图数据

        public const byte ADD_PAGE = 0xF7;//添加页面数据包

        public const byte DELETE_PAGE = 0xF8;//删除页面数据包

        public const byte NOTIFY_ACTIVE_PAGE = 0xF9;//通知当前激活的页面

        public const byte MAP_PAGE = 0xFA;//标记页面数据包

        public const byte START_RECORD = 0xFB;//开始录制白板

        public const byte END_RECORD = 0xFC;//结束录制白板

        public const byte CLEAR_PAGE = 0xFD;//清空当前页面画板数据

        public const byte NOTIFY_ROOM_HOST = 0xFE;//通知教室房主
    }
}

using WELRANIA.GF.DataTypes;

namespace WELRANIA.GF.InternalServices
{
    /// <summary>
    /// PointerUp always follows a PointerDown for the same id. PointerEnter and PointerLeave are
    /// not raised when a finger lifts. On the first PointerHoverMove pLast equals p, so p minus
    /// pLast is zero. For example, p = (5,5) and pLast = (5,5) give (0,0), and no direction can be
    /// read until a later move. For Scroll, a distance of 6 comes to about 2 counts. In KeyDown and
    /// KeyUp, hasFocus false means the key came through a global listener, not through focus, so a
    /// view may receive keys without being focused.
    /// </summary>
    public interface IGFInteractiveView : IGFView, IGFObject
    {
        /// <summary>
        /// 是否可以命中测试，如果是则进一步触发：PointerDown、PointerMove、PointerUp、KeyboardFocusIn、KeyboardFocusOut、Scroll
        /// 指针定位的坐标是相对于视图中心并且没有经过变换的。获取变换后的本地坐标需要使用ViewToLocal方法变换。
        /// </summary>
        /// <param name="p">相对于视图左上角的坐标</param>
        /// <returns>是否可以触发命中测试动作</returns>
        bool PointerHitTest(GFPoint p);

        /// <summary>
        /// 用于驱动拖动、按压动作过程的识别。
        /// 这个方法被调用时，除了p之外，其他的参数都是LocalToControl的坐标。
        /// pClient控制手指的初始按压位置，而不是当前点（通过s属性提供）。
        /// 如果想让用户“继续按压”——直到按下鼠标或停顿足够时间后再允许更改位置，必须返回false; 而返回true则允许直接更改位置。
        /// 该方法在PointerDown之前完成，所以不用讨论状态，但是client变化后只能继续调用PointerMove。
        /// 在拖动过程中，按照每个控件自己的状态切换client的操作（client仅在刚刚被PointerDownCheck时被调用）只需返回true即可继续拖动，
        /// 控件的坐标系统会进行相应的变换切换（通过ViewToLocal变换）。这里的pClient适用于任意显示器的点。
        /// </summary>
        /// <param name="pClient">按压方向</param>
        bool PointerDownInside(int id, GFPoint pClient, IGFInteractiveView client);

        /// <summary>
        /// 手指按下
        /// 已经被过滤成手指按下的事件
        /// </summary>
        bool PointerDown(int id, GFPoint p);

        /// <summary>
        /// 手指移动
        /// 已经被过滤成手指移动的事件
        /// </summary>
        bool PointerMove(int id, GFPoint p, GFPoint pLast, GFPoint pStart, GFDirection direction);

        /// <summary>
        /// 手指抬起。
        /// 一定有一个PointerDown的调用
        /// </summary>
        void PointerUp(int id, GFPoint p, GFPoint pLast, GFPoint pStart);

        /// <summary>
        /// 鼠标未按下的指针移动。
        /// 第一次执行时pLast=p；趋势很难判断，应使用p-pLast判断方向。
        /// </summary>
        void PointerHoverMove(int id, GFPoint p, GFPoint pLast, GFPoint pStart, GFDirection direction);

        /// <summary>
        /// 指针进入视图范围。
        /// 因手指抬起而引发的不再计入。
        /// direction指示从哪个方向进入视图
        /// </summary>
        void PointerEnter(int id, GFPoint p, GFDirection direction);

        /// <summary>
        /// 指针离开视图范围。
        /// 因手指抬起而引发的不再计入。
        /// direction指示从哪个方向离开视图
        /// </summary>
        void PointerLeave(int id, GFPoint p, GFDirection direction);

        /// <summary>
        /// 取得指针支配权。
        /// 返回值：如果为true，这个指针将被这个控件拿走。
        /// </summary>
        bool PointerPickUp(int id, GFPoint p, GFDirection direction);

        /// <summary>
        /// view.Scale，鼠标滚轮放大缩小时，会引起这个事件。触摸板时只触发Scroll，无需针对此方法从HitView等处调用此方法。
        /// </summary>
        /// <param name="distance">角度，其中3个角度约等于1个标准counts，其中counts必定为整数</param>
        bool Scroll(double distance, GFDirection direction);

        /// <summary>
        /// 是否能获得焦点
        /// 鼠标在自己或其子视图上，或者鼠标被自己或子视图支配
        /// 如果是且没有其他视图具备焦点则获得焦点。
        /// </summary>
        bool CanKeyboardFocus { get; }

        /// <summary>
        /// 获取焦点事件
        /// </summary>
        void KeyboardFocusIn();

        /// <summary>
        /// 失去焦点事件
        /// </summary>
        void KeyboardFocusOut();

        /// <summary>
        /// 按键按下
        /// hasFocus为true说明通过获得焦点机制已经收到此消息，为false说明通过GlobalKeyListener收到此消息。
        /// </summary>
        void KeyDown(GFKey key, bool hasFocus);

        /// <summary>
        /// 按键释放
        /// hasFocus为true说明通过获得焦点机制已经收到此消息，为false说明通过GlobalKeyListener收到此消息。
        /// </summary>
        void KeyUp(GFKey key, bool hasFocus);

        /// <summary>
        /// 文本输入
        /// </summary>
        void TextInput(string text);
    }
}

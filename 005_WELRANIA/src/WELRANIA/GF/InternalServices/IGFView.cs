using WELRANIA.GF.DataTypes;
using WELRANIA.GF.ExternalServices;
using System.Collections.Generic;

namespace WELRANIA.GF.InternalServices
{
    /// <summary>
    /// Index 0 in SubViewList is the bottom, so a view inserted at index SubViewList.Count ends up
    /// on top. InsertView and RemoveView return a bool, so check it rather than assuming the tree
    /// changed.
    /// </summary>
    public interface IGFView : IGFObject
    {
        IGFView Container { get; set; }

        /// <summary>
        /// 控件可见性
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// 视图区域
        /// </summary>
        GFRect Rect { get; set; }

        /// <summary>
        /// 缩放比例
        /// </summary>
        GFSize Scale { get; set; }

        /// <summary>
        /// 透明度
        /// </summary>
        double Opacity { get; set; }

        /// <summary>
        /// 绘制客户区时进行整体裁剪
        /// </summary>
        bool ClipClientRegion { get; set; }

        GFPoint Origin { get; set; }

        GFPoint ViewOffset { get; set; }

        /// <summary>
        /// 绘制视图
        /// </summary>
        /// <param name="dc">绘图接口</param>
        void Draw(IGFDrawingContext dc);

        /// <summary>
        /// 子视图列表
        /// </summary>
        IList<IGFView> SubViewList { get; }

        /// <summary>
        /// 向视图中插入子视图
        /// </summary>
        /// <param name="index">插入到哪个索引位置（0为底层）</param>
        /// <param name="view">被插入的视图</param>
        bool InsertView(int index, IGFView view);

        /// <summary>
        /// 删除子视图
        /// </summary>
        /// <param name="view">被移除的视图</param>
        bool RemoveView(IGFView view);
    }
}

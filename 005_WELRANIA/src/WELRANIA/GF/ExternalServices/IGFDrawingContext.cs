using WELRANIA.GF.DataTypes;
using WELRANIA.GF.InternalServices;
using System;

namespace WELRANIA.GF.ExternalServices
{
    /// <summary>
    /// Alpha, Add and Opaque are 0 to 2. PS_Screen is pinned to 100, so 3 to 99 name no mode, and
    /// casting such an int gives an unnamed value. Alpha, being 0, is the default.
    /// </summary>
    public enum DCBlendMode
    {
        Alpha,
        Add,
        Opaque,
        PS_Screen = 100,
    }

    /// <summary>
    /// This is the drawing surface a view receives in Draw. Every draw call takes, as its first
    /// argument, the view it draws for. Through IGFTransformable and IGFImageCreator it also
    /// carries the transform stack and GetTextImage. The DrawSpriteText overloads that take only a
    /// start point return the point after the last glyph, so a second call can start from it: the
    /// point returned after drawing "AB" is where "C" goes. The overloads with a line width, and
    /// the centred overloads, return nothing, so a follow-on position must be worked out another
    /// way. symbolAdditionalSpace defaults to 0 and rightToLeft to false. CreateDrawableImage makes
    /// a new image of the given size and draws into it through the callback. CreateDrawingContext
    /// draws into an existing image and keeps its old content only when preserveImageContent is
    /// true.
    /// </summary>
    public interface IGFDrawingContext : IGFTransformable, IGFImageCreator
    {
        /// <summary>
        /// 上下文标记
        /// </summary>
        object Tag { get; }

        /// <summary>
        /// 大小
        /// </summary>
        GFSize Size { get; }

        /// <summary>
        /// 是否可见
        /// </summary>
        bool Visible { get; }

        /// <summary>
        /// 绘图混合模式
        /// </summary>
        DCBlendMode BlendMode { get; set; }

        /// <summary>
        /// 绘制矩形
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="rect">矩形位置</param>
        /// <param name="color">绘图颜色</param>
        /// <param name="width">线宽度</param>
        void DrawRect(IGFView context, GFRect rect, GFColor color, double width);
        /// <summary>
        /// 填充矩形
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="rect">矩形位置</param>
        /// <param name="color">绘图颜色</param>
        void FillRect(IGFView context, GFRect rect, GFColor color);
        /// <summary>
        /// 绘制直线
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="p1">点1</param>
        /// <param name="p2">点2</param>
        /// <param name="color">绘图颜色</param>
        /// <param name="width">线宽度</param>
        void DrawLine(IGFView context, GFPoint p1, GFPoint p2, GFColor color, double width);


        /// <summary>
        /// 绘制图片
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="image">图片</param>
        /// <param name="rect">绘制矩形</param>
        /// <param name="color">颜色</param>
        void DrawImage(IGFView context, IGFImage image, GFRect rect, GFColor color, GFRect? srcRect = null);

        /// <summary>
        /// 绘制文本
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="p">位置</param>
        /// <param name="text">文本</param>
        /// <param name="color">颜色</param>
        /// <param name="size">字号</param>
        /// <param name="font">字体</param>
        /// <param name="simpleStyle">文本样式的简便形式。兼容代码，剩余功能请用样式对象渲染</param>
        void DrawText(IGFView context, GFPoint p, string text, GFColor color, float size, string font, int simpleStyle);

        /// <summary>
        /// 绘制文本
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="rect">范围</param>
        /// <param name="text">文本</param>
        /// <param name="color">颜色</param>
        /// <param name="size">字号</param>
        /// <param name="font">字体</param>
        /// <param name="simpleStyle">文本样式的简便形式。兼容代码，剩余功能请用样式对象渲染</param>
        void DrawTextCenter(IGFView context, GFRect rect, string text, GFColor color, float size, string font, int simpleStyle);

        /// <summary>
        /// 绘制Sprite文本
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="p">位置</param>
        /// <param name="text">文本</param>
        /// <param name="color">颜色</param>
        /// <param name="font">字体图集</param>
        /// <param name="symbolAdditionalSpace">字间距</param>
        /// <param name="rightToLeft">右到左</param>
        /// <returns>全部字符绘制之后的最后坐标</returns>
        GFPoint DrawSpriteText(IGFView context, GFPoint p, string text, GFColor color, GFSpriteFont font, int symbolAdditionalSpace = 0, bool rightToLeft = false);

        /// <summary>
        /// 绘制Sprite符号
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="p">位置</param>
        /// <param name="symbols">字符索引值数组</param>
        /// <param name="color">颜色</param>
        /// <param name="font">字体图集</param>
        /// <param name="symbolAdditionalSpace">字间距</param>
        /// <param name="rightToLeft">右到左</param>
        /// <returns>全部字符绘制之后的最后坐标</returns>
        GFPoint DrawSpriteText(IGFView context, GFPoint p, ushort[] symbols, GFColor color, GFSpriteFont font, int symbolAdditionalSpace = 0, bool rightToLeft = false);

        /// <summary>
        /// 绘制Sprite文本
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="p">位置</param>
        /// <param name="width">每行宽度</param>
        /// <param name="text">文本</param>
        /// <param name="color">颜色</param>
        /// <param name="font">字体图集</param>
        /// <param name="symbolAdditionalSpace">字间距</param>
        /// <param name="rightToLeft">右到左</param>
        void DrawSpriteText(IGFView context, GFPoint p, double width, string text, GFColor color, GFSpriteFont font, int symbolAdditionalSpace = 0, bool rightToLeft = false);

        /// <summary>
        /// 绘制Sprite符号
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="p">位置</param>
        /// <param name="width">每行宽度</param>
        /// <param name="symbols">字符索引值数组</param>
        /// <param name="color">颜色</param>
        /// <param name="font">字体图集</param>
        /// <param name="symbolAdditionalSpace">字间距</param>
        /// <param name="rightToLeft">右到左</param>
        void DrawSpriteText(IGFView context, GFPoint p, double width, ushort[] symbols, GFColor color, GFSpriteFont font, int symbolAdditionalSpace = 0, bool rightToLeft = false);

        /// <summary>
        /// 绘制Sprite文本
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="center">中心位置</param>
        /// <param name="text">文本</param>
        /// <param name="color">颜色</param>
        /// <param name="font">字体图集</param>
        /// <param name="symbolAdditionalSpace">每个字符距离的额外距离</param>
        /// <param name="rightToLeft">右到左</param>
        void DrawSpriteTextCenter(IGFView context, GFPoint center, string text, GFColor color, GFSpriteFont font, int symbolAdditionalSpace = 0, bool rightToLeft = false);

        /// <summary>
        /// 绘制Sprite文本
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="center">中心位置</param>
        /// <param name="symbols">符号列表</param>
        /// <param name="color">颜色</param>
        /// <param name="font">字体图集</param>
        /// <param name="symbolAdditionalSpace">每个字符距离的额外距离</param>
        /// <param name="rightToLeft">右到左</param>
        void DrawSpriteTextCenter(IGFView context, GFPoint center, ushort[] symbols, GFColor color, GFSpriteFont font, int symbolAdditionalSpace = 0, bool rightToLeft = false);

        /// <summary>
        ///     创建新的DrawableImage
        /// </summary>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="drawingCallback">绘制方法</param>
        /// <returns>绘制好的IGFDrawableImage</returns>
        IGFDrawableImage CreateDrawableImage(int width, int height, Action<IGFView, IGFDrawingContext> drawingCallback);


        /// <summary>
        ///     对DrawableImage进行绘制
        /// </summary>
        /// <param name="target">目标DrawableImage</param>
        /// <param name="preserveImageContent">是否保留DrawableImage原有的内容</param>
        /// <param name="drawingCallback">绘制方法</param>
        void CreateDrawingContext(IGFDrawableImage target, bool preserveImageContent, Action<IGFView, IGFDrawingContext> drawingCallback);

        /// <summary>
        /// Returns free-form text. This interface fixes no format for it, so it is suited to
        /// display, not to parsing.
        /// </summary>
        string GetPerformanceInfo();
    }
}

namespace WELRANIA.GF.DataTypes
{
    /// <summary>
    /// 颜色信息
    /// </summary>
    public struct GFColor : WELRANIA.Utils.Serialization.IRDNTBinary
    {
        /// <summary>
        /// 颜色透明
        /// </summary>
        public static readonly GFColor Transparent = 0x00000000u;
        /// <summary>
        /// 颜色：透明白
        /// </summary>
        public static readonly GFColor TransparentWhite = 0x00ffffffu;
        /// <summary>
        /// 颜色：爱丽丝蓝
        /// </summary>
        public static readonly GFColor AliceBlue = 0xfffff8f0u;
        /// <summary>
        /// 颜色：古董白
        /// </summary>
        public static readonly GFColor AntiqueWhite = 0xffd7ebfau;
        /// <summary>
        /// 颜色：浅绿色
        /// </summary>
        public static readonly GFColor Aqua = 0xffffff00u;
        /// <summary>
        /// 颜色：碧绿色
        /// </summary>
        public static readonly GFColor Aquamarine = 0xffd4ff7fu;
        /// <summary>
        /// 颜色： 蔚蓝色
        /// </summary>
        public static readonly GFColor Azure = 0xfffffff0u;
        /// <summary>
        /// 颜色： 米色
        /// </summary>
        public static readonly GFColor Beige = 0xffdcf5f5u;
        /// <summary>
        /// 颜色： 陶坯黄
        /// </summary>
        public static readonly GFColor Bisque = 0xffc4e4ffu;
        /// <summary>
        /// 颜色： 黑色
        /// </summary>
        public static readonly GFColor Black = 0xff000000u;
        /// <summary>
        /// 颜色： 杏仁白
        /// </summary>
        public static readonly GFColor BlanchedAlmond = 0xffcdebffu;
        /// <summary>
        /// 颜色：蓝色
        /// </summary>
        public static readonly GFColor Blue = 0xffff0000u;
        /// <summary>
        /// 颜色： 蓝紫色
        /// </summary>
        public static readonly GFColor BlueViolet = 0xffe22b8au;
        /// <summary>
        /// 颜色：茶色
        /// </summary>
        public static readonly GFColor Brown = 0xff2a2aa5u;
        /// <summary>
        /// 颜色：实木色
        /// </summary>
        public static readonly GFColor BurlyWood = 0xff87b8deu;
        /// <summary>
        /// 颜色：军服绿
        /// </summary>
        public static readonly GFColor CadetBlue = 0xffa09e5fu;
        /// <summary>
        /// 颜色： 黄绿色
        /// </summary>
        public static readonly GFColor Chartreuse = 0xff00ff7fu;
        /// <summary>
        /// 颜色：巧克力色
        /// </summary>
        public static readonly GFColor Chocolate = 0xff1e69d2u;
        /// <summary>
        /// 颜色： 珊瑚红
        /// </summary>
        public static readonly GFColor Coral = 0xff507fffu;
        /// <summary>
        /// 颜色： 矢车菊蓝
        /// </summary>
        public static readonly GFColor CornflowerBlue = 0xffed9564u;
        /// <summary>
        /// 颜色： 玉米丝色
        /// </summary>
        public static readonly GFColor Cornsilk = 0xffdcf8ffu;
        /// <summary>
        /// 颜色：深红
        /// </summary>
        public static readonly GFColor Crimson = 0xff3c14dcu;
        /// <summary>
        /// 颜色： 青色
        /// </summary>
        public static readonly GFColor Cyan = 0xffffff00u;
        /// <summary>
        /// 颜色： 深蓝
        /// </summary>
        public static readonly GFColor DarkBlue = 0xff8b0000u;
        /// <summary>
        /// 颜色：深青色
        /// </summary>
        public static readonly GFColor DarkCyan = 0xff8b8b00u;
        /// <summary>
        /// 颜色： 暗金黄
        /// </summary>
        public static readonly GFColor DarkGoldenrod = 0xff0b86b8u;
        /// <summary>
        /// 颜色： 深灰
        /// </summary>
        public static readonly GFColor DarkGray = 0xffa9a9a9u;
        /// <summary>
        /// 颜色： 深绿
        /// </summary>
        public static readonly GFColor DarkGreen = 0xff006400u;
        /// <summary>
        /// 颜色：暗黄褐
        /// </summary>
        public static readonly GFColor DarkKhaki = 0xff6bb7bdu;
        /// <summary>
        /// 颜色： 深洋红
        /// </summary>
        public static readonly GFColor DarkMagenta = 0xff8b008bu;
        /// <summary>
        /// 颜色：暗橄榄绿
        /// </summary>
        public static readonly GFColor DarkOliveGreen = 0xff2f6b55u;
        /// <summary>
        /// 颜色： 深橙
        /// </summary>
        public static readonly GFColor DarkOrange = 0xff008cffu;
        /// <summary>
        /// 颜色：深兰花紫
        /// </summary>
        public static readonly GFColor DarkOrchid = 0xffcc3299u;
        /// <summary>
        /// 颜色： 深红色
        /// </summary>
        public static readonly GFColor DarkRed = 0xff00008bu;
        /// <summary>
        /// 颜色： 深鲑红
        /// </summary>
        public static readonly GFColor DarkSalmon = 0xff7a96e9u;
        /// <summary>
        /// 颜色：深海绿
        /// </summary>
        public static readonly GFColor DarkSeaGreen = 0xff8bbc8fu;
        /// <summary>
        /// 颜色：深灰板岩蓝
        /// </summary>
        public static readonly GFColor DarkSlateBlue = 0xff8b3d48u;
        /// <summary>
        /// 颜色：深灰板岩色
        /// </summary>
        public static readonly GFColor DarkSlateGray = 0xff4f4f2fu;
        /// <summary>
        /// 颜色： 暗绿宝石
        /// </summary>
        public static readonly GFColor DarkTurquoise = 0xffd1ce00u;
        /// <summary>
        /// 颜色：深紫
        /// </summary>
        public static readonly GFColor DarkViolet = 0xffd30094u;
        /// <summary>
        /// 颜色： 深粉
        /// </summary>
        public static readonly GFColor DeepPink = 0xff9314ffu;
        /// <summary>
        /// 颜色： 天蓝
        /// </summary>
        public static readonly GFColor DeepSkyBlue = 0xffffbf00u;
        /// <summary>
        /// 颜色： 暗灰色
        /// </summary>
        public static readonly GFColor DimGray = 0xff696969u;
        /// <summary>
        /// 颜色：闪蓝色
        /// </summary>
        public static readonly GFColor DodgerBlue = 0xffff901eu;
        /// <summary>
        /// 颜色：火砖色
        /// </summary>
        public static readonly GFColor Firebrick = 0xff2222b2u;
        /// <summary>
        /// 颜色：花卉白
        /// </summary>
        public static readonly GFColor FloralWhite = 0xfff0faffu;
        /// <summary>
        /// 颜色：森林绿
        /// </summary>
        public static readonly GFColor ForestGreen = 0xff228b22u;
        /// <summary>
        /// 颜色：紫红色
        /// </summary>
        public static readonly GFColor Fuchsia = 0xffff00ffu;
        /// <summary>
        /// 颜色：淡灰
        /// </summary>
        public static readonly GFColor Gainsboro = 0xffdcdcdcu;
        /// <summary>
        /// 颜色：幽灵白
        /// </summary>
        public static readonly GFColor GhostWhite = 0xfffff8f8u;
        /// <summary>
        /// 颜色：金色
        /// </summary>
        public static readonly GFColor Gold = 0xff00d7ffu;
        /// <summary>
        /// 颜色：金菊黄
        /// </summary>
        public static readonly GFColor Goldenrod = 0xff20a5dau;
        /// <summary>
        /// 颜色：灰色
        /// </summary>
        public static readonly GFColor Gray = 0xff808080u;
        /// <summary>
        /// 颜色：绿色
        /// </summary>
        public static readonly GFColor Green = 0xff008000u;
        /// <summary>
        /// 颜色：绿黄色
        /// </summary>
        public static readonly GFColor GreenYellow = 0xff2fffadu;
        /// <summary>
        /// 颜色：蜂蜜白
        /// </summary>
        public static readonly GFColor Honeydew = 0xfff0fff0u;
        /// <summary>
        /// 颜色：艳粉色
        /// </summary>
        public static readonly GFColor HotPink = 0xffb469ffu;
        /// <summary>
        /// 颜色：印度红
        /// </summary>
        public static readonly GFColor IndianRed = 0xff5c5ccdu;
        /// <summary>
        /// 颜色：靛青
        /// </summary>
        public static readonly GFColor Indigo = 0xff82004bu;
        /// <summary>
        /// 颜色：象牙白
        /// </summary>
        public static readonly GFColor Ivory = 0xfff0ffffu;
        /// <summary>
        /// 颜色：黄褐色
        /// </summary>
        public static readonly GFColor Khaki = 0xff8ce6f0u;
        /// <summary>
        /// 颜色：薰紫色
        /// </summary>
        public static readonly GFColor Lavender = 0xfffae6e6u;
        /// <summary>
        /// 颜色：淡紫红
        /// </summary>
        public static readonly GFColor LavenderBlush = 0xfff5f0ffu;
        /// <summary>
        /// 颜色：亮绿色
        /// </summary>
        public static readonly GFColor LawnGreen = 0xff00fc7cu;
        /// <summary>
        /// 颜色：柠檬白
        /// </summary>
        public static readonly GFColor LemonChiffon = 0xffcdfaffu;
        /// <summary>
        /// 颜色：亮蓝色
        /// </summary>
        public static readonly GFColor LightBlue = 0xffe6d8adu;
        /// <summary>
        /// 颜色：亮珊瑚红
        /// </summary>
        public static readonly GFColor LightCoral = 0xff8080f0u;
        /// <summary>
        /// 颜色：亮青色
        /// </summary>
        public static readonly GFColor LightCyan = 0xffffffe0u;
        /// <summary>
        /// 颜色：亮金黄色
        /// </summary>
        public static readonly GFColor LightGoldenrodYellow = 0xffd2fafau;
        /// <summary>
        /// 颜色：亮灰色
        /// </summary>
        public static readonly GFColor LightGray = 0xffd3d3d3u;
        /// <summary>
        /// 颜色：亮绿色
        /// </summary>
        public static readonly GFColor LightGreen = 0xff90ee90u;
        /// <summary>
        /// 颜色：亮粉色
        /// </summary>
        public static readonly GFColor LightPink = 0xffc1b6ffu;
        /// <summary>
        /// 颜色：亮鲑红
        /// </summary>
        public static readonly GFColor LightSalmon = 0xff7aa0ffu;
        /// <summary>
        /// 颜色：亮海绿
        /// </summary>
        public static readonly GFColor LightSeaGreen = 0xffaab220u;
        /// <summary>
        /// 颜色：亮天蓝色
        /// </summary>
        public static readonly GFColor LightSkyBlue = 0xffface87u;
        /// <summary>
        /// 颜色：亮灰板岩色
        /// </summary>
        public static readonly GFColor LightSlateGray = 0xff998877u;
        /// <summary>
        /// 颜色：亮钢蓝色
        /// </summary>
        public static readonly GFColor LightSteelBlue = 0xffdec4b0u;
        /// <summary>
        /// 颜色：亮黄色
        /// </summary>
        public static readonly GFColor LightYellow = 0xffe0ffffu;
        /// <summary>
        /// 颜色：酸橙绿
        /// </summary>
        public static readonly GFColor Lime = 0xff00ff00u;
        /// <summary>
        /// 颜色：橙绿色
        /// </summary>
        public static readonly GFColor LimeGreen = 0xff32cd32u;
        /// <summary>
        /// 颜色：亚麻布色
        /// </summary>
        public static readonly GFColor Linen = 0xffe6f0fau;
        /// <summary>
        /// 颜色：洋红色
        /// </summary>
        public static readonly GFColor Magenta = 0xffff00ffu;
        /// <summary>
        /// 颜色：栗色
        /// </summary>
        public static readonly GFColor Maroon = 0xff000080u;
        /// <summary>
        /// 颜色：中碧绿
        /// </summary>
        public static readonly GFColor MediumAquamarine = 0xffaacd66u;
        /// <summary>
        /// 颜色： 中蓝
        /// </summary>
        public static readonly GFColor MediumBlue = 0xffcd0000u;
        /// <summary>
        /// 颜色： 中粉紫
        /// </summary>
        public static readonly GFColor MediumOrchid = 0xffd355bau;
        /// <summary>
        /// 颜色： 中紫色
        /// </summary>
        public static readonly GFColor MediumPurple = 0xffdb7093u;
        /// <summary>
        /// 颜色： 中海绿
        /// </summary>
        public static readonly GFColor MediumSeaGreen = 0xff71b33cu;
        /// <summary>
        /// 颜色：中灰蓝色
        /// </summary>
        public static readonly GFColor MediumSlateBlue = 0xffee687bu;
        /// <summary>
        /// 颜色：中春绿色
        /// </summary>
        public static readonly GFColor MediumSpringGreen = 0xff9afa00u;
        /// <summary>
        /// 颜色：中绿宝石
        /// </summary>
        public static readonly GFColor MediumTurquoise = 0xffccd148u;
        /// <summary>
        /// 颜色：中紫罗兰红
        /// </summary>
        public static readonly GFColor MediumVioletRed = 0xff8515c7u;
        /// <summary>
        /// 颜色：午夜蓝
        /// </summary>
        public static readonly GFColor MidnightBlue = 0xff701919u;
        /// <summary>
        /// 颜色：薄荷乳白
        /// </summary>
        public static readonly GFColor MintCream = 0xfffafff5u;
        /// <summary>
        /// 颜色：浅玫瑰红
        /// </summary>
        public static readonly GFColor MistyRose = 0xffe1e4ffu;
        /// <summary>
        /// 颜色：鹿皮色
        /// </summary>
        public static readonly GFColor Moccasin = 0xffb5e4ffu;
        /// <summary>
        /// 颜色：那瓦白
        /// </summary>
        public static readonly GFColor NavajoWhite = 0xffaddeffu;
        /// <summary>
        /// 颜色：引航蓝
        /// </summary>
        public static readonly GFColor Navy = 0xff800000u;
        /// <summary>
        /// 颜色：麻纱白
        /// </summary>
        public static readonly GFColor OldLace = 0xffe6f5fdu;
        /// <summary>
        /// 颜色：橄榄色
        /// </summary>
        public static readonly GFColor Olive = 0xff008080u;
        /// <summary>
        /// 颜色：橄榄褐色
        /// </summary>
        public static readonly GFColor OliveDrab = 0xff238e6bu;
        /// <summary>
        /// 颜色：橙色
        /// </summary>
        public static readonly GFColor Orange = 0xff00a5ffu;
        /// <summary>
        /// 颜色：橙红色
        /// </summary>
        public static readonly GFColor OrangeRed = 0xff0045ffu;
        /// <summary>
        /// 颜色：粉紫色
        /// </summary>
        public static readonly GFColor Orchid = 0xffd670dau;
        /// <summary>
        /// 颜色：苍金黄
        /// </summary>
        public static readonly GFColor PaleGoldenrod = 0xffaae8eeu;
        /// <summary>
        /// 颜色：苍绿色
        /// </summary>
        public static readonly GFColor PaleGreen = 0xff98fb98u;
        /// <summary>
        /// 颜色： 苍绿宝石
        /// </summary>
        public static readonly GFColor PaleTurquoise = 0xffeeeeafu;
        /// <summary>
        /// 颜色：苍紫罗兰红
        /// </summary>
        public static readonly GFColor PaleVioletRed = 0xff9370dbu;
        /// <summary>
        /// 颜色：番木色
        /// </summary>
        public static readonly GFColor PapayaWhip = 0xffd5efffu;
        /// <summary>
        /// 颜色：粉扑色
        /// </summary>
        public static readonly GFColor PeachPuff = 0xffb9daffu;
        /// <summary>
        /// 颜色：秘鲁色
        /// </summary>
        public static readonly GFColor Peru = 0xff3f85cdu;
        /// <summary>
        /// 颜色：粉色
        /// </summary>
        public static readonly GFColor Pink = 0xffcbc0ffu;
        /// <summary>
        /// 颜色：洋李色
        /// </summary>
        public static readonly GFColor Plum = 0xffdda0ddu;
        /// <summary>
        /// 颜色：粉蓝色
        /// </summary>
        public static readonly GFColor PowderBlue = 0xffe6e0b0u;
        /// <summary>
        /// 颜色：紫色
        /// </summary>
        public static readonly GFColor Purple = 0xff800080u;
        /// <summary>
        /// 颜色：红色
        /// </summary>
        public static readonly GFColor Red = 0xff0000ffu;
        /// <summary>
        /// 颜色：玫瑰棕色
        /// </summary>
        public static readonly GFColor RosyBrown = 0xff8f8fbcu;
        /// <summary>
        /// 颜色：皇家蓝
        /// </summary>
        public static readonly GFColor RoyalBlue = 0xffe16941u;
        /// <summary>
        /// 颜色：重褐色
        /// </summary>
        public static readonly GFColor SaddleBrown = 0xff13458bu;
        /// <summary>
        /// 颜色：鲑红色
        /// </summary>
        public static readonly GFColor Salmon = 0xff7280fau;
        /// <summary>
        /// 颜色：沙褐色
        /// </summary>
        public static readonly GFColor SandyBrown = 0xff60a4f4u;
        /// <summary>
        /// 颜色：海绿色
        /// </summary>
        public static readonly GFColor SeaGreen = 0xff578b2eu;
        /// <summary>
        /// 颜色：海贝壳色
        /// </summary>
        public static readonly GFColor SeaShell = 0xffeef5ffu;
        /// <summary>
        /// 颜色：赭色
        /// </summary>
        public static readonly GFColor Sienna = 0xff2d52a0u;
        /// <summary>
        /// 颜色：银色
        /// </summary>
        public static readonly GFColor Silver = 0xffc0c0c0u;
        /// <summary>
        /// 颜色：天蓝色
        /// </summary>
        public static readonly GFColor SkyBlue = 0xffebce87u;
        /// <summary>
        /// 颜色：石蓝色
        /// </summary>
        public static readonly GFColor SlateBlue = 0xffcd5a6au;
        /// <summary>
        /// 颜色：灰板岩色
        /// </summary>
        public static readonly GFColor SlateGray = 0xff908070u;
        /// <summary>
        /// 颜色：雪白
        /// </summary>
        public static readonly GFColor Snow = 0xfffafaffu;
        /// <summary>
        /// 颜色：春绿色
        /// </summary>
        public static readonly GFColor SpringGreen = 0xff7fff00u;
        /// <summary>
        /// 颜色：铁青色
        /// </summary>
        public static readonly GFColor SteelBlue = 0xffb48246u;
        /// <summary>
        /// 颜色：茶色
        /// </summary>
        public static readonly GFColor Tan = 0xff8cb4d2u;
        /// <summary>
        /// 颜色：水鸭色
        /// </summary>
        public static readonly GFColor Teal = 0xff808000u;
        /// <summary>
        /// 颜色：蓟色
        /// </summary>
        public static readonly GFColor Thistle = 0xffd8bfd8u;
        /// <summary>
        /// 颜色：番茄色
        /// </summary>
        public static readonly GFColor Tomato = 0xff4763ffu;
        /// <summary>
        /// 颜色：绿宝石
        /// </summary>
        public static readonly GFColor Turquoise = 0xffd0e040u;
        /// <summary>
        /// 颜色：紫罗兰色
        /// </summary>
        public static readonly GFColor Violet = 0xffee82eeu;
        /// <summary>
        /// 颜色：浅黄色
        /// </summary>
        public static readonly GFColor Wheat = 0xffb3def5u;
        /// <summary>
        /// 颜色：白色
        /// </summary>
        public static readonly GFColor White = 0xffffffffu;
        /// <summary>
        /// 颜色：白烟色
        /// </summary>
        public static readonly GFColor WhiteSmoke = 0xfff5f5f5u;
        /// <summary>
        /// 颜色：黄色
        /// </summary>
        public static readonly GFColor Yellow = 0xff00ffffu;
        /// <summary>
        /// 颜色：黄绿色
        /// </summary>
        public static readonly GFColor YellowGreen = 0xff32cd9au;

        /// <summary>
        /// Packed colour value: red in the low byte, then green, blue, and alpha in the top byte. A
        /// uint literal such as 0xff0000ffu therefore reads as A, B, G, R from left to right, so it
        /// is opaque red, not blue.
        /// </summary>
        public uint ColorValueRGBA;

        /// <summary>
        /// Each channel getter masks one byte out of ColorValueRGBA. Keep these shifts in step with
        /// the byte-wise constructor, with WriteObjectData and with the presets, or stored colours
        /// will come back with their channels swapped.
        /// </summary>
        public byte R { get => (byte)(ColorValueRGBA & 0xff); }
        public byte G { get => (byte)((ColorValueRGBA >> 8) & 0xff); }
        public byte B { get => (byte)((ColorValueRGBA >> 16) & 0xff); }
        /// <summary>
        /// No mask is needed for alpha because a right shift of a uint by 24 leaves only the top
        /// byte.
        /// </summary>
        public byte A { get => (byte)(ColorValueRGBA >> 24); }

        /// <summary>
        /// Only alpha is tested here. TransparentWhite (0x00ffffff) counts as transparent even
        /// though its colour bytes are not zero.
        /// </summary>
        public bool IsTransparent { get => ColorValueRGBA >> 24 == 0; }

        /// <summary>
        /// Only alpha is scaled, and the result is truncated toward zero, not rounded. For example,
        /// A=255 at 0.5 gives 127.5, which becomes 127.
        /// </summary>
        public static GFColor operator *(GFColor c, double opacity)
        {
            return new GFColor(c.R, c.G, c.B, (byte)(c.A * opacity));
        }

        public static GFColor operator *(GFColor c, float opacity)
        {
            return new GFColor(c.R, c.G, c.B, (byte)(c.A * opacity));
        }

        // 叠加
        public static GFColor operator +(GFColor c1, GFColor c2)
        {
            int channel;
            uint rslt = 0;
            double c2o = ((double)c2.A) / 255;

            rslt += (uint)c1.A << 24; // 图层无透明度变化

            // Multiplying by c2o produces a double, and the int cast truncates it. The weighted
            // amount is therefore rounded down before it is added.
            channel = (int)(c1.B) + (int)(c2.B * c2o);
            // Clamping is done in int before the shift, so a channel sum such as 300 saturates to
            // 255. Without the clamp it would spill into the next channel's byte.
            if (channel < 0x00) channel = 0x00; else if (channel > 0xff) channel = 0xff;
            rslt += (uint)(channel << 16);

            channel = (int)(c1.G) + (int)(c2.G * c2o);
            if (channel < 0x00) channel = 0x00; else if (channel > 0xff) channel = 0xff;
            rslt += (uint)(channel << 8);

            channel = (int)(c1.R) + (int)(c2.R * c2o);
            if (channel < 0x00) channel = 0x00; else if (channel > 0xff) channel = 0xff;
            rslt += (uint)(channel);

            return (GFColor)rslt; // 图层无透明度变化
        }

        // 不支持颜色不透明度变化
        public static GFColor operator -(GFColor c1, GFColor c2)
        {
            int channel;
            uint rslt = 0;
            double c2o = ((double)c2.A) / 255;

            rslt += (uint)c1.A << 24; // 图层无透明度变化

            channel = (int)(c1.B) - (int)(c2.B * c2o);
            // In this operator only the lower bound can be reached, because the value is a byte
            // minus a non-negative amount.
            if (channel < 0x00) channel = 0x00; else if (channel > 0xff) channel = 0xff;
            rslt += (uint)(channel << 16);

            channel = (int)(c1.G) - (int)(c2.G * c2o);
            if (channel < 0x00) channel = 0x00; else if (channel > 0xff) channel = 0xff;
            rslt += (uint)(channel << 8);

            channel = (int)(c1.R) - (int)(c2.R * c2o);
            if (channel < 0x00) channel = 0x00; else if (channel > 0xff) channel = 0xff;
            rslt += (uint)(channel);

            return (GFColor)rslt; // 图层无透明度变化
        }

        public static implicit operator GFColor(uint value)
        {
            return new GFColor(value);
        }
        public static implicit operator uint(GFColor value)
        {
            return value.ColorValueRGBA;
        }

        public GFColor(uint colorRGBA)
        {
            this.ColorValueRGBA = colorRGBA;
        }

        public GFColor(byte r, byte g, byte b, byte a)
        {
            // Channels are assembled in the same order the getters read them: r in the low byte
            // and a in the top byte. Each channel is at most 0xff, so the additions never carry
            // into a neighbouring byte.
            this.ColorValueRGBA = ((uint)a << 24) + ((uint)b << 16) + ((uint)g << 8) + r;
        }

        /// <summary>
        /// Writes exactly 4 bytes, using BinaryWriter's little-endian order. In the stream the
        /// bytes therefore appear as R, G, B, A.
        /// </summary>
        public void WriteObjectData(System.IO.BinaryWriter bw)
        {
            bw.Write(this.ColorValueRGBA);
        }

        /// <summary>
        /// Reads back the 4 bytes written by WriteObjectData. Both methods must change together.
        /// </summary>
        public void ReadObjectData(System.IO.BinaryReader br)
        {
            this.ColorValueRGBA = br.ReadUInt32();
        }
    }
}

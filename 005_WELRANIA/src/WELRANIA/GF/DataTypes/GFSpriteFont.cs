namespace WELRANIA.GF.DataTypes {
    using System;
    using System.Linq;
    using WELRANIA.GF.ExternalServices;
    using WELRANIA.Utils;

    /// <summary>
    /// Maps a contiguous run of UTF-16 code units, beginning at StartingUnicodeIndex, to rectangles
    /// in one sprite image. The position, size and flag arrays are parallel and indexed by code
    /// minus StartingUnicodeIndex.
    /// </summary>
    public sealed class GFSpriteFont {

        public const byte FLAG_NONE = 0;
        //
        // Indicates the next symbol in the string should be directly placed close to this symbol.
        // e.g. This symbol contains the first part of an arabic symbombol.
        //
        public const byte FLAG_NON_BREAKABLE = 1;
        //
        // Indicates this symbol should be placed without updating the horizontal drawing position.
        // e.g. This symbol is a non-spacing vowel such as Hebrew names patterns.
        //
        public const byte FLAG_NO_ADVANCE = 2;
        //
        // Indicates this symbol should align itself from right to left.
        //
        public const byte FLAG_X_ALIGN_REVERSED = 4;
        //
        // Indicates this symbol should align itself from bottom to top.
        //
        public const byte FLAG_Y_ALIGN_REVERSED = 8;

        public IGFImage SpriteImage { get; private set; }
        public ushort StartingUnicodeIndex { get; private set; }
        public WELRANIAVector2I[] SymbolPositions { get; private set; }
        public WELRANIAVector2I[] SymbolSizes { get; private set; }
        public byte[] SymbolFlags { get; private set; }

        /// <summary>
        /// -1 when invalid, which makes IsDefined false for every code.
        /// </summary>
        public int SymbolTotalCount { get { return IsValid ? SymbolPositions.Length : -1; } }

        public bool IsValid {
            get {
                // All three arrays must exist and share one length, and the last code must not
                // pass 0xffff.
                return (SpriteImage != null && SymbolPositions != null && SymbolSizes != null && SymbolFlags != null &&
                    SymbolPositions.Length == SymbolSizes.Length && SymbolSizes.Length == SymbolFlags.Length &&
                    !(SymbolPositions.Length + StartingUnicodeIndex > 0xffff));
            }
        }

        public bool IsDefined (ushort unicode) {
            // The upper bound is exclusive: start 32 with 96 symbols defines 32 through 127.
            return unicode >= StartingUnicodeIndex && unicode < StartingUnicodeIndex + SymbolTotalCount;
        }

        /// <summary>
        /// Has no range check. Call it only after IsDefined, or the result indexes outside the
        /// arrays.
        /// </summary>
        public int UnicodeIndexToInternal (ushort unicode) {
            return unicode - StartingUnicodeIndex;
        }

        /// <summary>
        /// The arrays come back zeroed, so every position and size must be filled by the caller
        /// before symbols draw anything visible. A null image leaves the font invalid.
        /// </summary>
        public static GFSpriteFont CreateCustom (IGFImage image, ushort startingUnicodeIndex, int symbolTotalCount) {
            var ret = new GFSpriteFont ();
            ret.SpriteImage = image;
            ret.StartingUnicodeIndex = startingUnicodeIndex;
            ret.SymbolPositions = new WELRANIAVector2I [symbolTotalCount];
            ret.SymbolSizes = new WELRANIAVector2I [symbolTotalCount];
            ret.SymbolFlags = new byte [symbolTotalCount];
            return ret;
        }

        /// <summary>
        /// Needs a square image whose side divides by 16. It yields 256 equal cells in row-major
        /// order, code = row * 16 + column. On a 256x256 image, code 0x41 sits at (16, 64) with
        /// size 16x16. All flags stay zero.
        /// </summary>
        public static GFSpriteFont CreateMonospace16x16 (IGFImage image) {
            if (image == null || image.Width != image.Height || image.Width % 16 != 0) {
                throw new ArgumentException ("Invalid image for monospace 16 * 16 sprite font.");
            }
            var symbolSize = image.Width / 16;
            var ret = new GFSpriteFont ();
            ret.SpriteImage = image;
            ret.StartingUnicodeIndex = 0;
            ret.SymbolPositions = new WELRANIAVector2I [256];
            ret.SymbolSizes = new WELRANIAVector2I [256];
            for (int y = 0; y < 16; ++y) {
                for (int x = 0; x < 16; ++x) {
                    var index = y * 16 + x;
                    ret.SymbolPositions [index] = new WELRANIAVector2I (x * symbolSize, y * symbolSize);
                    ret.SymbolSizes [index] = new WELRANIAVector2I (symbolSize, symbolSize);
                }
            }
            ret.SymbolFlags = new byte [256];
            return ret;
        }

    }

}

/*
 * An abstract drawing context. It leaves primitive, text and image-creation drawing to subclasses,
 * and builds sprite-font text and a transform stack on top. Each sprite symbol is mapped to the
 * font's internal index, with undefined symbols replaced by the glyph at StartingUnicodeIndex, and
 * drawn through the abstract DrawImage using that glyph's source rectangle in the sprite image.
 * There are three text layouts: single-line, width-wrapped and centred. Wrapping uses
 * SpriteTextGetNextNonBreakableSegmentLengthAndWidth to keep linked symbols together, and centring
 * measures the text first and then calls the single-line form. Transforms live in transformList,
 * and SaveTransformState and RestoreTransformState snapshot and replace that list.
 */
namespace WELRANIA.GF.Common {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WELRANIA.GF.DataTypes;
    using WELRANIA.GF.ExternalServices;
    using WELRANIA.GF.InternalServices;
    using WELRANIA.Utils;

    public abstract class GFCommonDC : IGFDrawingContext, IGFTransformable, IGFImageCreator {

        public object Tag { get; set; }

        protected DCBlendMode blendMode = DCBlendMode.Alpha;
        public virtual DCBlendMode BlendMode {
            get {
                return blendMode;
            }
            set {
                blendMode = value;
            }
        }

        // ---- Methods in IGFDrawingContext ----

        // Properties

        public abstract GFSize Size { get; }
        public abstract bool Visible { get; }

        // Drawing methods

        public abstract void DrawRect (IGFView context, GFRect rect, GFColor color, double width);
        public abstract void FillRect (IGFView context, GFRect rect, GFColor color);
        public abstract void DrawLine (IGFView context, GFPoint p1, GFPoint p2, GFColor color, double width);

        // Image drawing methods

        public abstract void DrawImage (IGFView context, IGFImage image, GFRect rect, GFColor color, GFRect? srcRect = null);

        /// <summary>
        /// Draws one line starting at p and returns the pen position after the last symbol, so a
        /// caller can keep drawing from there. A null or invalid font draws nothing and returns p.
        /// </summary>
        public virtual unsafe GFPoint DrawSpriteText (IGFView context, GFPoint p, ushort* symbolPtr, int symbolCount, GFColor color, GFSpriteFont font, int symbolAdditionalSpace = 0, bool rightToLeft = false) {
            if (font == null || !font.IsValid) {
                return p;
            }
            var drawingRect = new GFRect ();
            var fontImageSourceRectangle = new GFRect ();
            for (int i = 0; i < symbolCount; ++i) {
                var unicode = symbolPtr [i];
                if (!font.IsDefined (unicode)) {
                    // Undefined symbols are drawn as the font's first glyph instead of being
                    // skipped, so every symbol still takes up space.
                    unicode = font.StartingUnicodeIndex;
                }
                var internalIndex = font.UnicodeIndexToInternal (unicode);
                drawingRect.Position.X = p.X;
                drawingRect.Position.Y = p.Y;
                drawingRect.Size.Width = font.SymbolSizes [internalIndex].I1;
                drawingRect.Size.Height = font.SymbolSizes [internalIndex].I2;
                fontImageSourceRectangle.Position.X = font.SymbolPositions [internalIndex].I1;
                fontImageSourceRectangle.Position.Y = font.SymbolPositions [internalIndex].I2;
                fontImageSourceRectangle.Size.Width = font.SymbolSizes [internalIndex].I1;
                fontImageSourceRectangle.Size.Height = font.SymbolSizes [internalIndex].I2;
                byte symbolFlags = font.SymbolFlags [internalIndex];
                bool advanceAlreadyHandled = false;
                // A reversed-X glyph ends at the pen in left-to-right text and starts at the pen
                // in right-to-left text, and it never moves the pen. For example, with the pen at
                // x=100 and a glyph 8 wide, left-to-right: a normal glyph covers 100–108 and moves
                // the pen to 108 plus the extra spacing; a reversed one covers 92–100 and leaves
                // the pen at 100.
                if ((symbolFlags & GFSpriteFont.FLAG_X_ALIGN_REVERSED) > 0) {
                    if (!rightToLeft) {
                        drawingRect.Position.X -= drawingRect.Size.Width;
                    }
                    advanceAlreadyHandled = true;
                } else {
                    if (rightToLeft) {
                        drawingRect.Position.X -= drawingRect.Size.Width;
                    }
                }
                // A reversed-Y glyph sits above the pen, with its bottom edge at p.Y.
                if ((symbolFlags & GFSpriteFont.FLAG_Y_ALIGN_REVERSED) > 0) {
                    drawingRect.Position.Y -= drawingRect.Size.Height;
                }
                DrawImage (context, font.SpriteImage, drawingRect, color, fontImageSourceRectangle);
                if (!advanceAlreadyHandled && (symbolFlags & GFSpriteFont.FLAG_NO_ADVANCE) == 0) {
                    // The pen advances by the glyph width plus symbolAdditionalSpace, and moves
                    // left in right-to-left text.
                    p.Offset (rightToLeft ? -(drawingRect.Size.Width + symbolAdditionalSpace) : drawingRect.Size.Width + symbolAdditionalSpace, 0);
                }
            }
            return p;
        }

        public virtual unsafe GFPoint DrawSpriteText (IGFView context, GFPoint p, string text, GFColor color, GFSpriteFont font, int symbolAdditionalSpace = 0, bool rightToLeft = false) {
            // The string is pinned and read as 16-bit code units, so each half of a surrogate pair
            // is looked up as a separate symbol.
            fixed (char* charPtr = text) {
                return DrawSpriteText (context, p, (ushort*) charPtr, text.Length, color, font, symbolAdditionalSpace, rightToLeft);
            }
        }

        public virtual unsafe GFPoint DrawSpriteText (IGFView context, GFPoint p, ushort[] symbols, GFColor color, GFSpriteFont font, int symbolAdditionalSpace = 0, bool rightToLeft = false) {
            // The array is pinned through its first element so the pointer overload can read it.
            fixed (ushort* symbolPtr = &symbols [0]) {
                return DrawSpriteText (context, p, symbolPtr, symbols.Length, color, font, symbolAdditionalSpace, rightToLeft);
            }
        }

        /// <summary>
        /// Measures the segment starting at startIndex. I1 is the number of symbols and I2 is the
        /// width in pixels. The segment ends after the first symbol without FLAG_NON_BREAKABLE,
        /// which is included, or before an undefined symbol, which is excluded. Spacing is added
        /// only after linked symbols. Example: A (non-breakable, width 6), then B (width 5),
        /// spacing 1 gives I1=2, I2=6+1+5=12. An undefined first symbol gives (0,0).
        /// </summary>
        protected static unsafe WELRANIAVector2I SpriteTextGetNextNonBreakableSegmentLengthAndWidth (ushort* symbolPtr, int symbolCount, int startIndex, GFSpriteFont font, int symbolAdditionalSpace) {
            var ret = new WELRANIAVector2I ();
            for (int i = startIndex; i < symbolCount; ++i) {
                var unicode = symbolPtr [i];
                if (!font.IsDefined (unicode)) {
                    break;
                }
                var internalIndex = font.UnicodeIndexToInternal (unicode);
                var symbolFlags = font.SymbolFlags [internalIndex];
                ret.I2 += font.SymbolSizes [internalIndex].I1;
                ret.I1++;
                if ((symbolFlags & GFSpriteFont.FLAG_NON_BREAKABLE) == 0) {
                    break;
                }
                ret.I2 += symbolAdditionalSpace;
            }
            return ret;
        }

        /// <summary>
        /// Draws text inside a box of the given width, starting each row at p and moving whole
        /// segments to a new row when they do not fit. horizontalOffset is measured from p; in
        /// right-to-left text it starts at width and decreases.
        /// </summary>
        public virtual unsafe void DrawSpriteText (IGFView context, GFPoint p, double width, ushort* symbolPtr, int symbolCount, GFColor color, GFSpriteFont font, int symbolAdditionalSpace = 0, bool rightToLeft = false) {
            if (font == null || !font.IsValid) {
                return;
            }
            int index = 0;
            double horizontalOffset = rightToLeft ? width : 0;
            double verticalOffset = 0;
            int lastRowHeight = 0;
            var drawingRect = new GFRect ();
            var fontImageSourceRectangle = new GFRect ();
            while (index < symbolCount) {
                var len = SpriteTextGetNextNonBreakableSegmentLengthAndWidth (symbolPtr, symbolCount, index, font, symbolAdditionalSpace);
                // A zero-length segment means the symbol at index is undefined. It is treated as
                // one fallback glyph of that glyph's width so the loop still moves forward.
                if (len.I1 == 0) {
                    len.I1 = 1;
                    len.I2 = font.SymbolSizes [font.UnicodeIndexToInternal (font.StartingUnicodeIndex)].I1;
                }
                // The text wraps only if the segment overflows and the row already holds
                // something, so a segment wider than the box is drawn overflowing instead of
                // wrapping forever. Example: width 100, offset 90, segment 15 gives 105 > 100 with
                // offset > 0, so a new row starts at offset 0.
                if (rightToLeft ? (horizontalOffset - len.I2 < 0 && horizontalOffset < width) : (horizontalOffset + len.I2 > width && horizontalOffset > 0)) {
                    horizontalOffset = rightToLeft ? width : 0;
                    // Each row is as tall as the tallest glyph drawn on the previous row that is
                    // not Y-reversed.
                    verticalOffset += lastRowHeight;
                    // Reset the detection
                    lastRowHeight = 0;
                }
                if (len.I1 > 0) {
                    var end = index + len.I1;
                    while (index < end) {
                        var unicode = symbolPtr [index];
                        if (!font.IsDefined (unicode)) {
                            unicode = font.StartingUnicodeIndex;
                        }
                        var internalIndex = font.UnicodeIndexToInternal (unicode);
                        drawingRect.Position.X = p.X + horizontalOffset;
                        drawingRect.Position.Y = p.Y + verticalOffset;
                        drawingRect.Size.Width = font.SymbolSizes [internalIndex].I1;
                        drawingRect.Size.Height = font.SymbolSizes [internalIndex].I2;
                        fontImageSourceRectangle.Position.X = font.SymbolPositions [internalIndex].I1;
                        fontImageSourceRectangle.Position.Y = font.SymbolPositions [internalIndex].I2;
                        fontImageSourceRectangle.Size.Width = font.SymbolSizes [internalIndex].I1;
                        fontImageSourceRectangle.Size.Height = font.SymbolSizes [internalIndex].I2;
                        byte symbolFlags = font.SymbolFlags [internalIndex];
                        bool advanceAlreadyHandled = false;
                        if ((symbolFlags & GFSpriteFont.FLAG_X_ALIGN_REVERSED) > 0) {
                            if (!rightToLeft) {
                                drawingRect.Position.X -= drawingRect.Size.Width;
                            }
                            advanceAlreadyHandled = true;
                        } else {
                            if (rightToLeft) {
                                drawingRect.Position.X -= drawingRect.Size.Width;
                            }
                        }
                        if ((symbolFlags & GFSpriteFont.FLAG_Y_ALIGN_REVERSED) > 0) {
                            drawingRect.Position.Y -= drawingRect.Size.Height;
                        } else {
                            // Y-reversed glyphs extend upward from the row's top edge, so they do
                            // not add to the row height.
                            if (font.SymbolSizes [internalIndex].I2 > lastRowHeight) {
                                lastRowHeight = font.SymbolSizes [internalIndex].I2;
                            }
                        }
                        DrawImage (context, font.SpriteImage, drawingRect, color, fontImageSourceRectangle);
                        if (!advanceAlreadyHandled && (symbolFlags & GFSpriteFont.FLAG_NO_ADVANCE) == 0) {
                            horizontalOffset += rightToLeft ? -(drawingRect.Size.Width + symbolAdditionalSpace) : drawingRect.Size.Width + symbolAdditionalSpace;
                        }
                        ++index;
                    }
                }
            }
        }

        public virtual unsafe void DrawSpriteText (IGFView context, GFPoint p, double width, string text, GFColor color, GFSpriteFont font, int symbolAdditionalSpace = 0, bool rightToLeft = false) {
            fixed (char* charPtr = text) {
                DrawSpriteText (context, p, width, (ushort*) charPtr, text.Length, color, font, symbolAdditionalSpace, rightToLeft);
            }
        }

        public virtual unsafe void DrawSpriteText (IGFView context, GFPoint p, double width, ushort[] symbols, GFColor color, GFSpriteFont font, int symbolAdditionalSpace = 0, bool rightToLeft = false) {
            fixed (ushort* symbolPtr = &symbols [0]) {
                DrawSpriteText (context, p, width, symbolPtr, symbols.Length, color, font, symbolAdditionalSpace, rightToLeft);
            }
        }

        /// <summary>
        /// Centres the single-line layout on center. The measured width adds the glyph width plus
        /// spacing for every defined symbol, including the last, and leaves out undefined symbols
        /// even though they are drawn as fallbacks. Height is the tallest glyph that is not
        /// Y-reversed.
        /// </summary>
        public virtual unsafe void DrawSpriteTextCenter (IGFView context, GFPoint center, ushort* symbolPtr, int symbolCount, GFColor color, GFSpriteFont font, int symbolAdditionalSpace = 0, bool rightToLeft = false) {
            if (font == null || !font.IsValid) {
                return;
            }
            int totalWidth = 0;
            int maxHeight = 0;
            for (int i = 0; i < symbolCount; ++i) {
                var unicode = symbolPtr [i];
                if (!font.IsDefined (unicode)) {
                    continue;
                }
                var internalIndex = font.UnicodeIndexToInternal (unicode);
                totalWidth += font.SymbolSizes [internalIndex].I1 + symbolAdditionalSpace;
                var symbolFlags = font.SymbolFlags [internalIndex];
                if ((symbolFlags & GFSpriteFont.FLAG_Y_ALIGN_REVERSED) == 0) {
                    if (font.SymbolSizes [internalIndex].I2 > maxHeight) {
                        maxHeight = font.SymbolSizes [internalIndex].I2;
                    }
                }
            }
            // Halving uses integer division, so a total width of 41 gives 20. Left-to-right text
            // starts at center.X − 20; right-to-left text starts at center.X + 20 because it draws
            // leftward.
            var startingPosition = new GFPoint (rightToLeft ? center.X + totalWidth / 2 : center.X - totalWidth / 2, center.Y - maxHeight / 2);
            DrawSpriteText (context, startingPosition, symbolPtr, symbolCount, color, font, symbolAdditionalSpace, rightToLeft);
        }

        public virtual unsafe void DrawSpriteTextCenter (IGFView context, GFPoint center, string text, GFColor color, GFSpriteFont font, int symbolAdditionalSpace = 0, bool rightToLeft = false) {
            fixed (char* charPtr = text) {
                DrawSpriteTextCenter (context, center, (ushort*) charPtr, text.Length, color, font, symbolAdditionalSpace, rightToLeft);
            }
        }

        public virtual unsafe void DrawSpriteTextCenter (IGFView context, GFPoint center, ushort[] symbols, GFColor color, GFSpriteFont font, int symbolAdditionalSpace = 0, bool rightToLeft = false) {
            fixed (ushort* symbolPtr = &symbols [0]) {
                DrawSpriteTextCenter (context, center, symbolPtr, symbols.Length, color, font, symbolAdditionalSpace, rightToLeft);
            }
        }

        public abstract void DrawText (IGFView context, GFPoint p, string text, GFColor color, float size, string font, int simpleStyle);
        public abstract void DrawTextCenter (IGFView context, GFRect rect, string text, GFColor color, float size, string font, int simpleStyle);

        public abstract IGFImage GetTextImage (string text, float size, string font, int simpleStyle);

        public abstract IGFDrawableImage CreateDrawableImage (int width, int height, Action<IGFView, IGFDrawingContext> drawingCallback);
        public abstract void CreateDrawingContext (IGFDrawableImage target, bool preserveImageContent, Action<IGFView, IGFDrawingContext> drawingCallback);

        // ---- Methods in IGFDrawingContext End ----

        // GFTransform related

        protected WELRANIAList<GFTransform> transformList = new WELRANIAList<GFTransform> ();

        /// <summary>
        /// The list's end is the top of the stack, so the transform pushed last is the first one
        /// popped.
        /// </summary>
        public virtual void PushTransform (GFTransform transform) {
            transformList.Add (transform);
        }

        /// <summary>
        /// Pushes in enumeration order, one item at a time through the virtual single push. Popping
        /// them all again takes the item count.
        /// </summary>
        public virtual void PushTransform (IEnumerable<GFTransform> transforms) {
            foreach (var transform in transforms) {
                PushTransform (transform);
            }
        }

        /// <summary>
        /// Removes count entries from the top; zero or a negative count does nothing. Asking for
        /// more than the stack holds throws InvalidOperationException after the existing entries
        /// have already been removed.
        /// </summary>
        public virtual void PopTransform (int count) {
            while (count > 0) {
                if (transformList.Count > 0) {
                    transformList.RemoveAt (transformList.Count - 1);
                } else {
                    throw new InvalidOperationException ("No transform to pop.");
                }
                --count;
            }
        }

        /// <summary>
        /// Returns a new List copy, so later pushes and pops do not change the snapshot. Callers
        /// should treat the result as opaque and hand it back to RestoreTransformState.
        /// </summary>
        public virtual object SaveTransformState () {
            return transformList.ToList ();
        }

        public virtual void ResetTransform () {
            PopTransform (transformList.Count);
        }

        /// <summary>
        /// Accepts only a List&lt;GFTransform&gt;, such as one from SaveTransformState. Null or any
        /// other type throws ArgumentException and leaves the stack untouched. Otherwise the stack
        /// is cleared and the saved transforms are pushed back in their original order.
        /// </summary>
        public virtual void RestoreTransformState (object stateObject) {
            var savedTransforms = stateObject as List<GFTransform>;
            if (savedTransforms != null) {
                ResetTransform ();
                foreach (var transform in savedTransforms) {
                    PushTransform (transform);
                }
            } else {
                throw new ArgumentException ("Invalid state object.");
            }
        }

        // Others

        public abstract string GetPerformanceInfo ();

    }
}

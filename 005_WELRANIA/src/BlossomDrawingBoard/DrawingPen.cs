/*
 * Defines the pen record carried by drawing commands: a BGRA colour, a stroke width and a shape
 * kind. Pack = 1 with sequential layout gives a fixed 8-byte layout (4 colour bytes, 2 width
 * bytes, 1 shape byte, 1 padding byte).
 */
using System;
using System.Runtime.InteropServices;

namespace BlossomDrawingBoard
{
    // **** DO NOT CHANGE THIS ****
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DrawingPen
    {
        public byte B;
        public byte G;
        public byte R;
        public byte A;
        public UInt16 Width;
        public Shape PenShape;
        /// <summary>
        /// The padding byte brings the struct to an even 8 bytes; the constructor lets a caller set
        /// it, but nothing else reads it.
        /// </summary>
        private byte padding;

        public enum Shape : byte
        {
            None = 0,
            Ellipse,
            Rectangle,
            Line
        }

        public DrawingPen(byte b, byte g, byte r, byte a, UInt16 width, 
            Shape penShape = Shape.None, byte padding = 0)
        {
            this.B = b;
            this.G = g;
            this.R = r;
            this.A = a;
            this.Width = width;
            this.PenShape = penShape;
            this.padding = padding;
        }
    }
}

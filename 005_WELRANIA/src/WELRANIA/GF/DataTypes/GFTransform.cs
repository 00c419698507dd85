/*
 * A single transform stored as a type tag with five generic doubles; Type decides what D1–D5 mean.
 * Translate uses D1 and D2 as offsets, Scale uses them as factors, Clip uses D1–D4 as a rectangle
 * and D5 as its rotation, Rotate uses D1 and D2 as the centre and D3 as the angle, and Opacity
 * uses D1. Fields a type does not use stay zero. These values are what GFCommonDC pushes onto its
 * transform stack.
 */
namespace WELRANIA.GF.DataTypes {
    using System;
    using System.IO;
    using WELRANIA.Utils;
    using WELRANIA.Utils.Serialization;

    public struct GFTransform : IRDNTBinary {

        public TransformType Type;
        public double D1, D2, D3, D4, D5;

        /// <summary>
        /// Only Type is set here, and all five doubles are zero.
        /// </summary>
        public static GFTransform CreateDummy () {
            return new GFTransform () {
                Type = TransformType.Dummy
            };
        }

        public static GFTransform CreateTranslate (GFPoint p) {
            return new GFTransform () {
                Type = TransformType.Translate,
                D1 = p.X,
                D2 = p.Y
            };
        }

        public static GFTransform CreateTranslate (double x, double y) {
            return new GFTransform () {
                Type = TransformType.Translate,
                D1 = x,
                D2 = y
            };
        }

        public static GFTransform CreateScale (GFSize s) {
            return new GFTransform () {
                Type = TransformType.Scale,
                D1 = s.Width,
                D2 = s.Height
            };
        }

        public static GFTransform CreateScale (double w, double h) {
            return new GFTransform () {
                Type = TransformType.Scale,
                D1 = w,
                D2 = h
            };
        }

        /// <summary>
        /// This overload copies the rectangle's rotation into D5.
        /// </summary>
        public static GFTransform CreateClip (GFRect c) {
            return new GFTransform () {
                Type = TransformType.Clip,
                D1 = c.X,
                D2 = c.Y,
                D3 = c.Width,
                D4 = c.Height,
                D5 = c.Rotation
            };
        }

        public static GFTransform CreateClip (GFPoint p, GFSize s, double rotation) {
            return new GFTransform () {
                Type = TransformType.Clip,
                D1 = p.X,
                D2 = p.Y,
                D3 = s.Width,
                D4 = s.Height,
                D5 = rotation
            };
        }

        /// <summary>
        /// This overload leaves D5, the rotation, at zero.
        /// </summary>
        public static GFTransform CreateClip (double x, double y, double w, double h) {
            return new GFTransform () {
                Type = TransformType.Clip,
                D1 = x,
                D2 = y,
                D3 = w,
                D4 = h
            };
        }

        /// <summary>
        /// The angle is the first argument but is stored in D3, after the centre coordinates.
        /// </summary>
        public static GFTransform CreateRotation (double rotation, GFPoint center) {
            return new GFTransform () {
                Type = TransformType.Rotate,
                D1 = center.X,
                D2 = center.Y,
                D3 = rotation
            };
        }

        public static GFTransform CreateRotation (double rotation, double centerX, double centerY) {
            return new GFTransform () {
                Type = TransformType.Rotate,
                D1 = centerX,
                D2 = centerY,
                D3 = rotation
            };
        }

        public static GFTransform CreateOpacity (double op) {
            return new GFTransform () {
                Type = TransformType.Opacity,
                D1 = op
            };
        }

        // ---- Helper method(s) ----

        public override string ToString () {
            return string.Format ("{0}: D1={1}, D2={2}, D3={3}, D4={4}, D5={5}", Type, D1, D2, D3, D4, D5);
        }

        #region IRDNTBinary implementation

        public void WriteObjectData (BinaryWriter bw) {
            // Writes the type as one byte followed by five doubles, 41 bytes in all, in the order
            // ReadObjectData reads them.
            bw.Write ((byte) Type);
            bw.Write (D1);
            bw.Write (D2);
            bw.Write (D3);
            bw.Write (D4);
            bw.Write (D5);
        }

        public void ReadObjectData (BinaryReader br) {
            Type = (TransformType) br.ReadByte ();
            D1 = br.ReadDouble ();
            D2 = br.ReadDouble ();
            D3 = br.ReadDouble ();
            D4 = br.ReadDouble ();
            D5 = br.ReadDouble ();
        }

        #endregion

    }

}

/*
 * A three-dimensional size made of three public doubles. Empty is all zeros and Invalid is all
 * NaN, and IsInvalid reports a NaN in any component. Enlarge and Scale change the value in place,
 * while the Calc variants return a new value and leave the original unchanged. Binary
 * serialization writes Width, Height and Depth in that order, and reading expects the same order.
 */
namespace WELRANIA.GF.DataTypes {
    using System.IO;
    using WELRANIA.GF.InternalServices;
    using WELRANIA.Utils;
    using WELRANIA.Utils.Serialization;

    public struct GFSize3D : IRDNTBinary {

        public static readonly GFSize3D Empty = new GFSize3D();
        /// <summary>
        /// NaN never equals itself, so comparing against Invalid with == is always false; use
        /// IsInvalid instead.
        /// </summary>
        public static readonly GFSize3D Invalid = new GFSize3D(double.NaN, double.NaN, double.NaN);

        public double Width, Height, Depth;

        public double _Width { get { return Width; } set { Width = value; } }
        public double _Height { get { return Height; } set { Height = value; } }
        public double _Depth { get { return Depth; } set { Depth = value; } }

        public bool IsInvalid () {
            return double.IsNaN (Width) || double.IsNaN (Height) || double.IsNaN (Depth);
        }

        public static bool operator == (GFSize3D s1, GFSize3D s2) {
            // Doubles are compared exactly, so the result is false whenever either side has a NaN
            // component.
            return s1.Width == s2.Width && s1.Height == s2.Height && s1.Depth == s2.Depth;
        }

        public static bool operator != (GFSize3D s1, GFSize3D s2) {
            return s1.Width != s2.Width || s1.Height != s2.Height || s1.Depth != s2.Depth;
        }

        public override bool Equals (object obj) {
            if (obj == null || !(obj is GFSize3D))
                return false;
            else return this == (GFSize3D) obj;
        }

        public override int GetHashCode () {
            return base.GetHashCode ();
        }

        /// <summary>
        /// Because this is a struct, calling it on a readonly field such as Empty changes only a
        /// temporary copy.
        /// </summary>
        public void Enlarge (double ow, double oh, double od) {
            Width += ow;
            Height += oh;
            Depth += od;
        }

        public GFSize3D CalcEnlarge (double ow, double oh, double od) {
            return new GFSize3D (Width + ow, Height + oh, Depth + od);
        }

        public void Scale (double w, double h, double d) {
            Width *= w;
            Height *= h;
            Depth *= d;
        }

        public void Scale (GFSize3D s) {
            Width *= s.Width;
            Height *= s.Height;
            Depth *= s.Depth;
        }

        public GFSize3D CalcScale (double w, double h, double d) {
            return new GFSize3D (Width * w, Height * h, Depth * d);
        }

        public GFSize3D CalcScale (GFSize3D s) {
            return new GFSize3D (Width * s.Width, Height * s.Height, Depth * s.Depth);
        }

        public GFSize3D (double w, double h, double d) {
            Width = w;
            Height = h;
            Depth = d;
        }

        #region IRDNTBinary implementation

        /// <summary>
        /// Writes 24 bytes, three doubles, in the same order ReadObjectData reads them.
        /// </summary>
        public void WriteObjectData (BinaryWriter bw) {
            bw.Write (Width);
            bw.Write (Height);
            bw.Write (Depth);
        }

        public void ReadObjectData (BinaryReader br) {
            Width = br.ReadDouble ();
            Height = br.ReadDouble ();
            Depth = br.ReadDouble ();
        }

        #endregion

        // ---- Helper method(s) ----

        public override string ToString () {
            return string.Format ("(w={0}, h={1}, d={2})", Width, Height, Depth);
        }

    }

}

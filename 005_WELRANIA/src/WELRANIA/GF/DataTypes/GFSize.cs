/*
 * Holds a width and height as doubles, with component-wise enlarge and scale operations in
 * in-place and copy-returning forms, and serialization as two doubles.
 */
using System;

using WELRANIA.Utils.Serialization;

namespace WELRANIA.GF.DataTypes
{
    public struct GFSize : IRDNTBinary
    {
        public double Width;
        public double Height;

        public double _Width
        {
            get { return Width; }
            set { Width = value; }
        }

        public double _Height
        {
            get { return Height; }
            set { Height = value; }
        }

        /// <summary>
        /// Empty is the default 0 by 0. Invalid holds NaN, and NaN never equals itself, so Invalid
        /// == Invalid is false; test for it with IsInvalid.
        /// </summary>
        public static readonly GFSize Empty = new GFSize();
        public static readonly GFSize Invalid = new GFSize(double.NaN, double.NaN);

        public bool IsInvalid()
        {
            return double.IsNaN(this.Width) || double.IsNaN(this.Height);
        }

        #region Equality

        /// <summary>
        /// Exact double comparison of both parts; no tolerance is applied.
        /// </summary>
        public static bool operator ==(GFSize s1, GFSize s2)
        {
            return s1.Width == s2.Width && s1.Height == s2.Height;
        }

        public static bool operator !=(GFSize s1, GFSize s2)
        {
            return s1.Width != s2.Width || s1.Height != s2.Height;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is GFSize))
            {
                return false;
            }

            return (this == (GFSize)obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion // Equality

        /// <summary>
        /// Adds to each side; negative offsets shrink it and can take a side below zero.
        /// </summary>
        public void Enlarge(double ow, double oh)
        {
            this.Width += ow;
            this.Height += oh;
        }

        public GFSize CalcEnlarge(double ow, double oh)
        {
            return new GFSize(
                this.Width + ow,
                this.Height + oh
            );
        }

        /// <summary>
        /// Multiplies each side by its own factor, e.g. 10x4 scaled by (2, 0.5) becomes 20x2.
        /// </summary>
        public void Scale(double w, double h)
        {
            this.Width *= w;
            this.Height *= h;
        }

        public void Scale(GFSize s)
        {
            this.Width *= s.Width;
            this.Height *= s.Height;
        }

        public GFSize CalcScale(double w, double h)
        {
            return new GFSize(
                this.Width *w,
                this.Height * h
            );
        }

        public GFSize CalcScale(GFSize s)
        {
            return new GFSize(
                this.Width * s.Width,
                this.Height * s.Height
            );
        }

        public GFSize(double w, double h)
        {
            this.Width = w;
            this.Height = h;
        }

        #region Serialization
        /// <summary>
        /// Writes Width and then Height, 8 bytes each; ReadObjectData reads them in the same order.
        /// </summary>
        public void WriteObjectData(System.IO.BinaryWriter bw)
        {
            bw.Write(this.Width);
            bw.Write(this.Height);
        }
        public void ReadObjectData(System.IO.BinaryReader br)
        {
            this.Width = br.ReadDouble();
            this.Height = br.ReadDouble();
        }

        public override string ToString()
        {
            return (String.Format("(w={0}, h={1})", this.Width, this.Height));
        }

        #endregion // Serialization
    }
}

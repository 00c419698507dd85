/*
 * Holds a 3D box as a corner Position, a width, height and depth Size, and a Rotation vector. It
 * has the same offset, enlarge, scale and center-scale operations as the 2D rectangle, but no
 * derived corners. Equality compares the three fields directly. No geometric method uses Rotation
 * except IntersectWith, which runs an axis-aligned overlap test when both rotations equal
 * WELRANIAVector3D.Zero and throws NotImplementedException otherwise.
 */
using System;
using System.IO;

using WELRANIA.Utils;
using WELRANIA.Utils.Serialization;

namespace WELRANIA.GF.DataTypes
{
    /// <summary>
    /// A mutable value type: the Calc* methods work on a copy of this, while the others change the
    /// instance itself.
    /// </summary>
    public struct GFRect3D :
        IRDNTBinary
    {
        public GFPoint3D Position;
        public GFSize3D Size;
        public WELRANIAVector3D Rotation;

        public GFPoint3D _Position
        {
            get { return Position; }
            set { Position = value; }
        }

        public GFSize3D _Size
        {
            get { return Size; }
            set { Size = value; }
        }

        public WELRANIAVector3D _Rotation
        {
            get { return Rotation; }
            set { Rotation = value; }
        }

        /// <summary>
        /// Invalid sets position and size to NaN; it uses the six-argument constructor, so its
        /// rotation is the default vector.
        /// </summary>
        public static readonly GFRect3D Empty = new GFRect3D(0, 0, 0, 0, 0, 0);
        public static readonly GFRect3D Invalid = new GFRect3D(double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN);

        #region Equality

        /// <summary>
        /// Compares the stored fields, so Position, Size and Rotation must all match exactly.
        /// </summary>
        public static bool operator ==(GFRect3D r1, GFRect3D r2)
        {
            return r1.Position == r2.Position &&
                r1.Size == r2.Size &&
                r1.Rotation == r2.Rotation;
        }

        public static bool operator !=(GFRect3D r1, GFRect3D r2)
        {
            return r1.Position != r2.Position ||
                r1.Size != r2.Size ||
                r1.Rotation != r2.Rotation;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is GFRect3D))
            {
                return false;
            }

            return (this == (GFRect3D)obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion // Equality

        #region Position Info

        public double X
        {
            get { return this.Position.X; }
            set { this.Position.X = value; }
        }

        public double Y
        {
            get { return this.Position.Y; }
            set { this.Position.Y = value; }
        }

        public double Z
        {
            get { return this.Position.Z; }
            set { this.Position.Z = value; }
        }

        #endregion // Position Info

        #region Size Info

        public double Width
        {
            get { return this.Size.Width; }
            set { this.Size.Width = value; }
        }

        public double Height
        {
            get { return this.Size.Height; }
            set { this.Size.Height = value; }
        }

        public double Depth
        {
            get { return this.Size.Depth; }
            set { this.Size.Depth = value; }
        }

        #endregion // Size Info

        #region Points

        /// <summary>
        /// Midpoint of the box, ignoring Rotation, e.g. Position (0,0,0) with Size (2,4,6) gives
        /// (1,2,3).
        /// </summary>
        public GFPoint3D GetCenter()
        {
            return new GFPoint3D(
                this.Position.X + this.Size.Width / 2.0,
                this.Position.Y + this.Size.Height / 2.0,
                this.Position.Z + this.Size.Depth / 2.0
            );
        }

        #endregion // Points

        #region Misc

        /// <summary>
        /// Rotation is not part of the check.
        /// </summary>
        public bool IsInvalid()
        {
            return this.Position.IsInvalid() || this.Size.IsInvalid();
        }

        /// <summary>
        /// Only Position moves; Size and Rotation stay.
        /// </summary>
        public void Offset(GFPoint3D p)
        {
            this.Position.Offset(p);
        }

        public void Offset(double ox, double oy, double oz)
        {
            this.Position.Offset(ox, oy, oz);
        }

        public GFRect3D CalcOffset(double ox, double oy, double oz)
        {
            return new GFRect3D(
                this.Position.CalcOffset(ox, oy, oz),
                this.Size,
                this.Rotation
            );
        }

        public GFRect3D CalcOffset(GFPoint3D p)
        {
            return new GFRect3D(
                this.Position.CalcOffset(p),
                this.Size,
                this.Rotation
            );
        }

        /// <summary>
        /// Position stays, so the box grows toward +x, +y and +z; negative values are kept as is.
        /// </summary>
        public void Enlarge(double ow, double oh, double od)
        {
            this.Size.Enlarge(ow, oh, od);
        }

        public GFRect3D CalcEnlarge(double ow, double oh, double od)
        {
            return new GFRect3D(
                this.Position,
                this.Size.CalcEnlarge(ow, oh, od),
                this.Rotation
            );
        }

        /// <summary>
        /// With scalePosition, Position is scaled about the origin as well.
        /// </summary>
        public void Scale(double w, double h, double d, bool scalePosition = false)
        {
            this.Size.Scale(w, h, d);

            if (scalePosition)
            {
                this.Position = new GFPoint3D(this.Position.X * w, this.Position.Y * h, this.Position.Z * d);
            }
        }

        public void Scale(GFSize3D s, bool scalePosition = false)
        {
            this.Size.Scale(s);

            if (scalePosition)
            {
                this.Position = new GFPoint3D(
                    this.Position.X * s.Width,
                    this.Position.Y * s.Height,
                    this.Position.Z * s.Depth
                );
            }
        }

        /// <summary>
        /// var r = this copies the struct, so only the returned copy is scaled.
        /// </summary>
        public GFRect3D CalcScale(double w, double h, double d, bool scalePosition = false)
        {
            var r = this;
            r.Scale(w, h, d, scalePosition);
            return (r);
        }

        public GFRect3D CalcScale(GFSize3D s, bool scalePosition = false)
        {
            var r = this;
            r.Scale(s, scalePosition);
            return (r);
        }

        /// <summary>
        /// Moves Position back by half the size change on each axis so the center stays put. Size
        /// (2,2,2) at the origin scaled by 3 becomes Size (6,6,6) at (-2,-2,-2), center still
        /// (1,1,1).
        /// </summary>
        public void CenterScale(double w, double h, double d)
        {
            GFSize3D s = this.Size;
            this.Size.Scale(w, h, d);
            this.Position.Offset((this.Size.Width - s.Width) / -2.0, (this.Size.Height - s.Height) / -2.0, (this.Size.Depth - s.Depth) / -2.0);
        }

        public void CenterScale(GFSize3D s)
        {
            GFSize3D cs = this.Size;
            this.Size.Scale(s);
            this.Position.Offset((this.Size.Width - cs.Width) / -2.0, (this.Size.Height - cs.Height) / -2.0, (this.Size.Depth - cs.Depth) / -2.0);
        }

        public GFRect3D CalcCenterScale(double w, double h, double d)
        {
            var r = this;
            r.CenterScale(w, h, d);
            return (r);
        }

        public GFRect3D CalcCenterScale(GFSize3D s)
        {
            var r = this;
            r.CenterScale(s);
            return (r);
        }

        /// <summary>
        /// Rounds every component to single precision by casting to float and back.
        /// </summary>
        public void RoundFixCheat()
        {
            this.Position = new GFPoint3D((float)this.Position.X, (float)this.Position.Y, (float)this.Position.Z);
            this.Size = new GFSize3D((float)this.Size.Width, (float)this.Size.Height, (float)this.Size.Depth);
            this.Rotation = new WELRANIAVector3D((float)this.Rotation.D1, (float)this.Rotation.D2, (float)this.Rotation.D3);
        }

        /// <summary>
        /// Inclusive bounds on all three axes, ignoring Rotation.
        /// </summary>
        public bool ContainsPointInside(GFPoint3D p)
        {
            return (
                p.X >= this.X &&
                p.Y >= this.Y &&
                p.Z >= this.Z &&
                p.X <= this.X + this.Width &&
                p.Y <= this.Y + this.Height &&
                p.Z <= this.Z + this.Depth
            );
        }

        /// <summary>
        /// Boxes with any zero side, and boxes that only touch on a face, count as not
        /// intersecting.
        /// </summary>
        public bool IntersectWith(GFRect3D target)
        {
            if (this.IsInvalid() || target.IsInvalid())
            {
                return (false);
            }

            // (may) slow out / fast in - try to speed up with non rotated rects :)

            if (this.Rotation == WELRANIAVector3D.Zero && target.Rotation == WELRANIAVector3D.Zero)
            {
                if (this.Width == 0 || this.Height == 0 || this.Depth == 0 || target.Width == 0 || target.Height == 0 || target.Depth == 0)
                {
                    return (false);
                }

                double ty = Math.Max(this.Y, target.Y);
                double lx = Math.Max(this.X, target.X);
                double lz = Math.Max(this.Z, target.Z);
                double rx = Math.Min(this.X + this.Width, target.X + target.Width);
                double by = Math.Min(this.Y + this.Height, target.Y + target.Height);
                double bz = Math.Min(this.Z + this.Depth, target.Z + target.Depth);

                if (lx >= rx || ty >= by || lz >= bz)
                {
                    return (false);
                }

                return (true);
            }

            // Reached when either box has a rotation other than Zero.
            throw new NotImplementedException("GFRect3D intersect with non-zero rotation.");
        }
        #endregion //  Misc

        #region Constructors

        public GFRect3D(GFPoint3D p, GFSize3D s)
        {
            this.Position = p;
            this.Size = s;
            // default(WELRANIAVector3D) is compared against WELRANIAVector3D.Zero in IntersectWith
            // to pick the unrotated path.
            this.Rotation = default(WELRANIAVector3D);
        }

        public GFRect3D(GFPoint3D p, GFSize3D s, WELRANIAVector3D r)
        {
            this.Position = p;
            this.Size = s;
            this.Rotation = r;
        }

        /// <summary>
        /// The rx, ry and rz values go into the Rotation vector in the order given.
        /// </summary>
        public GFRect3D(double x, double y, double z, double w, double h, double d, double rx, double ry, double rz)
        {
            this.Position = new GFPoint3D(x, y, z);
            this.Size = new GFSize3D(w, h, d);
            this.Rotation = new WELRANIAVector3D(rx, ry, rz);
        }

        public GFRect3D(double x, double y, double z, double w, double h, double d)
        {
            this.Position = new GFPoint3D(x, y, z);
            this.Size = new GFSize3D(w, h, d);
            this.Rotation = default(WELRANIAVector3D);
        }

        #endregion // Constructors

        #region Serialization
        /// <summary>
        /// Writes Position, Size and then Rotation; ReadObjectData reads them in the same order.
        /// </summary>
        public void WriteObjectData(BinaryWriter bw)
        {
            bw.Write(this.Position);
            bw.Write(this.Size);
            bw.Write(this.Rotation);
        }
        public void ReadObjectData(BinaryReader br)
        {
            this.Position = br.ReadIRDNTBinary<GFPoint3D>();
            this.Size = br.ReadIRDNTBinary<GFSize3D>();
            this.Rotation = br.ReadIRDNTBinary<WELRANIAVector3D>();
        }

        #endregion // Serialization
    }
}

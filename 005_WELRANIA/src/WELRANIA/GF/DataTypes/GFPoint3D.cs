/*
 * Represents a 3D point of doubles, with GFPoint's value arithmetic extended to a Z axis plus
 * distance, tolerance comparison and binary round-tripping. The operators route into CalcOffset
 * and CalcScale, which return new points, while Offset and Scale change the point in place. A NaN
 * in any coordinate marks the point invalid. TravelTo interpolates linearly between two points,
 * and the binary form is X, Y, Z in that order.
 */
using System;

namespace WELRANIA.GF.DataTypes
{
    /// <summary>
    /// 3维 点
    /// </summary>
    public struct GFPoint3D : WELRANIA.Utils.Serialization.IRDNTBinary
    {
        public static readonly GFPoint3D Empty = new GFPoint3D();
        /// <summary>
        /// Invalid has NaN in all three coordinates; IsInvalid detects it, but == does not, since
        /// NaN never equals itself.
        /// </summary>
        public static readonly GFPoint3D Invalid = new GFPoint3D(double.NaN, double.NaN, double.NaN);

        public double X;
        public double Y;
        public double Z;

        // defination in dynamic language, must be double
        public double _X { get => X; set => X = value; }
        // defination in dynamic language, must be double
        public double _Y { get => Y; set => Y = value; }

        // defination in dynamic language, must be double
        public double _Z { get => Z; set => Z = value; }

        public bool IsInvalid()
        {
            // One NaN coordinate is enough to make the whole point invalid.
            return (System.Double.IsNaN(X) || System.Double.IsNaN(Y) || System.Double.IsNaN(Z));
        }

        // 此方法用于延迟概略定位，判断位置是否发生变化
        public static bool operator ==(GFPoint3D p1, GFPoint3D p2)
        {
            // Exact comparison on all three coordinates, with no tolerance.
            return p1.X == p2.X && p1.Y == p2.Y && p1.Z == p2.Z;
        }
        public static bool operator !=(GFPoint3D p1, GFPoint3D p2)
        {
            return p1.X != p2.X || p1.Y != p2.Y || p1.Z != p2.Z;
        }

        public static GFPoint3D operator +(GFPoint3D p1, GFPoint3D p2)
        {
            return p1.CalcOffset(p2);
        }

        public static GFPoint3D operator -(GFPoint3D p1, GFPoint3D p2)
        {
            // Negates all three coordinates of p2 before offsetting, so (5, 3, 1) - (2, 1, 1)
            // gives (3, 2, 0).
            return p1.CalcOffset(-p2.X, -p2.Y, -p2.Z);
        }

        public static GFPoint3D operator *(GFPoint3D p, double m)
        {
            return p.CalcScale(m, m, m);
        }
        public static GFPoint3D operator /(GFPoint3D p, double m)
        {
            // Scales by the reciprocal, so m = 0 gives infinite coordinates, or NaN for
            // coordinates that are 0.
            return p.CalcScale(1 / m, 1 / m, 1 / m);
        }

        public static GFPoint3D operator *(GFPoint3D p, float m)
        {
            return p.CalcScale(m, m, m);
        }
        public static GFPoint3D operator /(GFPoint3D p, float m)
        {
            return p.CalcScale(1 / m, 1 / m, 1 / m);
        }

        public static GFPoint3D operator *(double m, GFPoint3D p)
        {
            return p.CalcScale(m, m, m);
        }
        public static GFPoint3D operator /(double m, GFPoint3D p)
        {
            // The form with the scalar on the left also scales by 1 / m, so 2 / p equals p / 2.
            return p.CalcScale(1 / m, 1 / m, 1 / m);
        }

        public static GFPoint3D operator *(float m, GFPoint3D p)
        {
            return p.CalcScale(m, m, m);
        }
        public static GFPoint3D operator /(float m, GFPoint3D p)
        {
            return p.CalcScale(1 / m, 1 / m, 1 / m);
        }

        public override bool Equals(object obj)
        {
            if (obj == null || (!(obj is GFPoint3D))) return false;
            return (this == (GFPoint3D)obj);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        // 沿目标方向移动1%，千分之一，或百分比 progress
        public GFPoint3D TravelTo(GFPoint3D target, double progress) { return this + (target - this) * progress; }

        // 各自的方位移动，目标方向为坐标系径直方向
        // 偏移转为自己
        public void Offset(double ox, double oy, double oz) { X += ox; Y += oy; Z += oz; }
        /// <summary>
        /// Mutates in place; when called on a readonly field or a copied value, only the copy
        /// changes.
        /// </summary>
        public void Offset(GFPoint3D p) { X += p.X; Y += p.Y; Z += p.Z; }
        //负偏移量即反向

        /// <summary>
        /// 坐标系内的偏移
        /// </summary>
        public GFPoint3D CalcOffset(double ox, double oy, double oz) { return new GFPoint3D(this.X + ox, this.Y + oy, this.Z + oz); }
        /// <summary>
        /// Returns a new point; TravelTo relies on + and -, which are built on it, so progress 0.25
        /// from (0, 0, 0) to (4, 8, 12) gives (1, 2, 3).
        /// </summary>
        public GFPoint3D CalcOffset(GFPoint3D p) { return new GFPoint3D(this.X + p.X, this.Y + p.Y, this.Z + p.Z); }

        /// <summary>
        /// 缩放
        /// </summary>
        public void Scale(double w, double h, double d) { X *= w; Y *= h; Z *= d; }
        public GFPoint3D CalcScale(double w, double h, double d) { return new GFPoint3D(X * w, Y * h, Z * d); }

        /// <summary>
        /// 到另外一点的距离
        /// </summary>
        public double DistanceTo(GFPoint3D other)
        {
            // Euclidean distance across all three axes; (0, 0, 0) to (2, 3, 6) gives 7.
            return Math.Sqrt(Math.Pow(this.X - other.X, 2.0) + Math.Pow(this.Y - other.Y, 2.0) + Math.Pow(this.Z - other.Z, 2.0));
        }
        /// <summary>
        /// 到另外一点的平方距离
        /// </summary>
        public double SquaredDistanceTo(GFPoint3D other)
        {
            // Leaves out the square root, so it compares distances cheaply when only the order
            // matters.
            return (this.X - other.X) * (this.X - other.X) + (this.Y - other.Y) * (this.Y - other.Y) + (this.Z - other.Z) * (this.Z - other.Z);
        }
        /// <summary>
        /// 是否相等到一定精度
        /// </summary>
        public bool EqualWithPrecision(GFPoint3D other, double precision = System.Double.Epsilon)
        {
            // Tolerance is checked per axis with inclusive bounds; with the default Double.Epsilon
            // only exact or nearly exact matches pass.
            if (this.X < other.X - precision || this.X > other.X + precision) return false;
            if (this.Y < other.Y - precision || this.Y > other.Y + precision) return false;
            if (this.Z < other.Z - precision || this.Z > other.Z + precision) return false;
            return true;
        }

        public void WriteObjectData(System.IO.BinaryWriter bw)
        {
            // Writes 24 bytes, X, Y and Z as doubles; ReadObjectData reads them back in this
            // order.
            bw.Write(this.X);
            bw.Write(this.Y);
            bw.Write(this.Z);
        }

        public void ReadObjectData(System.IO.BinaryReader br)
        {
            this.X = br.ReadDouble();
            this.Y = br.ReadDouble();
            this.Z = br.ReadDouble();
        }
        
        /// <summary>
        /// 将 GFPoint3D 格式化为对象的字符串表示形式。
        /// </summary>
        /// <returns>GFPoint3D 的字符串表示形式。</returns>
        public override string ToString()
        {
            // Formatting uses the current culture, so decimal separators follow the machine's
            // settings.
            return string.Format("(x={0}, y={1}, z={2})", X, Y, Z);
        }

        public GFPoint3D(double x, double y, double z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }
    }
}

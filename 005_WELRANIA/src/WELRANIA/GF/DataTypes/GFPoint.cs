/*
 * Represents a 2D point of doubles with value arithmetic, rotation, distance and binary
 * round-tripping. The arithmetic operators all route into CalcOffset and CalcScale, which return
 * new points, while Offset, Scale, Rotate and RotateRadius change the point in place. A NaN in
 * either coordinate marks an invalid point. The y axis grows downward, which decides how
 * Primary2DDirectionFrom, rotation and DirectionTo read on screen. Serialization writes X and then
 * Y, and reads them back in the same order.
 */
using System;

namespace WELRANIA.GF.DataTypes
{
    /// <summary>
    /// 2维 点
    /// </summary>
    public struct GFPoint : WELRANIA.Utils.Serialization.IRDNTBinary
    {
        /// <summary>
        /// Empty is (0, 0); Invalid holds NaN in both coordinates and is detected by IsInvalid
        /// rather than by ==.
        /// </summary>
        public static readonly GFPoint Empty = new GFPoint();
        public static readonly GFPoint Invalid = new GFPoint(double.NaN, double.NaN);

        public double X;
        public double Y;

        // defination in dynamic language, must be double
        public double _X { get => X; set => X = value; }
        // defination in dynamic language, must be double
        public double _Y { get => Y; set => Y = value; }

        public bool IsInvalid()
        {
            // True if either coordinate is NaN, so a half-valid point counts as invalid.
            return (System.Double.IsNaN(X) || System.Double.IsNaN(Y));
        }

        // 此方法用于延迟概略定位，判断位置是否发生变化
        public static bool operator ==(GFPoint p1, GFPoint p2)
        {
            // Exact double comparison with no tolerance; because NaN never equals NaN, Invalid ==
            // Invalid is false. Use EqualWithPrecision for near matches.
            return p1.X == p2.X && p1.Y == p2.Y;
        }
        public static bool operator !=(GFPoint p1, GFPoint p2)
        {
            return p1.X != p2.X || p1.Y != p2.Y;
        }

        public static GFPoint operator +(GFPoint p1, GFPoint p2)
        {
            return p1.CalcOffset(p2);
        }

        public static GFPoint operator -(GFPoint p1, GFPoint p2)
        {
            // Negates the second point's coordinates and then offsets, so (5, 3) - (2, 1) gives
            // (3, 2).
            return p1.CalcOffset(-p2.X, -p2.Y);
        }

        public static GFPoint operator *(GFPoint p, double m)
        {
            return p.CalcScale(m, m);
        }
        public static GFPoint operator /(GFPoint p, double m)
        {
            // Division scales by the reciprocal, so m = 0 yields infinite coordinates, or NaN
            // where a coordinate is 0.
            return p.CalcScale(1 / m, 1 / m);
        }

        public static GFPoint operator *(GFPoint p, float m)
        {
            return p.CalcScale(m, m);
        }
        public static GFPoint operator /(GFPoint p, float m)
        {
            return p.CalcScale(1 / m, 1 / m);
        }

        public static GFPoint operator *(double m, GFPoint p)
        {
            return p.CalcScale(m, m);
        }
        public static GFPoint operator /(double m, GFPoint p)
        {
            // With the scalar on the left the point is still scaled by 1 / m, so 2 / p gives the
            // same result as p / 2.
            return p.CalcScale(1 / m, 1 / m);
        }

        public static GFPoint operator *(float m, GFPoint p)
        {
            return p.CalcScale(m, m);
        }
        public static GFPoint operator /(float m, GFPoint p)
        {
            return p.CalcScale(1 / m, 1 / m);
        }

        public override bool Equals(object obj)
        {
            if (obj == null || (!(obj is GFPoint))) return false;
            return (this == (GFPoint)obj);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// 从起始位置开始，比较X和Y的偏移量，取较大者的方向
        /// </summary>
        /// <param name="startP"></param>
        /// <returns></returns>
        public GFDirection Primary2DDirectionFrom(GFPoint startP)
        {
            double dx = X - startP.X, dy = Y - startP.Y;
            // Ties favour the horizontal axis, and both offsets being zero is the only way to
            // reach Undefined. From (0, 0), the point (4, 4) gives Right, and (3, -5) gives Up
            // because y grows downward.
            if (Math.Abs(dx) >= Math.Abs(dy))
            {
                if (dx == 0) return (GFDirection)GFDirection.Undefined;
                else return (GFDirection)(dx > 0 ? GFDirection.Right : GFDirection.Left);
            }
            else
            {
                return (GFDirection)(dy > 0 ? GFDirection.Down : GFDirection.Up);
            }
        }

        // 沿目标方向移动1%，千分之一，或百分比 progress
        public GFPoint TravelTo(GFPoint target, double progress) { return this + (target - this) * progress; }

        // 各自的方位移动，目标方向为坐标系径直方向
        // 偏移转为自己
        public void Offset(double ox, double oy) { X += ox; Y += oy; }
        /// <summary>
        /// Offset and Scale mutate the struct in place; when called on a copy, such as a readonly
        /// field like Empty or a value read from a collection, only the copy changes.
        /// </summary>
        public void Offset(GFPoint p) { X += p.X; Y += p.Y; }
        //负偏移量即反向

        /// <summary>
        /// 坐标系内的偏移
        /// </summary>
        public GFPoint CalcOffset(double ox, double oy) { return new GFPoint(this.X + ox, this.Y + oy); }
        /// <summary>
        /// Returns a new point and leaves this one untouched; + and - are built on it, and TravelTo
        /// uses them, so progress 0.25 from (0, 0) to (10, 20) gives (2.5, 5).
        /// </summary>
        public GFPoint CalcOffset(GFPoint p) { return new GFPoint(this.X + p.X, this.Y + p.Y); }

        /// <summary>
        /// 缩放
        /// </summary>
        public void Scale(double w, double h) { X *= w; Y *= h; }
        /// <summary>
        /// Multiplies each axis by its own factor taken from the size, which allows non-uniform
        /// scaling; the operators pass the same factor for both axes.
        /// </summary>
        public void Scale(GFSize s) { X *= s.Width; Y *= s.Height; }
        public GFPoint CalcScale(double w, double h) { return new GFPoint(X * w, Y * h); }
        public GFPoint CalcScale(GFSize s) { return new GFPoint(X * s.Width, Y * s.Height); }

        /// <summary>
        /// 以一个坐标为参考点，指定角度旋转后的坐标
        /// 第一个版本，坐标x向右+，y向下+
        /// NOTE: 这一版本逻辑像素（设备独立像素单位，非物理位置像素），因为要和缩放系数work
        /// </summary>
        public void Rotate(GFPoint center, double degree)
        {
            // A zero angle skips the trigonometry entirely, so the point stays exactly unchanged
            // instead of picking up rounding from cos and sin.
            if (degree != 0)
            {
                // Degrees are converted to radians before rotating.
                double radians = Math.PI * degree / 180;
                RotateRadius(center, radians);
            }
        }

        /// <summary>
        /// 以一个坐标为参考点，rad弧度旋转后的坐标
        /// </summary>
        public void RotateRadius(GFPoint center, double radius)
        {
            if (radius != 0)
            {
                // Rotates about center by translating to the origin, applying the cos/sin matrix
                // and translating back. Because y grows downward, a positive angle turns clockwise
                // on screen: rotating (1, 0) about (0, 0) by π/2 gives about (0, 1), directly
                // below. The new point is built first so that the Y formula still sees the old X.
                var p = new GFPoint(Math.Cos(radius) * (this.X - center.X) - Math.Sin(radius) * (this.Y - center.Y) + center.X,
                    Math.Sin(radius) * (this.X - center.X) + Math.Cos(radius) * (this.Y - center.Y) + center.Y);
                this.X = p.X;
                this.Y = p.Y;
            }
        }

        public GFPoint CalcRotate(GFPoint center, double degree)
        {
            if (degree != 0)
            {
                double rad = Math.PI * degree / 180;
                return this.CalcRotateRadius(center, rad);
            }
            // A zero angle returns an unchanged copy of this point.
            return this; //自己
        }

        public GFPoint CalcRotateRadius(GFPoint center, double radius)
        {
            if (radius != 0)
            {
                return new GFPoint(Math.Cos(radius) * (this.X - center.X) - Math.Sin(radius) * (this.Y - center.Y) + center.X,
                Math.Sin(radius) * (this.X - center.X) + Math.Cos(radius) * (this.Y - center.Y) + center.Y);
            }
            return this; //自己
        }

        /// <summary>
        /// 到另外一点的距离
        /// </summary>
        public double DistanceTo(GFPoint other)
        {
            // Euclidean distance; (0, 0) to (3, 4) gives 5.
            return Math.Sqrt(Math.Pow(this.X - other.X, 2.0) + Math.Pow(this.Y - other.Y, 2.0));
        }
        /// <summary>
        /// 到另外一个点的方向
        /// </summary>
        public double DirectionTo(GFPoint other)
        {
            // Angle in degrees from this point to other, from -180 to 180 as Atan2 returns it.
            // Because y grows downward, a target straight below gives 90 and one to the right
            // gives 0.
            return Math.Atan2(other.Y - Y, other.X - X) * 180.0 / Math.PI;
        }
        /// <summary>
        /// 到另外一点的平方距离
        /// </summary>
        public double SquaredDistanceTo(GFPoint other)
        {
            // Skips the square root, so it is cheaper when only comparing which point is nearer.
            return (this.X - other.X) * (this.X - other.X) + (this.Y - other.Y) * (this.Y - other.Y);
        }
        /// <summary>
        /// 是否相等到一定精度
        /// </summary>
        public bool EqualWithPrecision(GFPoint other, double precision = System.Double.Epsilon)
        {
            // Each coordinate must lie within precision of the other's, with inclusive bounds. The
            // default Double.Epsilon is the smallest positive double, so by default only exact or
            // nearly exact matches pass.
            if (this.X < other.X - precision || this.X > other.X + precision) return false;
            if (this.Y < other.Y - precision || this.Y > other.Y + precision) return false;
            return true;
        }

        public GFPoint(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        public void WriteObjectData(System.IO.BinaryWriter bw)
        {
            // Writes X then Y as 8-byte doubles, 16 bytes in all; ReadObjectData must read them in
            // the same order.
            bw.Write(this.X);
            bw.Write(this.Y);
        }

        public void ReadObjectData(System.IO.BinaryReader br)
        {
            this.X = br.ReadDouble();
            this.Y = br.ReadDouble();
        }

        /// <summary>
        /// 将 GFPoint 格式化为对象的字符串表示形式。
        /// </summary>
        /// <returns>GFPoint 的字符串表示形式。</returns>
        public override string ToString()
        {
            // string.Format without a format provider uses the current culture, so the decimal
            // separator can differ between machines.
            return string.Format("(x={0}, y={1})", X, Y);
        }
    }
}

/*
 * Models a 2D rectangle as an unrotated top-left Position, a Size, and a Rotation in degrees that
 * turns the shape about its center. The four rotated corners P1 to P4 are derived from those three
 * fields each time they are read. Corner and edge edits run in a fixed chain: OffsetLineN projects
 * a drag onto one edge's normal and calls MoveP*To. MoveP*To resizes so the opposite corner stays
 * put, SetP* rebuilds Position from the new diagonal midpoint, and FixNegativeSize turns any
 * negative side positive. Intersection tests use a fast axis-aligned path when both rotations are
 * zero, and otherwise corner containment followed by a separating-axis check.
 */
using System;
using System.IO;

using WELRANIA.Utils;
using WELRANIA.Utils.Serialization;

namespace WELRANIA.GF.DataTypes
{
    public struct GFRect :
        IRDNTBinary
    {
        /// <summary>
        /// Top-left corner before rotation; every rotated corner is derived from it together with
        /// Size.
        /// </summary>
        public GFPoint Position;
        public GFSize Size;
        /// <summary>
        /// Treated as degrees: the corner methods convert it with PI/180. It turns the corners
        /// about GetCenter, not about Position.
        /// </summary>
        public double Rotation;

        public GFPoint _Position
        {
            get { return Position; }
            set { Position = value; }
        }

        public GFSize _Size
        {
            get { return Size; }
            set { Size = value; }
        }

        public double _Rotation
        {
            get { return Rotation; }
            set { Rotation = value; }
        }

        /// <summary>
        /// Zero position, size and rotation; CalcIntersectionInside returns it when there is no
        /// overlap.
        /// </summary>
        public static readonly GFRect Empty = new GFRect(0, 0, 0, 0);
        /// <summary>
        /// NaN in every part; IsInvalid reports it through Position and Size.
        /// </summary>
        public static readonly GFRect Invalid = new GFRect(double.NaN, double.NaN, double.NaN, double.NaN);

        #region Equality

        /// <summary>
        /// Compares the four rotated corners rather than the fields. Two rectangles whose stored
        /// Position, Size and Rotation differ but whose corners land on the same coordinates
        /// therefore compare equal.
        /// </summary>
        public static bool operator ==(GFRect r1, GFRect r2)
        {
            return r1.P1 == r2.P1 &&
                r1.P2 == r2.P2 &&
                r1.P3 == r2.P3 &&
                r1.P4 == r2.P4;
        }

        public static bool operator !=(GFRect r1, GFRect r2)
        {
            return r1.P1 != r2.P1 ||
                r1.P2 != r2.P2 ||
                r1.P3 != r2.P3 ||
                r1.P4 != r2.P4;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is GFRect))
            {
                return false;
            }

            return (this == (GFRect)obj);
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

        /// <summary>
        /// Top and Left alias Y and X of the unrotated box. Right and Bottom add Size to Position,
        /// and like Top and Left they ignore Rotation.
        /// </summary>
        public double Top
        {
            get { return this.Y; }
            set { this.Y = value; }
        }

        public double Left
        {
            get { return this.X; }
            set { this.X = value; }
        }

        public double Right
        {
            get { return this.Position.X + this.Size.Width; }
        }

        public double Bottom
        {
            get { return this.Position.Y + this.Size.Height; }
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

        #endregion // Size Info

        #region Points

        /// <summary>
        /// Center of the unrotated box, e.g. Position (2,4) with Size (10,6) gives (7,7). Rotation
        /// turns about this point, so the center is the same for any Rotation.
        /// </summary>
        public GFPoint GetCenter()
        {
            return new GFPoint(
                this.Position.X + this.Size.Width / 2.0,
                this.Position.Y + this.Size.Height / 2.0
            );
        }

        /// <summary>
        /// P1 is the top-left, P2 the top-right, P3 the bottom-right and P4 the bottom-left corner
        /// of the unrotated box, each turned by Rotation about GetCenter. Each access recomputes
        /// the center and the rotation.
        /// </summary>
        public GFPoint P1
        {
            get
            {
                return (new GFPoint(
                    this.Position.X,
                    this.Position.Y
                ).CalcRotate(
                    this.GetCenter(),
                    this.Rotation
                ));
            }
        }

        public GFPoint P2
        {
            get
            {
                return (new GFPoint(
                    this.Position.X + this.Size.Width,
                    this.Position.Y
                ).CalcRotate(
                    this.GetCenter(),
                    this.Rotation
                ));
            }
        }

        public GFPoint P3
        {
            get
            {
                return (new GFPoint(
                    this.Position.X + this.Size.Width,
                    this.Position.Y + this.Size.Height
                ).CalcRotate(
                    this.GetCenter(),
                    this.Rotation
                ));
            }
        }

        public GFPoint P4
        {
            get
            {
                return (new GFPoint(
                    this.Position.X,
                    this.Position.Y + this.Size.Height
                ).CalcRotate(
                    this.GetCenter(),
                    this.Rotation
                ));
            }
        }

        /// <summary>
        /// Index 0 to 3 selects P1 to P4, the same order IntersectWith uses for its corner arrays.
        /// </summary>
        public GFPoint this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return this.P1;
                    case 1:
                        return this.P2;
                    case 2:
                        return this.P3;
                    case 3:
                        return this.P4;
                    default:
                        throw new ArgumentOutOfRangeException("index");
                }
            }
        }

        #endregion // Points

        #region Alter P1-P4

        /// <summary>
        /// Rotation is not part of the check, so a NaN rotation with valid Position and Size is
        /// reported as valid.
        /// </summary>
        public bool IsInvalid()
        {
            return this.Position.IsInvalid() || this.Size.IsInvalid();
        }

        /// <summary>
        /// Moves the rectangle so its rotated top-left corner lands on p1, keeping Size and
        /// Rotation. From p1 it steps one width along the rotated x axis (cos, sin) and one height
        /// along the rotated y axis (-sin, cos) to find the opposite corner. The center is the
        /// midpoint of that diagonal. Example at 90 degrees, Size 10x4, p1 (5,5): ax (5,15), ay
        /// (1,5), pp (1,15), cp (3,10), Position (-2,8).
        /// </summary>
        public void SetP1(GFPoint p1)
        {
            double r = (Math.PI * this.Rotation) / 180.0;

            var ax = p1.CalcOffset(
                Math.Cos(r) * this.Size.Width,
                Math.Sin(r) * this.Size.Width
            );
            var ay = p1.CalcOffset(
                -Math.Sin(r) * this.Size.Height,
                Math.Cos(r) * this.Size.Height
            );
            // pp = p1 + width step + height step, the corner diagonally opposite p1 (the new P3).
            var pp = ax.CalcOffset(ay.X - p1.X, ay.Y - p1.Y);

            var minX = Math.Min(p1.X, pp.X);
            var minY = Math.Min(p1.Y, pp.Y);
            var maxX = Math.Max(p1.X, pp.X);
            var maxY = Math.Max(p1.Y, pp.Y);
            // min + (max - min) / 2 is just the average of the two diagonal corners, which is the
            // new center.
            var cp = new GFPoint(minX + (maxX - minX) / 2.0, minY + (maxY - minY) / 2.0);

            // Subtracting half the size from the center gives the unrotated Position, so that
            // turning the box about cp brings P1 back to p1.
            this.Position = new GFPoint(
                cp.X - this.Size.Width / 2.0,
                cp.Y - this.Size.Height / 2.0
            );
        }

        /// <summary>
        /// Does the same placement as SetP1, for the top-right corner. px steps back one width from
        /// p2 to the rotated P1, and ay steps one height from there to P4. pp = p2 + (P4 - P1) is
        /// P3, so the center is again the P1 to P3 midpoint.
        /// </summary>
        public void SetP2(GFPoint p2)
        {
            double r = (Math.PI * this.Rotation) / 180.0;

            var px = p2.CalcOffset(
                -Math.Cos(r) * this.Size.Width,
                -Math.Sin(r) * this.Size.Width
            );
            var ay = px.CalcOffset(
                -Math.Sin(r) * this.Size.Height,
                Math.Cos(r) * this.Size.Height
            );
            var pp = p2.CalcOffset(ay.X - px.X, ay.Y - px.Y);

            var minX = Math.Min(px.X, pp.X);
            var minY = Math.Min(px.Y, pp.Y);
            var maxX = Math.Max(px.X, pp.X);
            var maxY = Math.Max(px.Y, pp.Y);
            var cp = new GFPoint(minX + (maxX - minX) / 2.0, minY + (maxY - minY) / 2.0);

            this.Position = new GFPoint(
                cp.X - this.Size.Width / 2.0,
                cp.Y - this.Size.Height / 2.0
            );
        }

        /// <summary>
        /// px steps back one height from p3 to P2, and ay steps back one width to P4. pp = P2 + (P4
        /// - P3) is P1, and the midpoint of P1 and p3 is the new center.
        /// </summary>
        public void SetP3(GFPoint p3)
        {
            double r = (Math.PI * this.Rotation) / 180.0;

            var px = p3.CalcOffset(
                Math.Sin(r) * this.Size.Height,
                -Math.Cos(r) * this.Size.Height
            );
            var ay = p3.CalcOffset(
                -Math.Cos(r) * this.Size.Width,
                -Math.Sin(r) * this.Size.Width
            );
            var pp = px.CalcOffset(ay.X - p3.X, ay.Y - p3.Y);

            var minX = Math.Min(pp.X, p3.X);
            var minY = Math.Min(pp.Y, p3.Y);
            var maxX = Math.Max(pp.X, p3.X);
            var maxY = Math.Max(pp.Y, p3.Y);
            var cp = new GFPoint(minX + (maxX - minX) / 2.0, minY + (maxY - minY) / 2.0);

            this.Position = new GFPoint(
                cp.X - this.Size.Width / 2.0,
                cp.Y - this.Size.Height / 2.0
            );
        }

        /// <summary>
        /// px steps back one height from p4 to P1, and ay adds one width to reach P2. pp = P2 + (P4
        /// - P1) is P3, and the P1 to P3 midpoint gives the center.
        /// </summary>
        public void SetP4(GFPoint p4)
        {
            double r = (Math.PI * this.Rotation) / 180.0;

            var px = p4.CalcOffset(
                Math.Sin(r) * this.Size.Height,
                -Math.Cos(r) * this.Size.Height
            );
            var ay = px.CalcOffset(
                Math.Cos(r) * this.Size.Width,
                Math.Sin(r) * this.Size.Width
            );
            var pp = ay.CalcOffset(p4.X - px.X, p4.Y - px.Y);

            var minX = Math.Min(px.X, pp.X);
            var minY = Math.Min(px.Y, pp.Y);
            var maxX = Math.Max(px.X, pp.X);
            var maxY = Math.Max(px.Y, pp.Y);
            var cp = new GFPoint(minX + (maxX - minX) / 2.0, minY + (maxY - minY) / 2.0);

            this.Position = new GFPoint(
                cp.X - this.Size.Width / 2.0,
                cp.Y - this.Size.Height / 2.0
            );
        }

        #endregion
        #region Alter Lines

        /// <summary>
        /// Drags P1 to p1 while P3 stays fixed. The drag d = p1 - P1 is projected onto the rotated
        /// axes, and both sides shrink by those components. Example at rotation 0, rectangle
        /// (0,0,10,4), p1 (2,1): d is (2,1), Size becomes 8x3, SetP1 gives Position (2,1), and P3
        /// is still (10,4).
        /// </summary>
        public void MoveP1To(GFPoint p1)
        {
            double r = (Math.PI * this.Rotation) / 180.0;
            var p1e = this.P1;
            double sx = this.Size.Width - Math.Cos(r) * (p1.X - p1e.X) - Math.Sin(r) * (p1.Y - p1e.Y);
            double sy = this.Size.Height - Math.Cos(r) * (p1.Y - p1e.Y) + Math.Sin(r) * (p1.X - p1e.X);
            this.Size = new GFSize(sx, sy);
            // Must follow the Size update, because SetP1 places the box from the current Size; in
            // this order the opposite corner does not move.
            this.SetP1(p1);
            // Dragging P1 past the opposite corner leaves a negative side, which this turns
            // positive.
            this.FixNegativeSize();
        }

        /// <summary>
        /// Width grows by the drag along the rotated x axis and height shrinks by the drag along
        /// the rotated y axis, so P4 stays fixed.
        /// </summary>
        public void MoveP2To(GFPoint p2)
        {
            double r = (Math.PI * this.Rotation) / 180.0;
            var p2e = this.P2;
            double sx = this.Size.Width + Math.Cos(r) * (p2.X - p2e.X) + Math.Sin(r) * (p2.Y - p2e.Y);
            double sy = this.Size.Height - Math.Cos(r) * (p2.Y - p2e.Y) + Math.Sin(r) * (p2.X - p2e.X);
            this.Size = new GFSize(sx, sy);
            this.SetP2(p2);
            this.FixNegativeSize();
        }

        /// <summary>
        /// Both sides grow by the drag's components along the rotated axes, so P1 stays fixed. At
        /// rotation 0, moving P3 by (2,1) turns 10x4 into 12x5.
        /// </summary>
        public void MoveP3To(GFPoint p3)
        {
            double r = (Math.PI * this.Rotation) / 180.0;
            var p3e = this.P3;
            double sx = this.Size.Width + Math.Cos(r) * (p3.X - p3e.X) + Math.Sin(r) * (p3.Y - p3e.Y);
            double sy = this.Size.Height + Math.Cos(r) * (p3.Y - p3e.Y) - Math.Sin(r) * (p3.X - p3e.X);
            this.Size = new GFSize(sx, sy);
            this.SetP3(p3);
            this.FixNegativeSize();
        }

        /// <summary>
        /// Width shrinks by the drag along the rotated x axis and height grows by the drag along
        /// the rotated y axis, so P2 stays fixed.
        /// </summary>
        public void MoveP4To(GFPoint p4)
        {
            double r = (Math.PI * this.Rotation) / 180.0;
            var p4e = this.P4;
            double sx = this.Size.Width - Math.Cos(r) * (p4.X - p4e.X) - Math.Sin(r) * (p4.Y - p4e.Y);
            double sy = this.Size.Height + Math.Cos(r) * (p4.Y - p4e.Y) - Math.Sin(r) * (p4.X - p4e.X);
            this.Size = new GFSize(sx, sy);
            this.SetP4(p4);
            this.FixNegativeSize();
        }

        /// <summary>
        /// Shifts the top edge P1 to P2 along the rotated y axis u = (-sin, cos) by p, the offset's
        /// component on u; the component along the edge is dropped. Because P1 moves only along u,
        /// MoveP1To changes only the height. Example at rotation 0, (3, -2): u = (0,1), p = -2, so
        /// the top edge rises 2 and the height grows by 2.
        /// </summary>
        public void OffsetLine1(double ox, double oy)
        {
            var r = (Math.PI * this.Rotation) / 180.0;
            var ux = -Math.Sin(r);
            var uy = Math.Cos(r);

            var p = ux * ox;
            p += uy * oy;

            this.MoveP1To(this.P1.CalcOffset(p * ux, p * uy));
        }

        /// <summary>
        /// Shifts the right edge P2 to P3. Here ux holds sin and uy holds cos, so p is the offset's
        /// component on the rotated x axis (cos, sin). P2 moves by p along that axis, which changes
        /// only the width.
        /// </summary>
        public void OffsetLine2(double ox, double oy)
        {
            var r = (Math.PI * this.Rotation) / 180.0;
            var ux = Math.Sin(r);
            var uy = Math.Cos(r);

            var p = uy * ox;
            p += ux * oy;

            this.MoveP2To(this.P2.CalcOffset(p * uy, p * ux));
        }

        /// <summary>
        /// Shifts the bottom edge P3 to P4. u = (sin, -cos) is the negated rotated y axis, and
        /// moving P3 by p*u still equals the offset's component along that axis. At rotation 0 a
        /// call with oy = 3 grows the height by 3.
        /// </summary>
        public void OffsetLine3(double ox, double oy)
        {
            var r = (Math.PI * this.Rotation) / 180.0;
            var ux = Math.Sin(r);
            var uy = -Math.Cos(r);

            var p = ux * ox;
            p += uy * oy;

            this.MoveP3To(this.P3.CalcOffset(p * ux, p * uy));
        }

        /// <summary>
        /// Shifts the left edge P4 to P1 by the offset's component along (cos, sin), the same
        /// projection as OffsetLine2. MoveP4To subtracts it from the width, so at rotation 0 a call
        /// with ox = 2 moves the left edge right by 2.
        /// </summary>
        public void OffsetLine4(double ox, double oy)
        {
            var r = (Math.PI * this.Rotation) / 180.0;
            var ux = Math.Sin(r);
            var uy = Math.Cos(r);

            var p = uy * ox;
            p += ux * oy;

            this.MoveP4To(this.P4.CalcOffset(p * uy, p * ux));
        }

        #endregion

        #region Transform

        /// <summary>
        /// Only Position moves; the center moves with it, so the rotated corners shift rigidly by
        /// the same amount.
        /// </summary>
        public void Offset(GFPoint p)
        {
            this.Position.Offset(p);
        }

        public void Offset(double ox, double oy)
        {
            this.Position.Offset(ox, oy);
        }

        public GFRect CalcOffset(double ox, double oy)
        {
            return new GFRect(
                this.Position.CalcOffset(ox, oy),
                this.Size,
                this.Rotation
            );
        }

        public GFRect CalcOffset(GFPoint p)
        {
            return new GFRect(
                this.Position.CalcOffset(p),
                this.Size,
                this.Rotation
            );
        }

        /// <summary>
        /// Position stays, so the unrotated box grows right and down and its center moves by half
        /// the change. FixNegativeSize is not called, so a negative result is kept.
        /// </summary>
        public void Enlarge(double ow, double oh)
        {
            this.Size.Enlarge(ow, oh);
        }

        public GFRect CalcEnlarge(double ow, double oh)
        {
            return new GFRect(
                this.Position,
                this.Size.CalcEnlarge(ow, oh),
                this.Rotation
            );
        }

        /// <summary>
        /// With scalePosition, Position is scaled about the origin (0,0) as well, e.g. (2,3) with
        /// factors 2 and 2 becomes (4,6). Rotation is left unchanged.
        /// </summary>
        public void Scale(double w, double h, bool scalePosition = false)
        {
            this.Size.Scale(w, h);

            if (scalePosition)
            {
                this.Position = new GFPoint(this.Position.X * w, this.Position.Y * h);
            }
        }

        public void Scale(GFSize s, bool scalePosition = false)
        {
            this.Size.Scale(s);

            if (scalePosition)
            {
                this.Position = new GFPoint(
                    this.Position.X * s.Width,
                    this.Position.Y * s.Height
                );
            }
        }

        /// <summary>
        /// var r = this copies the struct, so only the returned copy is scaled.
        /// </summary>
        public GFRect CalcScale(double w, double h, bool scalePosition = false)
        {
            var r = this;
            r.Scale(w, h, scalePosition);
            return (r);
        }

        public GFRect CalcScale(GFSize s, bool scalePosition = false)
        {
            var r = this;
            r.Scale(s, scalePosition);
            return (r);
        }

        /// <summary>
        /// Scales about the center by moving Position back by half the size change. Example:
        /// Position (0,0), Size 10x4 and factors 2, 2 give Size 20x8 and Position (-5,-2), keeping
        /// the center at (5,2).
        /// </summary>
        public void CenterScale(double w, double h)
        {
            // The old size has to be saved before scaling, because the offset needs the
            // difference.
            GFSize s = this.Size;
            this.Size.Scale(w, h);
            this.Position.Offset((this.Size.Width - s.Width) / -2.0, (this.Size.Height - s.Height) / -2.0);
        }

        public void CenterScale(GFSize s)
        {
            GFSize cs = this.Size;
            this.Size.Scale(s);
            this.Position.Offset((this.Size.Width - cs.Width) / -2.0, (this.Size.Height - cs.Height) / -2.0);
        }

        public GFRect CalcCenterScale(double w, double h)
        {
            var r = this;
            r.CenterScale(w, h);
            return (r);
        }

        public GFRect CalcCenterScale(GFSize s)
        {
            var r = this;
            r.CenterScale(s);
            return (r);
        }

        #endregion
        #region Misc

        /// <summary>
        /// Casts each component to float and back, which rounds it to single precision while the
        /// fields stay double.
        /// </summary>
        public void RoundFixCheat()
        {
            this.Position = new GFPoint((float)this.Position.X, (float)this.Position.Y);
            this.Size = new GFSize((float)this.Size.Width, (float)this.Size.Height);
            this.Rotation = (float)this.Rotation;
        }

        /// <summary>
        /// Adding a negative width to X and then taking its absolute value covers the same span,
        /// e.g. X 10 and Width -4 become X 6 and Width 4. The center stays at 8, so a rotated
        /// rectangle keeps its place, though its corners change labels.
        /// </summary>
        public void FixNegativeSize()
        {
            //
            // any side negative? then fix it :)
            //

            if (this.Size.Width < 0.0)
            {
                this.Position.X += this.Width;
                this.Size.Width = Math.Abs(this.Size.Width);
            }

            if (this.Size.Height < 0.0)
            {
                this.Position.Y += this.Height;
                this.Size.Height = Math.Abs(this.Size.Height);
            }
        }

        /// <summary>
        /// An axis-aligned test on the unrotated box with inclusive edges; Rotation is ignored.
        /// </summary>
        public bool ContainsPointInside(GFPoint p)
        {
            return (
                p.X >= this.X &&
                p.Y >= this.Y &&
                p.X <= this.Right &&
                p.Y <= this.Bottom
            );
        }

        /// <summary>
        /// Turns p by -Rotation about the center into the unrotated frame, then reuses the
        /// axis-aligned test. The zero check skips that turn for unrotated rectangles.
        /// </summary>
        public bool ContainsPointOutside(GFPoint p)
        {
            if (this.Rotation != 0.0)
            {
                p.Rotate(this.GetCenter(), -this.Rotation);
            }

            return (this.ContainsPointInside(p));
        }

        /// <summary>
        /// Returns the overlap of two unrotated rectangles, and throws if either one is rotated.
        /// Invalid input, a zero side, or edges that only touch (the &gt;= test) give Empty.
        /// Example: (0,0,10,10) and (5,5,10,10) give (5,5,5,5).
        /// </summary>
        public GFRect CalcIntersectionInside(GFRect target)
        {
            if (this.Rotation != 0 || target.Rotation != 0)
            {
                throw new InvalidOperationException();
            }

            if (this.IsInvalid() || target.IsInvalid())
            {
                return (Empty);
            }

            if (this.Width == 0 || this.Height == 0 || target.Width == 0 || target.Height == 0)
            {
                return (Empty);
            }

            double ty = Math.Max(this.Top, target.Top);
            double lx = Math.Max(this.Left, target.Left);
            double rx = Math.Min(this.Right, target.Right);
            double by = Math.Min(this.Bottom, target.Bottom);

            if (lx >= rx || ty >= by)
            {
                return (Empty);
            }

            return new GFRect(lx, ty, rx - lx, by - ty, 0);
        }

        /// <summary>
        /// On the axis-aligned path, zero-size rectangles and edges that only touch count as no
        /// overlap. For rotated input, a corner of one inside the other proves overlap; if no
        /// corner is inside, the separating-axis check decides, which catches crossing shapes.
        /// </summary>
        public bool IntersectWith(GFRect target)
        {
            if (this.IsInvalid() || target.IsInvalid())
            {
                return (false);
            }

            // (may) slow out / fast in - try to speed up with non rotated rects :)

            if (this.Rotation == 0 && target.Rotation == 0)
            {
                if (this.Width == 0 || this.Height == 0 || target.Width == 0 || target.Height == 0)
                {
                    return (false);
                }

                double ty = Math.Max(this.Top, target.Top);
                double lx = Math.Max(this.Left, target.Left);
                double rx = Math.Min(this.Right, target.Right);
                double by = Math.Min(this.Bottom, target.Bottom);

                if (lx >= rx || ty >= by)
                {
                    return (false);
                }

                return (true);
            }

            var pts_this = new GFPoint[4];
            var pts_there = new GFPoint[4];

            pts_this[0] = this.P1;
            pts_this[1] = this.P2;
            pts_this[2] = this.P3;
            pts_this[3] = this.P4;

            pts_there[0] = target.P1;
            pts_there[1] = target.P2;
            pts_there[2] = target.P3;
            pts_there[3] = target.P4;

            // check 'inner' points first (performance)
            if (
                this.ContainsPointOutside(pts_there[0]) || this.ContainsPointOutside(pts_there[1]) ||
                this.ContainsPointOutside(pts_there[2]) || this.ContainsPointOutside(pts_there[3]) ||
                target.ContainsPointOutside(pts_this[0]) || target.ContainsPointOutside(pts_this[1]) ||
                target.ContainsPointOutside(pts_this[2]) || target.ContainsPointOutside(pts_this[3]))
            {
                return (true);
            }

            return (CheckIntersect2(pts_this, pts_there));
        }

        /// <summary>
        /// Separating-axis test for two convex polygons given as ordered corners. If the
        /// projections onto any edge normal of either polygon leave a gap, the polygons are apart;
        /// if every axis overlaps, they intersect.
        /// </summary>
        private static bool CheckIntersect2(GFPoint[] a, GFPoint[] b)
        {
            foreach (var polygon in new[] { a, b })
            {
                for (int i1 = 0; i1 < polygon.Length; i1++)
                {
                    int i2 = (i1 + 1) % polygon.Length;
                    var p1 = polygon[i1];
                    var p2 = polygon[i2];

                    // The edge normal (dy, -dx) is not normalized. Only the order of projections
                    // is compared, so its length does not matter.
                    var normal = new GFPoint(p2.Y - p1.Y, p1.X - p2.X);

                    double? minA, maxA, minB, maxB;
                    // null means not set yet; each min and max is set on the first projected
                    // point.
                    minA = maxA = minB = maxB = null;

                    foreach (var p in a)
                    {
                        double projected = normal.X * p.X + normal.Y * p.Y;

                        if ((minA == null) || (projected < minA))
                            minA = projected;

                        if ((maxA == null) || (projected > maxA))
                            maxA = projected;
                    }

                    foreach (var p in b)
                    {
                        double projected = normal.X * p.X + normal.Y * p.Y;

                        if ((minB == null) || (projected < minB))
                            minB = projected;

                        if ((maxB == null) || (projected > maxB))
                            maxB = projected;
                    }
                    // The strict < lets projections that only touch count as overlapping on this
                    // axis.
                    if (maxA < minB || maxB < minA)
                    {
                        return (false);
                    }
                }
            }

            return (true);
        }

        /// <summary>
        /// Axis-aligned box around the four rotated corners, with rotation 0. At rotation 0 it
        /// equals the rectangle itself; a 10x4 box turned 90 degrees gives a 4x10 box about the
        /// same center.
        /// </summary>
        public GFRect GetBoundingRect()
        {
            double lx = Math.Min(Math.Min(this.P1.X, this.P2.X), Math.Min(this.P3.X, this.P4.X));
            double ly = Math.Min(Math.Min(this.P1.Y, this.P2.Y), Math.Min(this.P3.Y, this.P4.Y));
            double rx = Math.Max(Math.Max(this.P1.X, this.P2.X), Math.Max(this.P3.X, this.P4.X));
            double ry = Math.Max(Math.Max(this.P1.Y, this.P2.Y), Math.Max(this.P3.Y, this.P4.Y));
            return new GFRect(lx, ly, rx - lx, ry - ly);
        }

        #endregion //  Misc

        #region Constructors

        /// <summary>
        /// The constructors without an r argument set Rotation to 0.
        /// </summary>
        public GFRect(GFPoint p, GFSize s)
        {
            this.Position = p;
            this.Size = s;
            this.Rotation = 0.0;
        }

        public GFRect(GFPoint p, GFSize s, double r)
        {
            this.Position = p;
            this.Size = s;
            this.Rotation = r;
        }

        public GFRect(double x, double y, double w, double h, double r)
        {
            this.Position = new GFPoint(x, y);
            this.Size = new GFSize(w, h);
            this.Rotation = r;
        }

        public GFRect(double x, double y, double w, double h)
        {
            this.Position = new GFPoint(x, y);
            this.Size = new GFSize(w, h);
            this.Rotation = 0.0;
        }

        #endregion // Constructors

        #region Serialization
        /// <summary>
        /// Writes Position, Size and then Rotation as a double; ReadObjectData reads the same parts
        /// in this order, so the two must change together.
        /// </summary>
        public void WriteObjectData(BinaryWriter bw)
        {
            bw.Write(this.Position);
            bw.Write(this.Size);
            bw.Write(this.Rotation);
        }
        public void ReadObjectData(BinaryReader br)
        {
            this.Position = br.ReadIRDNTBinary<GFPoint>();
            this.Size = br.ReadIRDNTBinary<GFSize>();
            this.Rotation = br.ReadDouble();
        }

        #endregion // Serialization

        /// <summary>
        /// Includes the computed corners P1 to P4, so the output reflects Rotation.
        /// </summary>
        public override string ToString()
        {
            return String.Format("[p={0}, s={1}, p1={2}, p2={3}, p3={4}, p4={5}, r={6}]",
                this.Position, this.Size, this.P1, this.P2, this.P3, this.P4, this.Rotation);
        }
    }
}

/*
 * Two small value types hold three or two double components with exact component-wise equality and
 * a fixed binary layout through the IRDNTBinary write and read pair. Write and read handle the
 * components in the same order, D1 first, so data written by one vector reads back into the same
 * values.
 */
using WELRANIA.Utils.Serialization;
using System.IO;

namespace WELRANIA.Utils
{
    /// <summary>
    /// A three-dimensional vector.
    /// </summary>
    public struct WELRANIAVector3D : IRDNTBinary
    {
        /// <summary>
        /// The default struct value, so every component is 0.0.
        /// </summary>
        public static readonly WELRANIAVector3D Zero = new WELRANIAVector3D();

        public double D1;
        public double D2;
        public double D3;

        /// <summary>
        /// Compares with double ==, so equality is exact: 0.1 + 0.2 does not equal 0.3, and a NaN
        /// component makes a vector unequal even to itself.
        /// </summary>
        public static bool operator ==(WELRANIAVector3D p1, WELRANIAVector3D p2)
        {
            return (p1.D1 == p2.D1 && p1.D2 == p2.D2 && p1.D3 == p2.D3);
        }

        public static bool operator !=(WELRANIAVector3D p1, WELRANIAVector3D p2)
        {
            return (p1.D1 != p2.D1 || p1.D2 != p2.D2 || p1.D3 != p2.D3);
        }

        /// <summary>
        /// Any object that is not a boxed WELRANIAVector3D, including null, is unequal; otherwise
        /// the == operator decides.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is WELRANIAVector3D))
            {
                return false;
            }
            else
            {
                return (this == (WELRANIAVector3D)obj);
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Writes three 8-byte doubles, 24 bytes in all; ReadObjectData must consume them in the
        /// same D1, D2, D3 order.
        /// </summary>
        public void WriteObjectData(BinaryWriter bw)
        {
            bw.Write(D1);
            bw.Write(D2);
            bw.Write(D3);
        }

        public void ReadObjectData(BinaryReader br)
        {
            D1 = br.ReadDouble();
            D2 = br.ReadDouble();
            D3 = br.ReadDouble();
        }

        public WELRANIAVector3D(double d1, double d2, double d3)
        {
            this.D1 = d1;
            this.D2 = d2;
            this.D3 = d3;
        }
    }

    /// <summary>
    /// A two dimensional vector.
    /// </summary>
    public struct WELRANIAVector2D : IRDNTBinary
    {
        public static readonly WELRANIAVector2D Zero = new WELRANIAVector2D();

        public double D1;
        public double D2;

        /// <summary>
        /// Same exact component comparison as the 3D vector, over D1 and D2 only.
        /// </summary>
        public static bool operator ==(WELRANIAVector2D p1, WELRANIAVector2D p2)
        {
            return (p1.D1 == p2.D1 && p1.D2 == p2.D2);
        }

        public static bool operator !=(WELRANIAVector2D p1, WELRANIAVector2D p2)
        {
            return (p1.D1 != p2.D1 || p1.D2 != p2.D2);
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is WELRANIAVector2D))
            {
                return false;
            }
            else
            {
                return (this == (WELRANIAVector2D)obj);
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Same layout as the 3D vector without D3: 16 bytes, D1 then D2.
        /// </summary>
        public void WriteObjectData(BinaryWriter bw)
        {
            bw.Write(D1);
            bw.Write(D2);
        }

        public void ReadObjectData(BinaryReader br)
        {
            D1 = br.ReadDouble();
            D2 = br.ReadDouble();
        }

        public WELRANIAVector2D(double d1, double d2)
        {
            this.D1 = d1;
            this.D2 = d2;
        }
    }
}

/*
 * Packs a set of directions into one byte, two bits per axis, so X, Y, Z and W can each be unset,
 * positive, negative or both. The named constants are bit masks over that byte, and the indexer
 * reads one axis back as a DimensionValue. The + and - operators add or remove whole sets of bits.
 * Implicit byte conversions let the constants be used directly as GFDirection values, and the
 * struct is serialized as that single byte.
 */
namespace WELRANIA.GF.DataTypes
{
    /// <summary>
    /// 用不同BIT定义方向及有无，适合重力参数
    /// GFDirection.Left、Right、Up、Down、Forward、Backward、WPositive、WNegative
    /// GFDirection.Horizontal、Vertical、ForwardBackword、WBothDirection
    /// </summary>
    public struct GFDirection : WELRANIA.Utils.Serialization.IRDNTBinary
    {
        // 0=[X] 1=[Y] 2=[Z] 3=[W]
        [System.Flags]
        public enum DimensionValue : byte
        {
            /// <summary>
            /// A two-bit field for one axis: the low bit is the positive side and the high bit the
            /// negative side, so Both means both bits are set.
            /// </summary>
            NotDefined = 0b00,
            Positive = 0b01,
            Negative = 0b10,
            Both = 0b11,
        }

        public enum Dimension : byte
        {
            /// <summary>
            /// The value times two is the bit offset of that axis in DirectionValue: X at bits 0–1,
            /// Y at 2–3, Z at 4–5 and W at 6–7.
            /// </summary>
            X = 0, Y = 1, Z = 2, W = 3
        }

        public byte DirectionValue;

        public const byte Undefined = 0b00000000;

        /// <summary>
        /// Within each axis the lower bit is the Positive side of DimensionValue, so Left, Up,
        /// Forward and WPositive read back as Positive, and Right, Down, Backward and WNegative
        /// read back as Negative.
        /// </summary>
        public const byte Left = 0b00000001;
        public const byte Right = 0b00000010;

        public const byte Up = 0b00000100;
        public const byte Down = 0b00001000;

        public const byte Forward = 0b00010000;
        public const byte Backward = 0b00100000;

        public const byte WPositive = 0b01000000;
        public const byte WNegative = 0b10000000;


        /// <summary>
        /// The combined masks are ORs of the single-direction bits; LeftRight and Horizontal hold
        /// the same value, as do UpDown and Vertical.
        /// </summary>
        public const byte LeftRight = 0b00000011; // = 3
        public const byte Horizontal= 0b00000011; // = 3

        public const byte UpDown= 0b00001100; // = 12
        public const byte Vertical= 0b00001100; // = 12

        public const byte ForwardBackword = 0b00110000; // = 48

        public const byte WBothDirection = 0b11000000; // = 192


        public const byte UpLeft = 0b00000101; // = 5
        public const byte UpRight = 0b00000110; // = 6
        public const byte DownLeft = 0b00001001; // = 9
        public const byte DownRight = 0b00001010; // = 10

        /// <summary>
        /// 0=[X] 1=[Y] 2=[Z] 3=[W]
        /// </summary> 
        public DimensionValue this[Dimension d]
        {
            // Shifts the requested axis down to bits 0–1 and masks it; for UpLeft (5, 0b0101), X
            // gives 0b01 Positive and Y gives 5 >> 2 = 1, also Positive.
            get { return (DimensionValue)((byte)(DirectionValue >> ((byte)d * 2)) & 0b00000011); }
        }

        public static implicit operator GFDirection(byte value)
        {
            return new GFDirection(value);
        }
        public static implicit operator byte(GFDirection value)
        {
            return value.DirectionValue;
        }

        public static GFDirection operator +(GFDirection d1, GFDirection d2)
        {
            // Bitwise OR, so the result holds every direction set in either operand; Left + Up
            // gives UpLeft (5).
            return (GFDirection)(byte)((byte)d1 | (byte)d2);
        }

        public static GFDirection operator -(GFDirection d1, GFDirection d2)
        {
            // Subtracting only the shared bits clears d2's directions from d1 without borrowing,
            // since d1 & d2 is a subset of d1; UpLeft - Left is 5 - 1 = 4 (Up), and Up - Down
            // leaves Up unchanged.
            byte d1d2 = (byte)((byte)d1 & (byte)d2);
            return (GFDirection)(byte)(d1.DirectionValue - d1d2);
        }

        public static bool operator ==(GFDirection d1, GFDirection d2)
        {
            return (d1.DirectionValue == d2.DirectionValue);
        }
        public static bool operator !=(GFDirection d1, GFDirection d2)
        {
            return (d1.DirectionValue != d2.DirectionValue);
        }
        public static bool operator ==(GFDirection d1, byte d2)
        {
            return (d1.DirectionValue == d2);
        }
        public static bool operator !=(GFDirection d1, byte d2)
        {
            return (d1.DirectionValue != d2);
        }

        public override bool Equals(object obj)
        {
            // Accepts a GFDirection or one of the listed integer types, casting integers to byte
            // before comparing with ==; any other type, and null, gives false.
            if (obj == null) return false;
            else if (obj is GFDirection) return (this == (GFDirection)obj);
            else if (obj is byte) return (this == (byte)obj);
            else if (obj is short) return (this == (byte)(short)obj);
            else if (obj is ushort) return (this == (byte)(ushort)obj);
            else if (obj is int) return (this == (byte)(int)obj);
            else if (obj is uint) return (this == (byte)(uint)obj);
            else if (obj is long) return (this == (byte)(long)obj);
            else if (obj is ulong) return (this == (byte)(ulong)obj);
            else return false;
        }

        public override int GetHashCode()
        {
            // Hashes the same byte that == compares, so equal directions hash alike.
            return this.DirectionValue.GetHashCode();
        }

        public GFDirection(byte value)
        {
            this.DirectionValue = value;
        }

        public void WriteObjectData(System.IO.BinaryWriter bw)
        {
            // Writes exactly one byte; ReadObjectData reads that single byte back.
            bw.Write(this.DirectionValue);
        }

        public void ReadObjectData(System.IO.BinaryReader br)
        {
            this.DirectionValue = br.ReadByte();
        }
    }
}

using System.IO;
using WELRANIA.Utils.Serialization;

namespace WELRANIA.Utils
{	
	public struct WELRANIAVector2I : IRDNTBinary
	{
		/// <summary>
		/// Never assigned, so it stays (0, 0).
		/// </summary>
		public static readonly WELRANIAVector2I Zero;
		public int I1, I2;

		#region Operators equals

		public static bool operator == (WELRANIAVector2I p1, WELRANIAVector2I p2)
		{
			// Equal only when both components match.
			return (p1.I1 == p2.I1 && p1.I2 == p2.I2);
		}

		public static bool operator != (WELRANIAVector2I p1, WELRANIAVector2I p2)
		{
			return (p1.I1 != p2.I1 || p1.I2 != p2.I2);
		}

		/// <summary>
		/// See MSDN
		/// </summary>
		/// <param name="obj">Object.</param>
		public override bool Equals (object obj)
		{
			// Only another WELRANIAVector2I can be equal, not a float vector with the same values.
			if (obj == null || !(obj is WELRANIAVector2I))
				return false;

			return (this == (WELRANIAVector2I)obj);
		}

		/// <summary>
		/// See MSDN
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

		#region Serialization

		/// <summary>
		/// Writes 8 bytes: I1 then I2, each as a little-endian 32-bit integer; ReadObjectData must
		/// read them back in the same order.
		/// </summary>
		public void WriteObjectData(BinaryWriter bw)
		{
			bw.Write(this.I1);
			bw.Write(this.I2);
		}

		public void ReadObjectData(BinaryReader br)
		{
			this.I1 = br.ReadInt32();
			this.I2 = br.ReadInt32();
		}

		#endregion

		public WELRANIAVector2I (int i1, int i2)
		{
			this.I1 = i1;
			this.I2 = i2;
		}
	}
}

/*
 * Pair of floats compared component by component, with binary serialization that writes F1 then F2
 * as two 4-byte singles and reads them back in the same order.
 */
using System;
using System.IO;
using WELRANIA.Utils.Serialization;

namespace WELRANIA.Utils
{	
	public struct WELRANIAVector2F : IRDNTBinary
	{
		/// <summary>
		/// Never assigned, so both components are 0.
		/// </summary>
		public static readonly WELRANIAVector2F Zero;
		public float F1, F2;

		#region Operators equals

		public static bool operator == (WELRANIAVector2F p1, WELRANIAVector2F p2)
		{
			// Exact float comparison: a NaN component makes == false and != true, even against the
			// same vector.
			return (p1.F1 == p2.F1 && p1.F2 == p2.F2);
		}

		public static bool operator != (WELRANIAVector2F p1, WELRANIAVector2F p2)
		{
			return (p1.F1 != p2.F1 || p1.F2 != p2.F2);
		}

		/// <summary>
		/// See MSDN
		/// </summary>
		/// <param name="obj">Object.</param>
		public override bool Equals (object obj)
		{
			// Only a boxed WELRANIAVector2F can compare equal; any other object returns false.
			if (obj == null || !(obj is WELRANIAVector2F))
				return false;
			
			return (this == (WELRANIAVector2F)obj);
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

		public void WriteObjectData(BinaryWriter bw)
		{
			bw.Write(this.F1);
			bw.Write(this.F2);
		}

		public void ReadObjectData(BinaryReader br)
		{
			this.F1 = br.ReadSingle();
			this.F2 = br.ReadSingle();
		}

		#endregion

		public WELRANIAVector2F (float f1, float f2)
		{
			this.F1 = f1;
			this.F2 = f2;
		}
	}
}

using System;
using WELRANIA.Utils.Serialization;

namespace WELRANIA.Utils
{
	/// <summary>
	/// A range of comparable values.
	/// </summary>
	[WELRANIASerializable]
	public struct WELRANIARange<T>
		where T: IComparable<T>
	{
		/// <summary>
		/// The minimum.
		/// </summary>
		[WELRANIADataMember]
		private T min;
		
		/// <summary>
		/// The max.
		/// </summary>
		[WELRANIADataMember]
		private T max;

		public T Min
		{
			get
			{
				return min;
			}
		}

		public T Max
		{
			get
			{
				return max;
			}
		}

		/// <summary>
		/// Returns true if given value is between <see cref="Min"/> and <see cref="Max"/> of this range.
		/// </summary>
		/// <param name="v">The value to check.</param>
		/// <param name="includeMinMax">If false, value should not be equal with min or max. True by default.</param>
		public bool IsInside(T v, bool includeMinMax = true)
		{
			// With includeMinMax false both ends are outside: for [1, 5], 1 and 5 fail and 3
			// passes.
			if (includeMinMax)
				return (v.CompareTo(min) >= 0 && v.CompareTo(max) <= 0);
			else
				return (v.CompareTo(min) > 0 && v.CompareTo(max) < 0);
		}

		/// <summary>
		/// If given value is between Min and Max, it is returned.
		/// Otherwise nearest of Min or Max is returned.
		/// </summary>
		/// <returns>The value inside the range.</returns>
		/// <param name="v">Value.</param>
		public T AdjustValueInside(T v)
		{
			// For [1, 5]: 7 gives 5, -2 gives 1 and 3 stays 3.
			if (IsInside(v))
				return v;
			else if (v.CompareTo(min) < 0)
				return min;
			else
				return max;
		}

		/// <summary>
		/// Returns string in form of: [min, max]
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents the current <see cref="WELRANIARange{T}"/>.</returns>
		public override string ToString()
		{
			return string.Format("[{0}, {1}]", min, max);
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WELRANIA.Utils.WELRANIARange`1"/> struct.
		/// </summary>
		/// <param name="min">Minimum value for the range.</param>
		/// <param name="max">Maximum value for the range. Value can not be lower than <paramref name="min"/>, it is adjusted automatically.</param>
		public WELRANIARange(T min, T max)
		{
			// A max below min is raised to min, so (5, 2) becomes [5, 5]; min is never changed,
			// and Min never exceeds Max.
			if (max.CompareTo(min) < 0)
				max = min;
			
			this.min = min;
			this.max = max;
		}
	}
}

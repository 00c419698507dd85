/*
 * Slice of a string given by a start and an inclusive end index, e.g. 2 to 4 is three characters.
 */
using System;
using WELRANIA.Utils.Serialization;

namespace WELRANIA.WeirdScript
{
	internal struct StringPortion
	{
		public string String;
		public int StartIndex;
		public int EndIndex;

		public int Length
		{
			get
			{
				return EndIndex-StartIndex+1;
			}
		}

		public override string ToString()
		{
			return String.Substring(StartIndex, EndIndex-StartIndex+1);
		}
	}
}

/*
 * Accumulates clip rectangles for nested clips. Consecutive unrotated rectangles collapse into
 * their intersection in the last entry, while a rotated one starts a new entry.
 */
using System.Collections.Generic;
using WELRANIA.GF.DataTypes;
using WELRANIA.Utils;

namespace WELRANIA.GF.Utils
{
	public class ClipCalculator
	{
		public void Reset()
		{
			Invisible = false;
			rectList.Clear();
		}

		public void AddRect(GFRect rect)
		{
			if (rectList.Count == 0)
			{
				rectList.Add(rect);
				Invisible = (rect.Width <= 0 || rect.Height <= 0);
			}
			else
			{

				var current = rectList[rectList.Count - 1];
				if (current.Rotation == 0 && rect.Rotation == 0)
				{
					current = current.CalcIntersectionInside(rect);
					rectList[rectList.Count - 1] = current;
					// Once true, Invisible stays set until Reset; rotated entries never change it.
					if (!Invisible)
						Invisible = (current.Width <= 0 || current.Height <= 0);
				}
				else
				{
					rectList.Add(rect);
				}
			}
		}

		public IList<GFRect> RectList => rectList.ReadOnlyWrapper;
		public bool Invisible { get; private set; }

		private WELRANIAList<GFRect> rectList = new WELRANIAList<GFRect>();
	}
}

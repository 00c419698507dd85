/*
 * Base for views that draw through one concrete drawing-context type T. Draw checks the context's
 * type, runs PlatformInit once on the first matching draw, then runs PlatformDraw on every draw.
 * Subclasses override the two hooks, while Draw itself is sealed.
 */
using System;
using WELRANIA.GF.ExternalServices;

namespace WELRANIA.GF.Common
{
	public abstract class GFPlatformView<T> : GFExtendedInteractiveView where T : IGFDrawingContext
	{
		public sealed override void Draw(IGFDrawingContext dc)
		{
			base.Draw(dc);
			// Any other context type throws instead of drawing, so the view draws only through a
			// T.
			if (dc is T)
			{
				T d = (T)dc;
				if (needInit)
				{
					PlatformInit(d);
					needInit = false;
				}
				PlatformDraw(d);
			}
			else
			{
				throw new Exception("This view is running on wrong platform.");
			}
		}

		/// <summary>
		/// Called once before the first platform draw.
		/// </summary>
		protected virtual void PlatformInit(T platformDrawingContext) { }

		protected virtual void PlatformDraw(T platformDrawingContext) { }

		/// <summary>
		/// Call PlatformInit next draw
		/// </summary>
		private bool needInit = true;

		public GFPlatformView(GFRoot root) : base(root) { }
	}
}

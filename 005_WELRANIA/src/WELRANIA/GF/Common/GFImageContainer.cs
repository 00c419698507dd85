/*
 * Wraps a platform image object with its width and height; disposing it passes that object to
 * CastAndDo<IDisposable> with a Dispose action.
 */
using System;
using WELRANIA.GF.ExternalServices;
using WELRANIA.Utils.Extensions;

namespace WELRANIA.GF.Common
{
	public class GFImageContainer : IGFImage, IDisposable
	{
		public object PlatformImageData { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
		public bool CanKeepInApp { get; set; }

		public void Dispose()
		{
			PlatformImageData.CastAndDo<IDisposable>(d => d.Dispose());
		}
	}
}

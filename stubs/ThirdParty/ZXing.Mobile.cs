// Stand-in for the barcode scanner library: there is no camera here, so a scan finds nothing.
using System;
using System.Threading.Tasks;

namespace ZXing
{
	public class Result
	{
		public string Text { get; set; }
	}
}

namespace ZXing.Mobile
{
	public class MobileBarcodeScanner
	{
		public static void Initialize (Android.App.Application app) { }

		public Task<Result> Scan ()
		{
			Console.WriteLine ("scanner: no camera here");
			return Task.FromResult<Result> (null);
		}
	}
}

// Stand-in for the barcode scanner library: there is no camera here, so a scan reads the code that
// the setting (environment variable) SCANNER_CODE gives; unset, the scan is cancelled (no result).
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
			var code = Environment.GetEnvironmentVariable ("SCANNER_CODE");
			Console.WriteLine (code == null ? "scanner: cancelled" : $"scanner: read {code}");
			return Task.FromResult (code == null ? null : new Result { Text = code });
		}
	}
}

// Plays the Android host's part for the LanlaLix app: starts it through the stand-in host (its
// Application, then its MainLauncher activity), pumps the UI queue, and takes each line of
// standard input, once the UI queue is idle, as a call a page's script makes on an object added
// with AddJavascriptInterface:
//   <interface> <method> <JSON array of arguments>
// e.g.  breeze invoke ["showMessageBox","[\"Hello\",\"Home\"]"]
// What the app shows is written to standard output, one line each.
using System;
using System.Threading;
using Android.App;

Host.Start (typeof (LanlaLix.App).Assembly);
Host.Pump (() => Host.HasJavascriptInterface ("breeze"), TimeSpan.FromSeconds (30));

var done = false;
new Thread (() => {
	string line;
	while ((line = Console.ReadLine ()) != null) {
		var call = line.Split (' ', 3);
		while (!Host.Idle)
			Thread.Sleep (10);
		try {
			var result = Host.CallJavascriptInterface (call [0], call [1], call.Length > 2 ? call [2] : "[]");
			if (result != null)
				Console.WriteLine ($"result: {result}");
		} catch (Exception e) {
			Console.WriteLine ($"error: {e.GetBaseException ().Message}");
		}
	}
	done = true;
}) { IsBackground = true }.Start ();

Host.Pump (() => done, Timeout.InfiniteTimeSpan);
Host.Pump (() => false, TimeSpan.FromSeconds (1));

/*
 * Starts a drawing server from three arguments (IP, port, data path). It exits with 1 on too few
 * arguments or a failed listen, and otherwise blocks the main thread for good so the server keeps
 * running.
 */
using System;
using System.Net;
using System.Threading;
using BlossomDrawingBoard;

// Usage: DrawingServer <ip> <port> <dataPath>
if (args.Length < 3)
{
    Console.WriteLine("Usage: DrawingServer <ip> <port> <dataPath>");
    return 1;
}

DrawingServer server = new DrawingServer(args[2]);
if (!server.Start(IPAddress.Parse(args[0]), int.Parse(args[1])))
{
    Console.WriteLine("[{0}]Failed to listen on {1}:{2}.", DateTime.Now, args[0], args[1]);
    return 1;
}

Console.WriteLine("[{0}]Drawing server listening on {1}:{2}, data in {3}.", DateTime.Now, args[0], args[1], args[2]);
Thread.Sleep(Timeout.Infinite);
return 0;

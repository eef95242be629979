// Stands in for the backend's server process: runs the replacement API until stopped.
using Server;

var i = Array.IndexOf(args, "--urls");
ReplacementServer.Start(i >= 0 && i + 1 < args.Length ? args[i + 1] : "http://127.0.0.1:5080").WaitForShutdown();

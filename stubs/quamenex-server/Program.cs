// STAND-IN for the QuameNex ground-control server: see QuamenexServer.cs.
// Usage: quamenex-server [--port 3334] [--user admin] [--password admin] [--vehicles "SkyHub Hexa,SkyHub Quad"]
using QuamenexServerStandIn;

string Option(string name, string fallback)
{
    int index = Array.IndexOf(args, "--" + name);
    return index >= 0 && index + 1 < args.Length ? args[index + 1] : fallback;
}

using var server = new QuamenexServer(
    int.Parse(Option("port", "3334"), System.Globalization.CultureInfo.InvariantCulture),
    Option("user", "admin"),
    Option("password", "admin"),
    Option("vehicles", "SkyHub Hexa,SkyHub Quad").Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries));
server.Start();
Console.WriteLine($"QuameNex server stand-in on 127.0.0.1:{server.Port}");
var stop = new ManualResetEventSlim();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.Set(); };
AppDomain.CurrentDomain.ProcessExit += (_, _) => stop.Set();
stop.Wait();

// STAND-IN for the SkyHub on-board computer, NetMQ side: see SkyHub.cs.
// Usage: skyhub [--telemetry 7001] [--commands 7002] [--firmware 3.2.0] [--metadata ../../007_CustomPayloadMonitor/Settings/PayloadMetadata.json]
using SkyHubStandIn;

string Option(string name, string fallback)
{
    int index = Array.IndexOf(args, "--" + name);
    return index >= 0 && index + 1 < args.Length ? args[index + 1] : fallback;
}

using var skyHub = new SkyHub(
    int.Parse(Option("telemetry", "7001"), System.Globalization.CultureInfo.InvariantCulture),
    int.Parse(Option("commands", "7002"), System.Globalization.CultureInfo.InvariantCulture),
    Version.Parse(Option("firmware", "3.2.0")),
    Option("metadata", Path.Combine(AppContext.BaseDirectory, "../../../../../007_CustomPayloadMonitor/Settings/PayloadMetadata.json")));
skyHub.Start();
Console.WriteLine("SkyHub stand-in publishing on 127.0.0.1:" + Option("telemetry", "7001") + ", commands on 127.0.0.1:" + Option("commands", "7002"));
var stop = new ManualResetEventSlim();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.Set(); };
AppDomain.CurrentDomain.ProcessExit += (_, _) => stop.Set();
stop.Wait();

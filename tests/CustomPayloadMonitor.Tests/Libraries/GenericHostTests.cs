using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

using Xunit;

namespace CustomPayloadMonitor.Tests.Libraries;

public class GenericHostTests
{
    [Fact]
    public void CreateHostAsync_ReadsAppSettings_AndLogsThroughTheFileLogger()
    {
        // The host is shared by all tests. The log directory is read from configuration rather
        // than hard-coded.
        var services = ProgramHost.Services;
        string logDirectory = services.GetRequiredService<IConfiguration>()["Logging:File:LogDirectory"]!;

        services.GetRequiredService<ILoggerFactory>().CreateLogger("Sample").LogWarning("Payload {Name} connected", "GPR");

        // Single() requires exactly one Log_*.log file, so tests sharing the host must not start a
        // second log file.
        string logFile = Assert.Single(Directory.GetFiles(Path.Combine(ProgramHost.Folder, logDirectory), "Log_*.log"));
        Assert.Contains("[Warning] Sample: Payload GPR connected", File.ReadAllText(logFile));
        // Warnings are also written to a separate Warnings folder, which must hold exactly one
        // file.
        Assert.Contains("Payload GPR connected", File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(ProgramHost.Folder, "FilesRepository/Logs/Warnings")))));
    }
}

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

using Stat.Hosting.Avalonia;

using Xunit;

namespace CustomPayloadMonitor.Tests.Libraries;

public class GenericHostTests
{
    [Fact]
    public async Task CreateHostAsync_ReadsAppSettings_AndLogsIntoTheFileLogger()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateTempSubdirectory().FullName);

        await GenericHost.CreateHostAsync(
            [],
            (_, _) => { },
            (_, _) => { },
            () =>
            {
                File.WriteAllText("hostsettings.json", "{}");
                File.WriteAllText("appsettings.json", """{ "Logging": { "File": { "LogDirectory": "Logs/Test/", "FileNamePrefix": "Test_" } } }""");
                return Task.CompletedTask;
            },
            () => "TEST_",
            typeof(GenericHostTests).Assembly);

        IHost host = GenericHost.GetHostInstance();
        host.Services.GetRequiredService<ILoggerFactory>().CreateLogger("Sample").LogWarning("Payload {Name} connected", "GPR");
        await host.StopAsync();

        string logFile = Assert.Single(Directory.GetFiles("Logs/Test", "Test_*.log"));
        Assert.Contains("[Warning] Sample: Payload GPR connected", File.ReadAllText(logFile));
    }
}

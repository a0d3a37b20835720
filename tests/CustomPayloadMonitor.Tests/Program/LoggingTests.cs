using System.Text;

using Avalonia.Headless.XUnit;

using CustomPayloadMonitor.Internal.Logging;
using CustomPayloadMonitor.Internal.Models.Logging;
using CustomPayloadMonitor.Payloads;
using CustomPayloadMonitor.ViewModels;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

using QUAMENEX.Sdk.Protocol.Encoding;

using Xunit;

namespace CustomPayloadMonitor.Tests.Program;

public class LoggingTests
{
    /// <summary>
    /// A missing folder gives empty text, so callers can poll before the first file is created.
    /// </summary>
    private static string LogText(string folder, string pattern) =>
        Directory.Exists(Path.Combine(ProgramHost.Folder, folder))
            ? string.Concat(Directory.GetFiles(Path.Combine(ProgramHost.Folder, folder), pattern).Select(File.ReadAllText))
            : string.Empty;

    [AvaloniaFact]
    public async Task AServiceMessage_ReachesTheLogPanel_ItsFilterHidesIt_AndItIsCopiedToTheClipboard()
    {
        var shell = ProgramHost.OpenShell();
        var log = ProgramHost.Services.GetRequiredService<LogViewModel>();
        ProgramHost.Services.GetRequiredService<ILogger<LoggingTests>>().ManageLogsViewModelEraseAllLogsAsyncStopCancel();

        // The entry is expected under the short logger name "SH" at Information level.
        Assert.True(Ui.WaitFor(() => log.Messages.Cast<LogMessage>().Any(m => m.LoggerName == "SH" && m.LogLevel == LogLevel.Information)));
        await log.CopyToClipboardCommand.ExecuteAsync(null);
        Assert.Contains(Properties.Resources.LogManageLogsViewModelEraseAllLogsAsyncStopCancel, await shell.Clipboard!.GetTextAsync());
        log.SelectedFilter = log.Filters.Single(f => f.ShortName == "GH");
        Assert.DoesNotContain(log.Messages.Cast<LogMessage>(), m => m.LoggerName == "SH");
        // Filters[0] is restored so the shared log panel is not left filtered for other tests.
        log.SelectedFilter = log.Filters[0];
    }

    [AvaloniaFact]
    public void APayloadTextMessage_IsWrittenToThePayloadLogFile()
    {
        var vehicle = new CustomPayloadVehicleModel(new Vehicle { Id = 77, Name = "Text" });
        // Vehicle 77 is made current for this message and cleared at the end so later tests are
        // unaffected.
        ProgramHost.Services.GetRequiredService<LinkViewModel>().CurrentVehicleId = 77;
        byte[] frame = [0xC3, 1, 254, 0, .. Encoding.UTF8.GetBytes("[GH] obstacle at 3 m")];

        vehicle.GetOrCreateSubsystem(1).DispatchTelemetry(PayloadSubsystem.PayloadMessageType.Data, frame);

        // The "[GH]" prefix becomes the logger name and is cut from the text, which leaves two
        // spaces after the colon.
        Assert.Contains("GH: Data-text-message has been received:  obstacle at 3 m", LogText("FilesRepository/Logs/Payload", "Payload_*.log"));
        ProgramHost.Services.GetRequiredService<LinkViewModel>().CurrentVehicleId = null;
    }

    [AvaloniaFact]
    public void AnUnobservedTaskException_IsAppendedToTheErrorsFile()
    {
        // Building the host first puts the program's handlers in place before the task faults.
        _ = ProgramHost.Host;
        FaultAndForget();

        Assert.True(Ui.WaitFor(
            () =>
            {
                // An unobserved task exception is only raised when the faulted task is finalized,
                // so every poll forces a collection.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return LogText("FilesRepository/Logs/Errors", "Errors_*_Log.log").Contains("lost in a forgotten task");
            },
            5000));
    }

    /// <summary>
    /// A separate method keeps the task out of the test's locals so the collector can finalize it.
    /// </summary>
    private static void FaultAndForget() => _ = Task.Run(() => throw new InvalidOperationException("lost in a forgotten task"));
}

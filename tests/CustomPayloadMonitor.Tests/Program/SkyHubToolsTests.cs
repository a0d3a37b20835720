using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using Avalonia.Headless.XUnit;

using CustomPayloadMonitor.Internal.Models.Logging;
using CustomPayloadMonitor.Internal.Services.FirmwareUpdater;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.ViewModels;
using CustomPayloadMonitor.ViewModels.Pages;
using CustomPayloadMonitor.ViewModels.Tools;

using Microsoft.Extensions.DependencyInjection;

using Xunit;

namespace CustomPayloadMonitor.Tests.Program;

/// <summary>The Tools page against the SkyHub stand-in's SSH side (stubs/skyhub/ssh.sh, started by .ci/run).</summary>
public class SkyHubToolsTests
{
    private static T Tool<T>(string name) where T : ViewModelToolBase
    {
        // Resolved before the Tools page is taken, as the other tests resolving these view models
        // also do.
        _ = ProgramHost.Services.GetRequiredService<IFactoryService>();
        var tools = ProgramHost.Services.GetRequiredService<PageToolsViewModel>();
        tools.SelectedTool = name;
        var tool = (T)tools.DisplayedTool;
        Assert.True(Ui.WaitFor(() => tool.Enabled, 45000), "the SkyHub stand-in's SSH answers (the Tools page pings it every 5 s, 1 s at most each)");
        return tool;
    }

    [AvaloniaFact]
    public async Task Logs_DownloadsAndErasesTheFilesItsFiltersChoose_AfterTheConfirmation()
    {
        var logs = Tool<ManageLogsViewModel>("Logs");
        string target = Directory.CreateTempSubdirectory().FullName;
        // Only today's files, no .sgy, into a fresh folder, so the count below sees this download
        // alone.
        logs.Settings.DownloadForAllDates = false;
        logs.Settings.DownloadSgy = false;
        logs.Settings.TargetPath = target;
        await logs.RefreshCommand.ExecuteAsync(null);
        // An unclosed bracket sets HasErrors while the text is being typed.
        logs.CustomFileExtensions = "usr["; // half typed: only the field is flagged
        Assert.True(logs.HasErrors);
        logs.CustomFileExtensions = "usr";

        await logs.DownloadLogsCommand.ExecuteAsync(null);
        _ = ProgramHost.OpenShell(); // the confirmations are the Shell's dialogs
        // Started first and answered before the await, because the command waits on its dialog.
        // Refusing Erase All leaves the files for the filtered erase.
        var eraseAll = logs.EraseAllLogsCommand.ExecuteAsync(null);
        Ui.Answer(accepted: false);
        await eraseAll;
        var erase = logs.EraseLogsCommand.ExecuteAsync(null);
        Ui.Answer(accepted: true);
        await erase;

        string[] downloaded = Directory.GetFiles(target).Select(Path.GetFileName).Order().ToArray()!;
        // Exactly five files pass the filters: no .sgy, none of the old_ logs, and at least one
        // .usr.
        Assert.Equal(5, downloaded.Length);
        Assert.DoesNotContain(downloaded, f => f.EndsWith(".sgy", StringComparison.Ordinal) || f.StartsWith("old_", StringComparison.Ordinal));
        Assert.Contains(downloaded, f => f.EndsWith(".usr", StringComparison.Ordinal));
        var left = (await ProgramHost.Services.GetRequiredService<ISshClientService>().FindAllLogFilesAsync()).Select(f => f.Name).Order();
        // Only what the filters excluded is left: today's .sgy and the 2020 log.
        Assert.Equal(["gpr_" + DateTime.Now.ToString("yyyy-MM-dd") + ".sgy", "old_2020-01-01.log"], left);
    }

    [AvaloniaFact]
    public void ManageSkyHub_ShowsTheDeviceVersion()
    {
        var skyHub = Tool<SkyHubViewModel>("Manage SkyHub");

        Assert.True(Ui.WaitFor(() => skyHub.DeviceVersion == "SkyHub v3"));
    }

    [AvaloniaFact]
    public async Task License_RefusesALicenceOfAnotherSkyHub_AndAFileThatIsNoCertificate()
    {
        var license = Tool<LicenseToolViewModel>("License");
        _ = ProgramHost.OpenShell();
        ProgramHost.Services.GetRequiredService<INavigationService>().NavigateToToolsPage("License"); // its buttons follow the commands
        var log = ProgramHost.Services.GetRequiredService<LogViewModel>();
        Assert.True(Ui.WaitFor(() => license.LicenseExists == false));
        var (other, noCertificate) = RefusedLicences();

        foreach (string choice in new[] { other, noCertificate })
        {
            // Each picker call takes the next queued path.
            FilePicker.Choices.Enqueue(choice);
            await license.OpenLicenseFileCommand.ExecuteAsync(null);
            await license.UpdateLicenseFileCommand.ExecuteAsync(null);
        }

        Assert.True(Ui.WaitFor(() => log.Messages.Cast<LogMessage>().Any(m => m.ToString().Contains(OtherSkyHub))));
        // One stop error for each refused file.
        Assert.True(Ui.WaitFor(() => log.Messages.Cast<LogMessage>().Count(m => m.ToString().Contains(Properties.Resources.LogLicenseToolViewModelUpdateLicenseFileAsyncStopError)) == 2));
        Assert.False(File.Exists("/srv/skyhub-standin/etc/skyhub/skyhub.lic"));
    }

    [AvaloniaFact]
    public void FirmwareUpdate_NeedsAFirmwareFile_ThenStopsAtTheLicenceStep_WithoutALicence_WithAnotherSkyHubs_AndWithNoCertificate()
    {
        var skyHub = Tool<SkyHubViewModel>("Manage SkyHub");
        var log = ProgramHost.Services.GetRequiredService<LogViewModel>();
        Assert.True(Ui.WaitFor(() => skyHub.IsUpdateEnabled));
        var (other, noCertificate) = RefusedLicences();

        // none in the program's firmware folder and none chosen: it stops at once, before it asks the SkyHub anything
        skyHub.Update();
        Assert.True(skyHub.IsUpdateEnabled && skyHub.IsBrowseEnabled && !skyHub.IsUploadProgressBarVisible);
        Assert.True(Ui.WaitFor(() => log.Messages.Cast<LogMessage>().First().ToString().Contains(Properties.Resources.LogSkyHubViewModelFindFirmwareStopError)));
        // An empty file named other.tar.gz. Peek leaves it queued until Browse takes it.
        FilePicker.Choices.Enqueue(Path.ChangeExtension(other, ".tar.gz"));
        File.WriteAllText(FilePicker.Choices.Peek()!, string.Empty);
        skyHub.Browse();
        Assert.True(Ui.WaitFor(() => skyHub.NameOfFile == "other.tar.gz"));
        // Refusals in the order of the choices: a cancelled picker (null), another SkyHub's
        // licence, and a file whose message is the one X509Certificate2 itself throws for it.
        string[] refusals = ["Installation failed: License file must be provided.", OtherSkyHub, Assert.ThrowsAny<CryptographicException>(() => new X509Certificate2(noCertificate)).Message];

        foreach (var (choice, refusal) in new[] { null, other, noCertificate }.Zip(refusals))
        {
            FilePicker.Choices.Enqueue(choice);
            skyHub.Update();
            Assert.True(Ui.WaitFor(() => skyHub.IsUpdateEnabled && log.Messages.Cast<LogMessage>().First().ToString().Contains(refusal), 30000), refusal);
        }

        // Every queued choice must have been taken.
        Assert.Empty(FilePicker.Choices);
        Assert.False(File.Exists("/srv/skyhub-standin/etc/skyhub/skyhub.lic"));
    }

    private const string OtherSkyHub = "('ZZ9X8Y') does not correspond to the serial number of a connected Sky Hub ('SH3A7K')";

    /// <summary>A certificate made for another SkyHub's serial number, and a file that is no certificate.</summary>
    private static (string Other, string NoCertificate) RefusedLicences()
    {
        string other = Path.Combine(Directory.CreateTempSubdirectory().FullName, "other.lic");
        using (var key = RSA.Create(2048))
        {
            var request = new CertificateRequest("CN=ZZ9X8Y-0001", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            // Valid from yesterday to a year ahead, so only the serial number can make it refused.
            // Exported as the certificate alone, without the key.
            File.WriteAllBytes(other, request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1)).Export(X509ContentType.Cert));
        }

        string noCertificate = Path.ChangeExtension(other, ".txt");
        File.WriteAllText(noCertificate, "not a licence");
        return (other, noCertificate);
    }

    [Fact]
    public void FirmwareArchives_ChooseTheirInstaller_OrAreRefused()
    {
        _ = ProgramHost.Host;
        string[] deb = ["fw/quamenex-skyhub-3.2.0-hirsute_arm64.deb"];

        // A .deb alone uses InstallOnVersion3, and with install.sh added,
        // DownloadAndInstallOnVersion3. An added skyhub binary means an unsupported version, and
        // no .deb at all means the wrong firmware.
        Assert.IsType<InstallOnVersion3>(IFirmwareInstaller.Create(deb));
        Assert.IsType<DownloadAndInstallOnVersion3>(IFirmwareInstaller.Create([.. deb, "fw/install.sh"]));
        Assert.Equal(Properties.Resources.ErrorSkyHubVersionSupport, Assert.Throws<ArgumentException>(() => IFirmwareInstaller.Create([.. deb, "fw/usr/local/bin/skyhub"])).Message);
        Assert.Equal(Properties.Resources.ErrorWrongFirmware, Assert.Throws<ArgumentException>(() => IFirmwareInstaller.Create(["fw/readme.txt"])).Message);
    }

    [Fact]
    public void QuoteShellArgument_KeepsAQuotedNameOneArgument()
    {
        var quote = typeof(FirmwareUpdatePresenter).GetMethod("QuoteShellArgument", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)!;

        // Each ' becomes '\'' inside one single-quoted word, so the ; and the spaces stay part of
        // a single argument.
        Assert.Equal("'it'\\''s; rm -rf /'", quote.Invoke(null, ["it's; rm -rf /"]));
    }
}

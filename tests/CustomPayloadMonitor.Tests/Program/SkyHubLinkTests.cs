using System.Text.Json;

using Avalonia.Controls;
using Avalonia.Headless.XUnit;

using CommunityToolkit.Mvvm.Messaging;

using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Messages;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services;
using CustomPayloadMonitor.Internal.Services.FirmwareUpdater;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.ViewModels.Dialogs;
using CustomPayloadMonitor.ViewModels.Pages;
using CustomPayloadMonitor.ViewModels.Settings;

using Microsoft.Extensions.DependencyInjection;

using SkyHubStandIn;

using Xunit;

namespace CustomPayloadMonitor.Tests.Program;

public class SkyHubLinkTests
{
    private static readonly string Metadata = Path.Combine(ProgramHost.Folder, "PayloadMetadata.json");

    [AvaloniaFact]
    public void TheStandInsTelemetry_ReachesTheAuxiliaryLink_AndCommandsComeBack()
    {
        using var skyHub = new SkyHub(TestPorts.SkyHubTelemetry, TestPorts.SkyHubCommands, new Version(3, 2, 0), Metadata);
        skyHub.Start();
        _ = ProgramHost.OpenShell();
        var start = ProgramHost.Services.GetRequiredService<PageStartViewModel>();
        var connection = ProgramHost.Services.GetRequiredService<ITcpConnectionService>();
        // Ends any subscription an earlier test left running, so it cannot drop the link this test
        // makes.
        EndSubscriptions(connection);
        var versions = new List<Version>();
        // The list itself is the recipient, and the handler casts it back instead of capturing it.
        // Version(3, 2, 0) has Revision -1 and so is not equal to the four-part Version(3, 2, 0,
        // 0) that the wait below looks for.
        WeakReferenceMessenger.Default.Register<FirmwareVersionMessage>(versions, (r, m) => ((List<Version>)r).Add(m.Value));
        // Up to 30 s, reconnecting as needed, until the Auxiliary vehicle is shown and one of its
        // payloads holds scalar sensor 7.
        Assert.True(Ui.WaitFor(() => ShowsAuxiliary(start, connection) && start.CurrentVehicle!.Payloads.Values.Any(p => p.DataHolder?.ScalarSensors.ContainsKey(7) == true), 30000));

        var sender = ProgramHost.Services.GetRequiredService<ICommandSenderService>();
        // Set, then get. Only the reply to the get can put 256 into the setting's last received
        // value.
        Assert.True(sender.SendCommand("SH", start.CurrentVehicle!.Id, new SetSettingsCommand("APP", "MIN_FREE_SPACE_MIB", "256")));
        Assert.True(sender.SendCommand("SH", start.CurrentVehicle!.Id, new GetSettingsCommand("APP", "MIN_FREE_SPACE_MIB")));
        var setting = (SettingDoubleViewModel)ProgramHost.Services.GetRequiredService<IFactoryService>().GetSettingViewModel("APP:MIN_FREE_SPACE_MIB", (int?)null)!;
        Assert.True(Ui.WaitFor(() => setting.LastReceivedData == 256));

        // the SkyHub sends its firmware version in answer to the program's request
        Assert.True(Ui.WaitFor(() => versions.Contains(new Version(3, 2, 0, 0)), 10000));
        // Unregistered so that messages in later tests no longer reach this list.
        WeakReferenceMessenger.Default.UnregisterAll(versions);
        EndSubscriptions(connection);
    }

    [AvaloniaFact]
    public void TheFirmwareCheck_OpensTheUpdateDialogForAnOlderVersion_AndRefusesANewerOne()
    {
        Window shell = ProgramHost.OpenShell();
        var refused = new List<Version>();
        WeakReferenceMessenger.Default.Register<FirmwareNotCompatibleMessage>(refused, (r, m) => ((List<Version>)r).Add(m.Value));

        // Three checks queued in a row: one update dialog is expected, and only 4.0.0 is refused
        // while it is open.
        FirmwareVersionChecker.CheckCompatibilityAndDisplayVersion(3, 2, 0, 0);
        FirmwareVersionChecker.CheckCompatibilityAndDisplayVersion(4, 0, 0, 0);
        FirmwareVersionChecker.CheckCompatibilityAndDisplayVersion(3, 0, 0, 0);

        Assert.True(Ui.WaitFor(() => shell.OwnedWindows.OfType<Views.Dialogs.UpdateDialogView>().Any()));
        var dialog = shell.OwnedWindows.OfType<Views.Dialogs.UpdateDialogView>().Single();
        var update = (UpdateDialogViewModel)dialog.DataContext!;
        // The changelog lists 3.2.0 and 3.1.0 but not 3.0.0.
        Assert.Equal(["3.2.0", "3.1.0"], update.Changelogs.Single().ChangelogNodes.Select(n => n.Version));
        Assert.Equal(new Version(4, 0, 0, 0), Assert.Single(refused));

        update.CloseCommand.Execute(new DialogCloseResult { DialogWindow = dialog, Accepted = false });
        // Only after the dialog closes does the checker go on: a second refusal is expected, and
        // Running must turn false.
        Assert.True(Ui.WaitFor(() => refused.Count == 2 && !FirmwareVersionChecker.Running));
        WeakReferenceMessenger.Default.UnregisterAll(refused);
    }

    [AvaloniaFact]
    public void TheSkyHubPanel_RefusesABadAddress_KeepsThePasswordOnlyEncrypted_AndResetsToTheDefaults()
    {
        _ = ProgramHost.Services.GetRequiredService<IFactoryService>();
        var panel = ProgramHost.Services.GetRequiredService<SkyHubSettingsViewModel>();

        // An address with a space must keep Apply disabled.
        panel.IpAddress = "sky hub";
        Assert.False(panel.ApplyCommand.CanExecute(null));

        panel.IpAddress = "127.0.0.1";
        panel.Password = "new-secret";
        panel.ApplyCommand.Execute(null);
        // Read between the two applies, so the file still holds "new-secret".
        string json = File.ReadAllText(Path.Combine(ProgramHost.Folder, "SettingsDefinition.json"));
        panel.Password = "skyhub";
        panel.ApplyCommand.Execute(null);

        var skyHub = JsonDocument.Parse(json).RootElement.GetProperty("Settings").EnumerateArray().Single(s => s.GetProperty("$type").GetString() == "SkyHubSettings");
        // The password is never in the file as plain text; it comes back only by decrypting the
        // base64 field.
        Assert.DoesNotContain("new-secret", json);
        Assert.Equal("new-secret", new HashPasswordService().Decrypt(skyHub.GetProperty("EncryptedPassword").GetBytesFromBase64()));

        // Reset on settings that nothing connects with: the defaults name the factory address, which no test may contact.
        var detached = new SkyHubSettings { IpAddress = "127.0.0.1", User = "skyhub", Password = "skyhub", Port = TestPorts.SkyHubSsh };
        panel.SetModel(detached);
        try
        {
            panel.ResetCommand.Execute(null);
            Assert.Equal(("10.1.0.1", "root", "", (ushort)22), (detached.IpAddress, detached.User, detached.Password, detached.Port));
            // The panel shows the port as a decimal.
            Assert.Equal(("10.1.0.1", 22m), (panel.IpAddress, panel.Port));
            // Reset is disabled once the values equal the defaults.
            Assert.False(panel.ResetCommand.CanExecute(null));
        }
        finally
        {
            // Puts the service's own settings back behind the panel for the tests that follow.
            panel.SetModel(ProgramHost.Services.GetRequiredService<ISettingsService>().GetSettings<SkyHubSettings>("Sky Hub")!);
        }
    }

    [AvaloniaFact]
    public void PowerAfterItsConfirmation_AndRecord_SwitchTheStandInsPayload()
    {
        using var skyHub = new SkyHub(TestPorts.SkyHubTelemetry, TestPorts.SkyHubCommands, new Version(3, 2, 0), Metadata);
        skyHub.Start();
        _ = ProgramHost.OpenShell();
        var start = ProgramHost.Services.GetRequiredService<PageStartViewModel>();
        var connection = ProgramHost.Services.GetRequiredService<ITcpConnectionService>();
        var control = start.PayloadControl;
        EndSubscriptions(connection);
        Assert.True(Ui.WaitFor(() => ShowsAuxiliary(start, connection) && control.IsPowerButtonEnabled && control.IsPowerButtonActive && !control.IsDaqEnabled, 30000));

        control.SwitchPowerStateCommand.Execute(null);
        // Power switches only after its confirmation dialog is accepted.
        Ui.Answer(accepted: true);
        Assert.True(Ui.WaitFor(() => !control.IsPowerButtonActive, 10000));

        control.RecordDaqCommand.Execute(null);
        Assert.True(Ui.WaitFor(() => control.IsDaqEnabled, 10000));
        EndSubscriptions(connection);
    }

    // Every connect (Reconnect too) starts a subscription that ends at its next frame once stopped, or drops the link after
    // 20 s without one: with the stand-in publishing, let them all end, so that none drops a later link and the test links anew.
    private static void EndSubscriptions(ITcpConnectionService connection)
    {
        connection.SubscriptionStarted = false;
        // The condition is never true, so this only runs the UI's jobs for the full 2.5 s.
        _ = Ui.WaitFor(() => false, 2500);
    }

    // A subscription left by an earlier connect may end meanwhile and drop the link: connect again then, as Reconnect does.
    private static bool ShowsAuxiliary(PageStartViewModel start, ITcpConnectionService connection)
    {
        if (!connection.SubscriptionStarted)
        {
            // Not awaited. The flag is polled for up to 2 s instead.
            _ = connection.ConnectAsync();
            // one subscription at a time: a second one would add the SkyHub's vehicle twice
            SpinWait.SpinUntil(() => connection.SubscriptionStarted, 2000);
        }

        if (start.Link.Links.Contains("Auxiliary"))
        {
            // Chosen whenever it is listed. The check holds only once the current vehicle is named
            // Auxiliary.
            start.Link.SelectedLink = "Auxiliary";
        }

        return start.CurrentVehicle?.Name == "Auxiliary";
    }
}

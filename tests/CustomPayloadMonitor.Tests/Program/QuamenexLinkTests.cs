using Avalonia.Headless.XUnit;

using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.ViewModels;
using CustomPayloadMonitor.ViewModels.Pages;
using CustomPayloadMonitor.ViewModels.Settings;

using Microsoft.Extensions.DependencyInjection;

using QuamenexServerStandIn;

using Xunit;

namespace CustomPayloadMonitor.Tests.Program;

public sealed class QuamenexLinkTests : IDisposable
{
    /// <summary>
    /// Each test gets its own server with two vehicles. The port must match the one restored in the
    /// settings below.
    /// </summary>
    private readonly QuamenexServer _server = new(TestPorts.Quamenex, "admin", "admin", ["Hexa", "Quad"]);
    private readonly PageStartViewModel _start = ProgramHost.Services.GetRequiredService<PageStartViewModel>();
    private readonly ConnectionStatusViewModel _status = ProgramHost.Services.GetRequiredService<ConnectionStatusViewModel>();

    public QuamenexLinkTests() => _server.Start();

    public void Dispose()
    {
        // The client disconnects before the server stops. The pause lets the link settle before
        // the next test reuses the shared host.
        _start.Disconnect();
        _server.Dispose();
        Ui.WaitFor(() => false, 300);
    }

    private void Reconnect()
    {
        _start.reconnect();
        // The wait only covers the end of Connecting. Callers check whether the link ended
        // Connected or NotConnected.
        Assert.True(Ui.WaitFor(() => _status.Quamenex != QuamenexStatus.Connecting));
    }

    [AvaloniaFact]
    public void Reconnect_ListsTheVehicles_FeedsTheirPayloads_AndSendsCommandsThroughTheServer()
    {
        Reconnect();

        Assert.Equal(QuamenexStatus.Connected, _status.Quamenex);
        // The first vehicle is selected by itself, and the "No Link" entry must disappear once
        // vehicles arrive.
        Assert.True(Ui.WaitFor(() => _start.Link.Links.Contains("Quad") && _start.Link.SelectedLink == "Hexa"));
        Assert.DoesNotContain("No Link", _start.Link.Links);
        CustomPayloadVehicleModel hexa = _start.Vehicles.Single(v => v.Name == "Hexa");
        Assert.True(Ui.WaitFor(() => hexa.Payloads.Values.Any(p => p.Name == "Altimeter" && p.DataHolder?.ScalarSensors.ContainsKey(7) == true)));
        Assert.True(Ui.WaitFor(() => hexa.IsArmed && hexa.IsSimulator));

        // A setting sent through the server must come back in the next refresh.
        bool sent = ProgramHost.Services.GetRequiredService<ICommandSenderService>().SendCommand("SH", hexa.Id, new SetSettingsCommand("APP", "SKYHUB_NAME", "Hexa one"));
        var payloads = ProgramHost.Services.GetRequiredService<PagePayloadsViewModel>().PayloadsSettingsViewModel;
        var name = (SettingStringViewModel)payloads.Settings.Single(setting => setting.Id == "APP:SKYHUB_NAME");
        _ = payloads.RefreshSettingsCommand.ExecuteAsync(true);

        Assert.True(sent);
        Assert.True(Ui.WaitFor(() => name.LastReceivedData == "Hexa one"));

        _start.Link.SelectedLink = "Quad";
        // Changing the selection must switch the current vehicle and its payload feed.
        Assert.True(Ui.WaitFor(() => _start.CurrentVehicle?.Name == "Quad" && _start.CurrentVehicle.Payloads.Values.Any(p => p.DataHolder?.ScalarSensors.ContainsKey(7) == true)));
    }

    [AvaloniaFact]
    public void TheQuamenexPanel_RefusesABadHost_KeepsThePasswordEncrypted_AndResetsToTheDefaults()
    {
        _ = ProgramHost.Services.GetRequiredService<IFactoryService>();
        var panel = ProgramHost.Services.GetRequiredService<QuamenexSettingsViewModel>();
        var settings = ProgramHost.Services.GetRequiredService<ISettingsService>().GetSettings<QuamenexSettings>("QuameNex");

        // The space makes the host invalid, so Apply stays disabled.
        panel.Host = "quamenex host";
        Assert.False(panel.ApplySettingsCommand.CanExecute(null));
        panel.Host = "127.0.0.2";
        panel.Password = "pilot-secret";
        panel.ApplySettingsCommand.Execute(null);
        // The file is read before Reset, so it still holds what Apply wrote.
        string json = File.ReadAllText(Path.Combine(ProgramHost.Folder, "SettingsDefinition.json"));
        panel.ResetSettingsCommand.Execute(null);
        // The defaults are captured right after Reset. The local server's settings are then
        // applied again for the later tests.
        var reset = (settings.Host, settings.Port, settings.User, settings.Password);
        panel.Host = "127.0.0.1";
        panel.Port = TestPorts.Quamenex;
        panel.Password = "admin";
        panel.ApplySettingsCommand.Execute(null);

        Assert.Contains("127.0.0.2", json);
        Assert.DoesNotContain("pilot-secret", json);
        Assert.Equal(("localhost", (ushort)3334, "admin", "admin"), reset);
    }

    [AvaloniaFact]
    public void Reconnect_WithAWrongPassword_LeavesNotConnected()
    {
        var settings = ProgramHost.Services.GetRequiredService<ISettingsService>().GetSettings<QuamenexSettings>("QuameNex");
        settings.Password = "wrong";
        try
        {
            Reconnect();
        }
        finally
        {
            // The password is restored even if the wait fails, so other tests can still log in.
            settings.Password = "admin";
        }

        Assert.Equal(QuamenexStatus.NotConnected, _status.Quamenex);
        Assert.DoesNotContain("Hexa", _start.Link.Links);
    }

    [AvaloniaFact]
    public void ALostServer_DropsItsVehicles()
    {
        Reconnect();
        Assert.True(Ui.WaitFor(() => _start.Link.Links.Contains("Hexa")));

        _server.Dispose();

        // Losing the server mid-session must set NotConnected and remove its vehicles from the
        // link list.
        Assert.True(Ui.WaitFor(() => _status.Quamenex == QuamenexStatus.NotConnected && !_start.Link.Links.Contains("Hexa")));
    }
}

using Avalonia.Headless.XUnit;

using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.ViewModels;
using CustomPayloadMonitor.ViewModels.Pages;

using Microsoft.Extensions.DependencyInjection;

using QuamenexServerStandIn;

using Xunit;

namespace CustomPayloadMonitor.Tests.Program;

public sealed class QuamenexLinkTests : IDisposable
{
    private readonly QuamenexServer _server = new(TestPorts.Quamenex, "admin", "admin", ["Hexa", "Quad"]);
    private readonly PageStartViewModel _start = ProgramHost.Services.GetRequiredService<PageStartViewModel>();
    private readonly ConnectionStatusViewModel _status = ProgramHost.Services.GetRequiredService<ConnectionStatusViewModel>();

    public QuamenexLinkTests() => _server.Start();

    public void Dispose()
    {
        _start.Disconnect();
        _server.Dispose();
        Ui.WaitFor(() => false, 300);
    }

    private void Reconnect()
    {
        _start.reconnect();
        Assert.True(Ui.WaitFor(() => _status.Quamenex != QuamenexStatus.Connecting));
    }

    [AvaloniaFact]
    public void Reconnect_ListsTheVehicles_FeedsTheirPayloads_AndSendsCommandsThroughTheServer()
    {
        Reconnect();

        Assert.Equal(QuamenexStatus.Connected, _status.Quamenex);
        Assert.True(Ui.WaitFor(() => _start.Link.Links.Contains("Quad") && _start.Link.SelectedLink == "Hexa"));
        Assert.DoesNotContain("No Link", _start.Link.Links);
        CustomPayloadVehicleModel hexa = _start.Vehicles.Single(v => v.Name == "Hexa");
        Assert.True(Ui.WaitFor(() => hexa.Payloads.Values.Any(p => p.Name == "Altimeter" && p.DataHolder?.ScalarSensors.ContainsKey(7) == true)));
        Assert.True(hexa.IsArmed && hexa.IsSimulator);

        bool sent = ProgramHost.Services.GetRequiredService<ICommandSenderService>().SendCommand("ALT", hexa.Id, new SetSettingsCommand("ALTIMETER", "MAX_ALTITUDE_M", "120"));

        Assert.True(sent);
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

        Assert.True(Ui.WaitFor(() => _status.Quamenex == QuamenexStatus.NotConnected && !_start.Link.Links.Contains("Hexa")));
    }
}

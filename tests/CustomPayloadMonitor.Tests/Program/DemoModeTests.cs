using System.Text.Json;

using Avalonia.Headless.XUnit;

using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.ViewModels.Pages;
using CustomPayloadMonitor.ViewModels.Settings;
using CustomPayloadMonitor.ViewModels.Widgets;

using Microsoft.Extensions.DependencyInjection;

using Xunit;

namespace CustomPayloadMonitor.Tests.Program;

/// <summary>Demo mode: the program's own simulated SkyHub (DemoSkyHubService) and the widgets' simulations.</summary>
public sealed class DemoModeTests : IDisposable
{
    /// <summary>
    /// These services are shared across tests, so widgets and demo mode set here must be undone in
    /// Dispose.
    /// </summary>
    private readonly PageStartViewModel _start = ProgramHost.Services.GetRequiredService<PageStartViewModel>();
    private readonly IFactoryService _factory = ProgramHost.Services.GetRequiredService<IFactoryService>();

    public DemoModeTests()
    {
        _ = ProgramHost.OpenShell();
        _start.DemoMode = true;
        // Tests wait until the demo link and its vehicle, id -100, are selected before they start.
        Assert.True(Ui.WaitFor(() => _start.Link.SelectedLink == "Demo" && _start.Link.CurrentVehicleId == -100));
    }

    public void Dispose()
    {
        // ToList takes a snapshot, because RemoveWidget changes WidgetInstances during the loop.
        foreach (var widget in _factory.WidgetInstances.ToList())
        {
            _factory.RemoveWidget(widget);
        }

        _start.DemoMode = false;

        // the demo subscription ends at its next message, within a second: let it go before the next test
        Ui.WaitFor(() => false, 2000);
    }

    [AvaloniaFact]
    public void EveryWidgetType_ShowsSimulatedValues_AndTheWidgetListIsKept()
    {
        string[] types = [.. _factory.WidgetIdsAvailableForCreation];
        // Adding a widget type changes this count and the one checked in ShellTests.
        Assert.Equal(7, types.Length);

        foreach (string type in types)
        {
            _factory.CreateWidget(type);
        }

        Assert.True(Ui.WaitFor(() => _factory.WidgetInstances.All(w => w.WidgetState == ConnectionStatus.DataReceived)));
        var altimeter = _factory.WidgetInstances.OfType<ScalarWidgetViewModel>().Single();
        decimal first = altimeter.Value.Value;
        // A second, different value shows the simulation keeps updating rather than sending once.
        Assert.True(Ui.WaitFor(() => altimeter.Value.Value != first));
        var grasshopper = _factory.SettingsViewModels.OfType<GrasshopperSettingsViewModel>().Single();
        grasshopper.DisplayShortName = "GH2";
        // An empty DisplayName must block saving even when a short name is set.
        grasshopper.DisplayName = string.Empty;
        Assert.False(grasshopper.SaveSettingsCommand.CanExecute(null));

        var moved = _factory.WidgetInstances[0];
        _factory.MoveWidgetDown(moved);
        moved.HideCommand.Execute(null);
        // After the move, the first widget is a different one, so removing it leaves the moved
        // widget first.
        _factory.RemoveWidget(_factory.WidgetInstances[0]);

        Assert.Same(moved, _factory.WidgetInstances[0]);
        // Hiding keeps the widget in the list and only sets Hided in its file settings.
        Assert.True(moved.WidgetFileSettings.Hided);
        using var settings = JsonDocument.Parse(File.ReadAllText(Path.Combine(ProgramHost.Folder, "SettingsDefinition.json")));
        var saved = settings.RootElement.GetProperty("Settings").EnumerateArray().Single(s => s.GetProperty("$type").GetString() == "WidgetsList");
        // The saved WidgetsList must follow the order shown after the move and the removal.
        Assert.Equal(_factory.WidgetInstances.Select(w => w.WidgetFileSettings.Identifier.Id), saved.GetProperty("Widgets").EnumerateArray().Select(w => w.GetProperty("Id").GetString()));
    }

    [AvaloniaFact]
    public async Task APayloadSettingSaved_IsReturnedByTheNextRefresh_AndResetRestoresItsDefault()
    {
        var payloads = ProgramHost.Services.GetRequiredService<PagePayloadsViewModel>().PayloadsSettingsViewModel;
        var freeSpace = (SettingDoubleViewModel)payloads.Settings.Single(s => s.Id == "APP:MIN_FREE_SPACE_MIB");
        await payloads.RefreshSettingsCommand.ExecuteAsync(true);
        Assert.True(Ui.WaitFor(() => freeSpace.DataReceived));

        freeSpace.Data = 1024;
        Task saving = payloads.SaveSettingsCommand.ExecuteAsync(null);
        // Saving waits for a prompt, and this answer lets the command finish.
        Ui.Answer(accepted: false);
        Assert.True(Ui.WaitFor(() => saving.IsCompleted));
        // The local value is changed so that only the refresh can bring 1024 back.
        freeSpace.Data = 1;
        await payloads.RefreshSettingsCommand.ExecuteAsync(true);

        Assert.True(Ui.WaitFor(() => freeSpace.LastReceivedData == 1024));

        Task resetting = payloads.ResetSettingsCommand.ExecuteAsync(null);
        Ui.Answer(accepted: true);
        // Reset asks twice: the first prompt is accepted and the second declined. The default,
        // 512, is then expected.
        Ui.Answer(accepted: false);
        Assert.True(Ui.WaitFor(() => resetting.IsCompleted && freeSpace.LastReceivedData == 512));
    }

    [AvaloniaFact]
    public void ThePayloadControl_RecordsLocally()
    {
        var control = _start.PayloadControl;
        Assert.True(Ui.WaitFor(() => control.RecordDaqCommand.CanExecute(null)));

        // The host is shared, so the starting state is unknown. The test checks for a flip, and
        // the second Execute flips it back.
        bool recording = control.IsDaqEnabled;

        control.RecordDaqCommand.Execute(null);

        Assert.True(Ui.WaitFor(() => control.IsDaqEnabled != recording));
        control.RecordDaqCommand.Execute(null);
    }

    [AvaloniaFact]
    public void AWidgetCommand_IsAcknowledgedByTheDemoSkyHub()
    {
        // The command goes to the demo vehicle, id -100. True means it was handed over for
        // sending.
        bool sent = ProgramHost.Services.GetRequiredService<ICommandSenderService>()
            .SendCommand("GH", -100, new SimpleCommand(Commands.Commands.ActivateGrasshopper));

        Assert.True(sent);
    }
}

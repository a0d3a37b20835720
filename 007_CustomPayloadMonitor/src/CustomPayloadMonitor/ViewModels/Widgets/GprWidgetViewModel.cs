/*
 * Feeds a GprPlot with trace data, either from live DataHolder samples or from a simulator on a
 * timer in demo mode. Each trace goes to both the plot and the profile on the UI thread. Only the
 * view selected by ImageChosen is redrawn, and only while the app is visible, the widget is shown
 * and the widgets page is current. Initialize must be called to wire the inherited state timer and
 * to activate demo-mode message handling.
 */
using System;
using System.ComponentModel;
using System.Timers;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.Messaging;
using CustomPayloadMonitor.Internal;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Messages;
using CustomPayloadMonitor.Internal.Models.Navigation;
using CustomPayloadMonitor.Internal.Models.Plots;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Internal.Services.Simulators;
using CustomPayloadMonitor.Payloads.Implementations;
using CustomPayloadMonitor.ViewModels.Settings;
using Timer = System.Timers.Timer;

namespace CustomPayloadMonitor.ViewModels.Widgets;

internal sealed class GprWidgetViewModel : BaseWidgetViewModel
{
    private readonly Timer _simulationTimer = new(Constants.OneSecondTimeout)
    {
        AutoReset = true
    };

    /// <summary>
    /// Holds the last drawn trace array, which UpdateData compares by reference to skip redrawing
    /// the same array.
    /// </summary>
    private int[] _lastTrace = [];
    private bool _disposed;

    private SimulatorGpr Simulator { get; } = new();

    [Localizable(false)]
    public GprWidgetViewModel(INavigationService navigationService, IFactoryService factoryService) : base(
        navigationService, factoryService)
    {
        Plot = new GprPlot();
    }

    #region Properties

    internal override GprWidgetFileSettings WidgetFileSettings => (GprWidgetFileSettings)base.WidgetFileSettings;

    internal GprPlot Plot { get; }

    #endregion

    public override void Simulate()
    {
        // A null App.Current or a minimized app yields false, so the data is still handed to the
        // plot but not redrawn.
        var invalidatePlot = App.Current?.Minimized == false && !WidgetFileSettings.Hided &&
                             NavigationService.CurrentPage == NavigationPage.Widgets;

        var simData = Simulator.SimulateData();

        Dispatcher.UIThread.Post(() =>
        {
            // The time range is five times the sample count, so 200 simulated samples give 1000
            // with a total of 200; the plot redraws only when the image view is not chosen.
            Plot.DisplayGprPlot(
                simData,
                simData.Length * 5,
                simData.Length,
                WidgetFileSettings.AutoScale,
                invalidatePlot && !WidgetFileSettings.ImageChosen
            );

            // The profile asks the messenger for demo mode and the current vehicle id, and it
            // redraws only when the image view is chosen.
            Plot.DisplayProfile(
                Messenger.Send(new DemoModeRequestMessage()).Response,
                Messenger.Send(new CurrentVehicleIdRequestMessage()).Response, simData, simData.Length * 5,
                simData.Length,
                invalidatePlot && WidgetFileSettings.ImageChosen
            );
        });

        WidgetState = ConnectionStatus.DataReceived;
        ResetTimer();
    }

    /// <inheritdoc cref="IDataDisplayable.UpdateData" />
    /// <param name="data">Instance of <see cref="BaseDataHolder" />.</param>
    public override void UpdateData(DataHolder data)
    {
        if (data is null)
        {
            return;
        }

        // A valid connection flag restarts the state timer and is then cleared so it is not
        // applied twice.
        if (data.GprConnected && data.GprConnected.IsValid)
        {
            WidgetState = data.GprConnected ? ConnectionStatus.NoData : ConnectionStatus.NotConnected;
            ResetTimer();
            data.GprConnected.ResetIsValid();
        }

        // Arrays compare by reference, so a missing trace or the same array instance returns
        // early, while a new array with equal contents is redrawn.
        if (data.LastTrace?.Value.Trace.Equals(_lastTrace) ?? true)
        {
            return;
        }

        _lastTrace = data.LastTrace.Value.Trace;

        var invalidatePlot = App.Current?.Minimized == false && !WidgetFileSettings.Hided &&
                             NavigationService.CurrentPage == NavigationPage.Widgets;

        Dispatcher.UIThread.Post(() =>
        {
            Plot.DisplayGprPlot(
                data.LastTrace.Value.Trace,
                data.LastTrace.Value.TimeRangeNs,
                data.LastTrace.Value.TotalSamplesCount,
                WidgetFileSettings.AutoScale,
                invalidatePlot && !WidgetFileSettings.ImageChosen
            );

            Plot.DisplayProfile(
                Messenger.Send(new DemoModeRequestMessage()).Response,
                Messenger.Send(new CurrentVehicleIdRequestMessage()).Response, data.LastTrace.Value.Trace,
                data.LastTrace.Value.TimeRangeNs,
                data.LastTrace.Value.TotalSamplesCount,
                invalidatePlot && WidgetFileSettings.ImageChosen);
        });

        // The posted lambda reads data.LastTrace only when it later runs on the UI thread.
        data.LastTrace.ResetIsValid();
    }

    internal void Initialize(GprWidgetFileSettings gprWidgetFileSettings)
    {
        base.Initialize(gprWidgetFileSettings);

        // Each tick without a ResetTimer call lowers the state one step, from DataReceived to
        // NoData and then to NotConnected, where it stays.
        WidgetStateTimer.Elapsed += (_, _) =>
        {
            WidgetState = WidgetState switch
            {
                ConnectionStatus.DataReceived => ConnectionStatus.NoData,
                ConnectionStatus.NoData => ConnectionStatus.NotConnected,
                _ => WidgetState
            };
        };
        WidgetStateTimer.Start();

        _simulationTimer.Elapsed += (_, _) => Simulate();

        // If demo mode is already on, simulation starts now, because the registration made on
        // activation only receives later changes.
        if (Messenger.Send(new DemoModeRequestMessage()).Response) StartSimulation();

        // Setting IsActive to true calls OnActivated, which registers for demo-mode changes.
        IsActive = true;
    }

    protected override void OnActivated()
    {
        Messenger.Register<GprWidgetViewModel, DemoModeChangedMessage>(this,
            (r, m) =>
            {
                if (m.Value)
                    r.StartSimulation();
                else
                    r.StopSimulation();
            });
    }

    protected override void OnDeactivated()
    {
        Messenger.Unregister<DemoModeChangedMessage>(this);
    }

    protected override void Dispose(bool disposing)
    {
        if (!_disposed)
        {
            if (disposing)
            {
                // Deactivating removes the message registration, then simulation is stopped and
                // the plot is cleared before the timer is disposed; the base call then releases
                // the state timer.
                IsActive = false;

                StopSimulation();

                _simulationTimer.Dispose();
            }

            _disposed = true;
        }

        base.Dispose(disposing);
    }

    private void StartSimulation()
    {
        _simulationTimer.Start();
    }

    private void StopSimulation()
    {
        _simulationTimer.Stop();
        // Clears the plot so no simulated data stays visible after demo mode ends.
        Plot.ClearData();
    }
}

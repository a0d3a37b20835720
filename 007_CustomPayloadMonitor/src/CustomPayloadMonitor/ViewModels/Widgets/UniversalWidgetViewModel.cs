/*
 * Shows one scalar sensor value, chosen by the PayloadMessageId setting, together with a history
 * plot. Real samples from DataHolder and simulated values from Simulator follow the same path:
 * they set Value, mark DataReceived, reset the state timer and post a plot update to the UI
 * thread. Each state-timer tick without data steps the widget from DataReceived to NoData, then to
 * NotConnected. Any tick in another state replaces Value with a placeholder. Demo mode starts and
 * stops the simulation timer. Stopping it clears both the value and the plot.
 */
#nullable disable

using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Timers;
using Timer = System.Timers.Timer;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using CustomPayloadMonitor.Internal;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Messages;
using CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;
using CustomPayloadMonitor.Internal.Models.Plots;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Internal.Services.Simulators;
using CustomPayloadMonitor.Payloads.Implementations;
using Stat.Common;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Widgets;

internal sealed partial class UniversalWidgetViewModel : BaseWidgetViewModel
{
    /// <summary>
    /// AutoReset repeats the ticks, which arrive on a thread-pool thread.
    /// </summary>
    private readonly Timer _simulationTimer = new(Constants.OneSecondTimeout) { AutoReset = true };

    private bool _disposed;

    [ObservableProperty]
    private ScalarSensorStatus _value;

    [Localizable(false)]
    [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters")]
    public UniversalWidgetViewModel(INavigationService navigationService, IFactoryService factoryService) :
        base(navigationService, factoryService)
    {
        // The placeholder is -1 with Health.NoValue. The constructor uses id 0; later placeholders
        // use the configured PayloadMessageId.
        _value = new ScalarSensorStatus(decimal.MinusOne, Health.NoValue, 0);
        Plot = new ScalarPlot();
    }

    /// <summary>
    /// The setter lets a different single-value simulator replace the default triangle one.
    /// </summary>
    internal SimulatorSingleValueBase Simulator { get; set; } = new SimulatorTriangle();

    internal override UniversalWidgetFileSettings WidgetFileSettings => (UniversalWidgetFileSettings)base.WidgetFileSettings;

    internal ScalarPlot Plot { get; }

    public override void UpdateData(DataHolder data)
    {
        if (data == null)
        {
            return;
        }

        // A missing key or an invalid holder returns without changing the widget.
        if (!data.ScalarSensors.TryGetValue(WidgetFileSettings.PayloadMessageId,
                out ExpirableValueHolder<ScalarSensorStatus> expirableValue))
        {
            return;
        }

        if (!expirableValue.IsValid)
        {
            return;
        }

        UpdateScalarSensorWidget(expirableValue);
        // Clearing the flag stops the same reading from being redrawn on the next call.
        expirableValue.ResetIsValid();
    }

    public override void Simulate()
    {
        // The next simulated value stays within the configured minimum and maximum.
        Simulator.SimulateData(WidgetFileSettings.MinDataValue, WidgetFileSettings.MaxDataValue, 20);
        Value = new ScalarSensorStatus(
            Simulator.SimulationValue, Simulator.SimulateHealth(), WidgetFileSettings.PayloadMessageId);

        WidgetState = ConnectionStatus.DataReceived;
        ResetTimer();
        DisplayData(Value);
    }

    internal void Initialize(UniversalWidgetFileSettings universalWidgetFileSettings)
    {
        base.Initialize(universalWidgetFileSettings);

        // Example: two ticks with no data move DataReceived to NoData, then to NotConnected. Every
        // later tick resets Value to the placeholder.
        WidgetStateTimer.Elapsed += (_, _) =>
        {
            switch (WidgetState)
            {
                case ConnectionStatus.NoData:
                    WidgetState = ConnectionStatus.NotConnected;

                    break;

                case ConnectionStatus.DataReceived:
                    WidgetState = ConnectionStatus.NoData;

                    break;

                default:
#pragma warning disable MVVMTK0034
                    Value = new ScalarSensorStatus(decimal.MinusOne, Health.NoValue, WidgetFileSettings.PayloadMessageId);
#pragma warning restore MVVMTK0034

                    break;
            }
        };
        WidgetStateTimer.Start();

        // Simulate also calls ResetTimer, so a running simulation keeps the state timer from
        // degrading the widget.
        _simulationTimer.Elapsed += (_, _) => { Simulate(); };

        if (Messenger.Send<DemoModeRequestMessage>().Response)
        {
            StartSimulation();
        }

        IsActive = true;
    }

    protected override void OnActivated()
    {
        Messenger.Register<UniversalWidgetViewModel, DemoModeChangedMessage>(this, (r, m) =>
        {
            if (m.Value)
            {
                r.StartSimulation();
            }
            else
            {
                r.StopSimulation();
            }
        });
    }

    protected override void OnDeactivated()
    {
        // UnregisterAll drops every registration this recipient holds, not only the demo-mode one.
        Messenger.UnregisterAll(this);
    }

    protected override void Dispose(bool disposing)
    {
        if (!_disposed)
        {
            if (disposing)
            {
                // Deactivating before stopping keeps a late DemoModeChangedMessage from restarting
                // the timer that is about to be disposed.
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
        // Resetting Value and the plot keeps demo samples from staying on screen after demo mode
        // ends.
        Value = new ScalarSensorStatus(decimal.MinusOne, Health.NoValue, WidgetFileSettings.PayloadMessageId);
        Plot.ClearData();
    }

    private void UpdateScalarSensorWidget(ScalarSensorStatus value)
    {
        Value = value;
        WidgetState = ConnectionStatus.DataReceived;
        DisplayData(value);
        ResetTimer();
    }

    [SuppressMessage("Usage", "VSTHRD101:Avoid unsupported async delegates")]
    private void DisplayData(ScalarSensorStatus status)
    {
        // Callers include timer threads, so plotting is posted to the Avalonia UI thread. Demo
        // mode and the vehicle id are requested when the post runs. The final argument is true
        // only when the app is not minimized, the widget is not hidden, the Widgets page is
        // current and the history plot is enabled.
        Dispatcher.UIThread.Post(() =>
        {
            Plot.DisplayHistoryPlot(status,
                Messenger.Send<DemoModeRequestMessage>().Response,
                Messenger.Send<CurrentVehicleIdRequestMessage>().Response,
                WidgetFileSettings.MinDataValue,
                WidgetFileSettings.MaxDataValue,
                WidgetFileSettings.LimitsVisible,
                WidgetFileSettings.Inverse,
                App.Current?.Minimized == false && !WidgetFileSettings.Hided &&
                NavigationService.CurrentPage == Internal.Models.Navigation.NavigationPage.Widgets &&
                WidgetFileSettings.HistoryPlotVisible);
        });
    }
}

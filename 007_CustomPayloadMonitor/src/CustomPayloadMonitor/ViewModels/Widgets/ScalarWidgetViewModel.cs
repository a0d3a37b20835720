/*
 * Drives a widget that shows one scalar sensor reading and its history plot. The reading is picked
 * from each DataHolder by a payload message id, which comes from a SettingDoubleViewModel and is
 * kept current through that setting's PropertyChanged event. The simulation and plot bounds are
 * read from ScalarMinMaxWidgetFileSettings at each use. Initialize must run after
 * PayloadMessageIdSettingId is set; it starts the state timer and, when demo mode is on, the
 * simulation timer. UpdateData and Simulate both set Value and WidgetState, call ResetTimer and
 * post a plot update to the UI thread.
 */
using System;
using Timer = System.Timers.Timer;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Timers;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using CustomPayloadMonitor.Internal;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Messages;
using CustomPayloadMonitor.Internal.Models.Navigation;
using CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;
using CustomPayloadMonitor.Internal.Models.Plots;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Internal.Services.Simulators;
using CustomPayloadMonitor.Payloads.Implementations;
using CustomPayloadMonitor.ViewModels.Settings;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Widgets;

internal sealed partial class ScalarWidgetViewModel : BaseWidgetViewModel
{
    private bool _disposed;

    /// <summary>
    /// Selects the entry in DataHolder.ScalarSensors; it stays 0 until Initialize reads the
    /// setting.
    /// </summary>
    private ushort _payloadMessageId;

    [ObservableProperty] private ScalarSensorStatus _value;

    /// <summary>
    /// Repeats until StopSimulation; its Elapsed handler, attached in Initialize, runs on a
    /// thread-pool thread.
    /// </summary>
    private readonly Timer _simulationTimer = new(Constants.OneSecondTimeout) { AutoReset = true };

    [Localizable(false)]
    public ScalarWidgetViewModel(
        INavigationService navigationService,
        IFactoryService factoryService) : base(navigationService, factoryService)
    {
        // Placeholder reading of -1 with Health.NoValue and id 0, used until data arrives and put
        // back by the state timer and StopSimulation.
        _value = new ScalarSensorStatus(-1f, Health.NoValue, _payloadMessageId);
        Plot = new ScalarPlot();
    }

    internal string PayloadMessageIdSettingId { get; set; } = string.Empty;

    internal override ScalarMinMaxWidgetFileSettings WidgetFileSettings =>
        (ScalarMinMaxWidgetFileSettings)base.WidgetFileSettings;

    internal SimulatorSingleValueBase Simulator { get; set; } = new SimulatorTriangle();

    internal ScalarPlot Plot { get; }

    public override void UpdateData(DataHolder? data)
    {
        if (data is null)
        {
            return;
        }

        // A missing or invalid entry leaves the widget untouched, so WidgetState keeps aging
        // through the state timer.
        if (!data.ScalarSensors.TryGetValue(_payloadMessageId, out var value))
        {
            return;
        }

        if (!value.IsValid)
        {
            return;
        }

        UpdateScalarSensorWidget(value!);
        value.ResetIsValid();
    }

    public override void Simulate()
    {
        // The bounds come straight from the file settings, so an edit to them applies on the next
        // tick.
        Simulator.SimulateData(WidgetFileSettings.MinDataValue, WidgetFileSettings.MaxDataValue, 20);
        Value = new ScalarSensorStatus(
            Simulator.SimulationValue,
            Simulator.SimulateHealth(),
            _payloadMessageId);
        WidgetState = ConnectionStatus.DataReceived;
        ResetTimer();
        DisplayData(Value);
    }

    internal void Initialize(ScalarMinMaxWidgetFileSettings scalarMinMaxWidgetFileSettings)
    {
        base.Initialize(scalarMinMaxWidgetFileSettings);

        var baseSettingViewModel =
            FactoryService.GetSettingViewModel(PayloadMessageIdSettingId, WidgetFileSettings.Identifier.InstanceIndex) as
                SettingDoubleViewModel;

        Validate.NotNull(baseSettingViewModel);
        // The last received value wins over the default; the decimal is rounded with ties to even,
        // so 6.5 gives 6 and 7.5 gives 8, and a value outside 0 to 65535 throws OverflowException.
        _payloadMessageId = Convert.ToUInt16(baseSettingViewModel.LastReceivedData ?? baseSettingViewModel.DefaultData, CultureInfo.InvariantCulture);
        baseSettingViewModel.PropertyChanged += PayloadMessageIdChanged;

        // Each tick steps the state from DataReceived to NoData and then to NotConnected; in any
        // other state the value is reset to the placeholder.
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
                    Value = new ScalarSensorStatus(-1f, Health.NoValue, _payloadMessageId);
                    break;
            }
        };

        WidgetStateTimer.Start();
        _simulationTimer.Elapsed += (_, _) => { Simulate(); };

        // Catches demo mode that is already on before the DemoModeChangedMessage registration
        // exists.
        var demoModeResponse = Messenger.Send<DemoModeRequestMessage>();
        if (demoModeResponse.Response)
        {
            StartSimulation();
        }

        // Setting IsActive triggers OnActivated, which registers the demo mode handler.
        IsActive = true;
    }

    protected override void OnActivated()
    {
        Messenger.Register<ScalarWidgetViewModel, DemoModeChangedMessage>(
            this,
            (r, m) =>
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
        // Removes every messenger registration of this instance.
        Messenger.UnregisterAll(this);
    }

    protected override void Dispose(bool disposing)
    {
        if (!_disposed)
        {
            if (disposing)
            {
                // Deactivating first stops demo mode messages from restarting the timer that is
                // about to be disposed.
                IsActive = false;
                StopSimulation();
                _simulationTimer.Dispose();

                // The setting is found again by id and instance index to detach the handler added
                // in Initialize.
                if (FactoryService.GetSettingViewModel(PayloadMessageIdSettingId, WidgetFileSettings.Identifier.InstanceIndex)
                    is SettingDoubleViewModel
                    setting)
                {
                    setting.PropertyChanged -= PayloadMessageIdChanged;
                }
            }

            _disposed = true;
        }

        base.Dispose(disposing);
    }

    private void PayloadMessageIdChanged(object? sender, PropertyChangedEventArgs args)
    {
        if (args.PropertyName != "LastReceivedData")
        {
            return;
        }

        var settingDoubleViewModel = sender as SettingDoubleViewModel;
        Validate.NotNull(settingDoubleViewModel);
        // Reacts only to LastReceivedData; the new id is used from the next UpdateData onward.
        _payloadMessageId = Convert.ToUInt16(Validate.NotNull(settingDoubleViewModel.LastReceivedData, nameof(settingDoubleViewModel), "LastReceivedData"), CultureInfo.InvariantCulture);
    }

    private void StartSimulation()
    {
        _simulationTimer.Start();
    }

    private void StopSimulation()
    {
        _simulationTimer.Stop();
        // Clears the shown reading and the plot history when demo mode ends or on dispose.
        Value = new ScalarSensorStatus(-1f, Health.NoValue, _payloadMessageId);
        Plot.ClearData();
    }

    private void UpdateScalarSensorWidget(ScalarSensorStatus value)
    {
        Value = value;
        WidgetState = ConnectionStatus.DataReceived;
        DisplayData(value);
        ResetTimer();
    }

    private void DisplayData(ScalarSensorStatus status)
    {
        // Posts to the Avalonia UI thread because callers include the timer thread; the arguments
        // are read when the action runs.
        Dispatcher.UIThread.Post(
            () => Plot.DisplayHistoryPlot(
                status,
                Messenger.Send<DemoModeRequestMessage>().Response,
                Messenger.Send<CurrentVehicleIdRequestMessage>().Response,
                WidgetFileSettings.MinDataValue,
                WidgetFileSettings.MaxDataValue,
                WidgetFileSettings.LimitsVisible,
                WidgetFileSettings.Inverse,
                App.Current?.Minimized == false && !WidgetFileSettings.Hided &&
                NavigationService.CurrentPage == NavigationPage.Widgets &&
                WidgetFileSettings.HistoryPlotVisible));
    }
}

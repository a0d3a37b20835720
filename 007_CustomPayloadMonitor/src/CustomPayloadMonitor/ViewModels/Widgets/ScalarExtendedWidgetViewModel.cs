/*
 * Drives a widget that shows one scalar sensor reading and its history plot. The reading is picked
 * from each DataHolder by a payload message id, and the plot's min and max bounds are kept in
 * properties; all three values come from SettingDoubleViewModel instances found by setting id and
 * instance index. Initialize reads the current setting values, subscribes to their changes and
 * starts the state timer, plus the simulation timer when demo mode is on; the three setting id
 * properties must be set before it runs. Real data enters through UpdateData and simulated data
 * through Simulate on each simulation timer tick; both set Value and WidgetState, call ResetTimer
 * and post a plot update to the UI thread. Dispose stops simulation and detaches the setting
 * handlers again.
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
using Validate = Stat.Diagnostics.Validate;

namespace CustomPayloadMonitor.ViewModels.Widgets;

internal sealed partial class ScalarExtendedWidgetViewModel : BaseWidgetViewModel
{
    /// <summary>
    /// Makes the cleanup in Dispose run once; base.Dispose is still called on every call.
    /// </summary>
    private bool _disposed;

    /// <summary>
    /// Key into DataHolder.ScalarSensors; it is 0 until Initialize reads the setting.
    /// </summary>
    private ushort _payloadMessageId;

    [ObservableProperty] private ScalarSensorStatus _value;

    /// <summary>
    /// Bounds for both the simulation and the plot, set in Initialize and kept current by
    /// MinValueChanged and MaxValueChanged.
    /// </summary>
    [ObservableProperty] private decimal _minDataValue;

    [ObservableProperty] private decimal _maxDataValue;

    /// <summary>
    /// AutoReset keeps the timer firing until StopSimulation; its Elapsed handler is attached in
    /// Initialize.
    /// </summary>
    private readonly Timer _simulationTimer = new(Constants.OneSecondTimeout) { AutoReset = true };

    [Localizable(false)]
    public ScalarExtendedWidgetViewModel(
        INavigationService navigationService,
        IFactoryService factoryService) : base(navigationService, factoryService)
    {
        // Placeholder reading of -1 with Health.NoValue, carrying id 0 because Initialize has not
        // run yet; the state timer and StopSimulation put the same placeholder back.
        _value = new ScalarSensorStatus(-1f, Health.NoValue, _payloadMessageId);
        Plot = new ScalarPlot();
    }

    internal string PayloadMessageIdSettingId { get; set; } = string.Empty;

    internal string MinValueSettingId { get; set; } = string.Empty;

    internal string MaxValueSettingId { get; set; } = string.Empty;

    internal override ScalarWidgetFileSettings WidgetFileSettings =>
        (ScalarWidgetFileSettings)base.WidgetFileSettings;

    internal SimulatorSingleValueBase Simulator { get; set; } = new SimulatorTriangle();

    internal ScalarPlot Plot { get; }

    public override void UpdateData(DataHolder? data)
    {
        if (data is null)
        {
            return;
        }

        // Entries for other ids are ignored, and a missing or invalid entry leaves Value and
        // WidgetState as they are, so the state timer keeps aging the state.
        if (!data.ScalarSensors.TryGetValue(_payloadMessageId, out var value))
        {
            return;
        }

        if (!value.IsValid)
        {
            return;
        }

        UpdateScalarSensorWidget(value!);
        // ResetIsValid is called only after the widget has been updated from this entry.
        value.ResetIsValid();
    }

    public override void Simulate()
    {
        // Uses the current MinDataValue and MaxDataValue, so a changed min or max setting alters
        // the simulated range on the next tick.
        Simulator.SimulateData(MinDataValue, MaxDataValue, 20);
        Value = new ScalarSensorStatus(
            Simulator.SimulationValue,
            Simulator.SimulateHealth(),
            _payloadMessageId);
        // Simulated values set WidgetState and call ResetTimer just as received data does, so the
        // state timer treats them alike.
        WidgetState = ConnectionStatus.DataReceived;
        ResetTimer();
        DisplayData(Value);
    }

    internal void Initialize(ScalarWidgetFileSettings scalarWidgetFileSettings)
    {
        base.Initialize(scalarWidgetFileSettings);

        var baseSettingViewModel =
            FactoryService.GetSettingViewModel(PayloadMessageIdSettingId, WidgetFileSettings.Identifier.InstanceIndex) as
                SettingDoubleViewModel;

        Validate.NotNull(baseSettingViewModel);
        // The last received value wins over the default; Convert.ToUInt16 rounds a decimal to the
        // nearest integer with ties to even, so 12.5 gives 12 and 13.5 gives 14, and a value below
        // 0 or above 65535 throws OverflowException.
        _payloadMessageId = Convert.ToUInt16(baseSettingViewModel.LastReceivedData ?? baseSettingViewModel.DefaultData, CultureInfo.InvariantCulture);
        baseSettingViewModel.PropertyChanged += PayloadMessageIdChanged;

        var minValueBaseSettingViewModel =
            FactoryService.GetSettingViewModel(MinValueSettingId, WidgetFileSettings.Identifier.InstanceIndex) as
                SettingDoubleViewModel;
        Validate.NotNull(minValueBaseSettingViewModel);
        MinDataValue = minValueBaseSettingViewModel.LastReceivedData ?? minValueBaseSettingViewModel.DefaultData;
        minValueBaseSettingViewModel.PropertyChanged += MinValueChanged;

        var maxValueBaseSettingViewModel =
            FactoryService.GetSettingViewModel(MaxValueSettingId, WidgetFileSettings.Identifier.InstanceIndex) as
                SettingDoubleViewModel;
        Validate.NotNull(maxValueBaseSettingViewModel);
        MaxDataValue = maxValueBaseSettingViewModel.LastReceivedData ?? maxValueBaseSettingViewModel.DefaultData;
        maxValueBaseSettingViewModel.PropertyChanged += MaxValueChanged;

        // Each tick moves the state one step, from DataReceived to NoData and then to
        // NotConnected; in any other state the value is reset to the placeholder.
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
        // With no synchronizing object, System.Timers.Timer raises Elapsed on a thread-pool
        // thread, which is why DisplayData posts its plot work to the UI thread.
        _simulationTimer.Elapsed += (_, _) => { Simulate(); };

        // Catches demo mode that is already on, because the DemoModeChangedMessage registration
        // only begins when IsActive is set below.
        var demoModeResponse = Messenger.Send<DemoModeRequestMessage>();
        if (demoModeResponse.Response)
        {
            StartSimulation();
        }

        // Setting IsActive to true makes ObservableRecipient call OnActivated, which registers for
        // demo mode changes.
        IsActive = true;
    }

    protected override void OnActivated()
    {
        Messenger.Register<ScalarExtendedWidgetViewModel, DemoModeChangedMessage>(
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
        // Removes only the DemoModeChangedMessage registration of this instance.
        Messenger.Unregister<DemoModeChangedMessage>(this);
    }

    protected override void Dispose(bool disposing)
    {
        if (!_disposed)
        {
            if (disposing)
            {
                // Turning IsActive off first runs OnDeactivated, so a demo mode message cannot
                // restart the simulation while the timer is being stopped and disposed.
                IsActive = false;
                StopSimulation();
                _simulationTimer.Dispose();

                // The settings are found again by the same ids and instance index, so the handlers
                // attached in Initialize can be detached.
                if (FactoryService.GetSettingViewModel(PayloadMessageIdSettingId, WidgetFileSettings.Identifier.InstanceIndex)
                    is SettingDoubleViewModel
                    setting)
                {
                    setting.PropertyChanged -= PayloadMessageIdChanged;
                }

                if (FactoryService.GetSettingViewModel(MinValueSettingId, WidgetFileSettings.Identifier.InstanceIndex)
                    is SettingDoubleViewModel
                    minValue)
                {
                    minValue.PropertyChanged -= MinValueChanged;
                }

                if (FactoryService.GetSettingViewModel(MaxValueSettingId, WidgetFileSettings.Identifier.InstanceIndex)
                    is SettingDoubleViewModel
                    maxValue)
                {
                    maxValue.PropertyChanged -= MaxValueChanged;
                }
            }

            _disposed = true;
        }

        base.Dispose(disposing);
    }

    private void PayloadMessageIdChanged(object? sender, PropertyChangedEventArgs args)
    {
        // Other property changes on the setting are ignored.
        if (args.PropertyName != "LastReceivedData")
        {
            return;
        }

        var settingDoubleViewModel = sender as SettingDoubleViewModel;
        Validate.NotNull(settingDoubleViewModel);
        // The new id takes effect on the next UpdateData; a null LastReceivedData goes to
        // Validate.NotNull together with the property name.
        _payloadMessageId = Convert.ToUInt16(Validate.NotNull(settingDoubleViewModel.LastReceivedData, nameof(settingDoubleViewModel), "LastReceivedData"), CultureInfo.InvariantCulture);
    }

    private void MinValueChanged(object? sender, PropertyChangedEventArgs args)
    {
        if (args.PropertyName != "LastReceivedData")
        {
            return;
        }

        var settingDoubleViewModel = sender as SettingDoubleViewModel;
        Validate.NotNull(settingDoubleViewModel);
        // A cleared value is ignored, so the previous bound stays.
        if (!settingDoubleViewModel.LastReceivedData.HasValue)
        {
            return;
        }

        MinDataValue = settingDoubleViewModel.LastReceivedData.Value;
    }

    private void MaxValueChanged(object? sender, PropertyChangedEventArgs args)
    {
        if (args.PropertyName != "LastReceivedData")
        {
            return;
        }

        var settingDoubleViewModel = sender as SettingDoubleViewModel;
        Validate.NotNull(settingDoubleViewModel);
        if (!settingDoubleViewModel.LastReceivedData.HasValue)
        {
            return;
        }

        MaxDataValue = settingDoubleViewModel.LastReceivedData.Value;
    }

    private void StartSimulation()
    {
        _simulationTimer.Start();
    }

    private void StopSimulation()
    {
        _simulationTimer.Stop();
        // Puts back the placeholder reading and clears the plot history, so simulated values do
        // not remain once demo mode ends or the widget is disposed.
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
        // The arguments are evaluated when the posted action runs on the Avalonia UI thread, not
        // when it is queued, so they reflect demo mode, vehicle id, bounds and visibility at
        // drawing time.
        Dispatcher.UIThread.Post(
            () => Plot.DisplayHistoryPlot(
                status,
                Messenger.Send<DemoModeRequestMessage>().Response,
                Messenger.Send<CurrentVehicleIdRequestMessage>().Response,
                MinDataValue,
                MaxDataValue,
                WidgetFileSettings.LimitsVisible,
                WidgetFileSettings.Inverse,
                App.Current?.Minimized == false && !WidgetFileSettings.Hided &&
                NavigationService.CurrentPage == NavigationPage.Widgets &&
                WidgetFileSettings.HistoryPlotVisible));
    }
}

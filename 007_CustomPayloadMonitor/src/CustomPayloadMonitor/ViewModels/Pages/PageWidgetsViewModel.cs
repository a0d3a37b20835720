/*
 * Drives the widgets page. It restores previously added widgets through the factory service, lets
 * the user pick a widget id to add, and pushes each vehicle telemetry update to the connection
 * status, the payload control and every widget instance. It follows the vehicle chosen on the
 * start page and moves its telemetry subscription whenever the link reports a new selection.
 * Telemetry handling is posted to the Avalonia UI thread. There it also requests vehicle settings
 * while the hub is connected and refreshes the payload settings a single time.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Payloads;
using CustomPayloadMonitor.Properties;
using CustomPayloadMonitor.ViewModels.Settings;
using CustomPayloadMonitor.ViewModels.Widgets;
using Microsoft.Extensions.DependencyInjection;
using Stat.Common;
using Stat.Diagnostics;
using Stat.Hosting.Avalonia;

namespace CustomPayloadMonitor.ViewModels.Pages;

internal sealed partial class PageWidgetsViewModel : ViewModelBase
{
    private readonly IFactoryService _factoryService;
    /// <summary>
    /// Set after the first payload settings refresh and never reset, so later telemetry does not
    /// repeat that refresh.
    /// </summary>
    private bool _payloadSettingsRequested;
    /// <summary>
    /// The vehicle whose telemetry event this instance is subscribed to, kept so the handler can be
    /// detached when the selection changes.
    /// </summary>
    private CustomPayloadVehicleModel? _currentVehicle;

    public PageWidgetsViewModel(IFactoryService factoryService, INavigationService navigationService,
        ConnectionStatusViewModel connectionStatusViewModel, LinkViewModel linkViewModel, PayloadControlViewModel payloadControl)
    {
        _factoryService = Check.NotNull(factoryService);
        NavigationService = Check.NotNull(navigationService);
        ConnectionStatus = Check.NotNull(connectionStatusViewModel);
        Link = Check.NotNull(linkViewModel);
        PayloadControl = Check.NotNull(payloadControl);

        // Widgets and WidgetsList read straight through to the factory service, so restoration
        // runs before the first id is taken as the default selection.
        _factoryService.RestoreAddedWidgets();

        // Assigns the backing field directly, so no property change notification fires for this
        // initial value.
        _selectedWidget = WidgetsList[0];

        // Hooks the static selection event, then calls the handler once so the page attaches to
        // any vehicle that is already selected.
        LinkViewModel.OnSelectedVehicleChanged += OnVehicleSelection;
        OnVehicleSelection();
    }

    internal INavigationService NavigationService { get; }

    internal ConnectionStatusViewModel ConnectionStatus { get; }

    internal LinkViewModel Link { get; }

    internal PayloadControlViewModel PayloadControl { get; }

    internal SortableObservableCollection<string> WidgetsList => _factoryService.WidgetIdsAvailableForCreation;

    internal ObservableCollection<BaseWidgetViewModel> Widgets => _factoryService.WidgetInstances;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(AddWidgetCommand))]
    private string _selectedWidget;

    [RelayCommand(CanExecute = nameof(CanExecuteAddWidget))]
    private void AddWidget()
    {
        _factoryService.CreateWidget(SelectedWidget);
    }

    /// <summary>
    /// Disables the add command for null, empty or whitespace ids. NotifyCanExecuteChangedFor
    /// re-evaluates this whenever SelectedWidget changes.
    /// </summary>
    private bool CanExecuteAddWidget()
    {
        return !string.IsNullOrWhiteSpace(SelectedWidget);
    }

    private void OnVehicleSelection()
    {
        // The current vehicle comes from the start page view model resolved from the host's
        // service provider, not from the link view model.
        PageStartViewModel pageStartViewModel = GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>();
        
        // Detaching from the previous vehicle first means its telemetry no longer reaches this
        // page.
        if (_currentVehicle != null)
        {
            _currentVehicle.OnVehicleTelemetry -= OnVehicleTelemetry;
        }

        if (pageStartViewModel.CurrentVehicle != null)
        {
            pageStartViewModel.CurrentVehicle.OnVehicleTelemetry += OnVehicleTelemetry;
        }

        _currentVehicle = pageStartViewModel.CurrentVehicle;
        
        // Refreshes at once for the new vehicle. When none is selected, the call does nothing and
        // the last shown data stays.
        OnVehicleTelemetry();
    }

    private void OnVehicleTelemetry()
    {
        CustomPayloadVehicleModel? vehicle = GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().CurrentVehicle;

        if (vehicle != null)
        {
            // The updates run on Avalonia's UI thread. Any exception thrown there is caught and
            // discarded, so later telemetry still gets processed.
            Dispatcher.UIThread.Post((() =>
            {
                try
                {
                    DisplayPayloads(vehicle.Payloads);

                    // Settings are requested only while the hub is connected and the vehicle has
                    // not flagged a request yet. The payload settings refresh additionally runs at
                    // most once per page instance.
                    if (ConnectionStatus.SkyHub == SkyHubStatus.Connected && vehicle.IsSettingsRequested == false)
                    {
                        vehicle.GetSettings();
                        SettingsViewModel settingsViewModel = (SettingsViewModel)_factoryService.GetSettingsViewModel(Resources.LabelPagePayloadsTitle);
                        if (_payloadSettingsRequested == false)
                        {
                            settingsViewModel.RefreshSettingsCommand.Execute(true);
                            _payloadSettingsRequested = true;
                        }
                    }
                }
                catch (Exception)
                {
                    // ignored
                }
            }));
        }
    }
    
    /// <summary>
    /// Every payload that has a data holder is shown in turn, so with several holders the last one
    /// in dictionary order remains displayed. With no holders, null is pushed once instead.
    /// </summary>
    private void DisplayPayloads(System.Collections.Generic.Dictionary<int, PayloadSubsystem> payloads)
    {
        bool isDataHolder = false;
        foreach (var payload in payloads)
        {
            var holder = payload.Value.DataHolder;
            if (holder != null)
            {
                isDataHolder = true;
                DisplayGprPayload(holder);
            }
        }

        if (isDataHolder == false)
        {
            DisplayGprPayload(null);
        }
    }

    /// <summary>
    /// Fans one data holder, or null, out to ConnectionStatus, PayloadControl and each widget in
    /// Widgets.
    /// </summary>
    private void DisplayGprPayload(Payloads.Implementations.DataHolder? data)
    {
        ConnectionStatus.UpdateData(data);
        PayloadControl.UpdateData(data);
        foreach (BaseWidgetViewModel widget in this.Widgets)
        {
            widget.UpdateData(data);
        }
    }
}

/*
 * Connects to QUAMENEX and to the two TCP SkyHub services, gathers the vehicles they report into a
 * list with an id-to-index map, and mirrors their names in the link view model's Links collection.
 * connect closes any open connection, resets the shared status view model, and connects with the
 * stored settings. On success it builds a fresh VehicleSelectionState whose list and selection
 * events feed this class, then routes telemetry to vehicles by id. Link updates are posted to the
 * Avalonia UI thread. Demo mode swaps the saved real links for demo vehicles and back, and
 * messenger handlers answer demo-mode queries and disconnect on firmware incompatibility.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using CustomPayloadMonitor.Internal;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Messages;
using CustomPayloadMonitor.Internal.Models.Navigation;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Properties;
using Microsoft.Extensions.DependencyInjection;
using Ninject;
using Stat.Diagnostics;
using Stat.Hosting.Avalonia;
using UcsConnection;
using QUAMENEX.Sdk.Protocol;
using QUAMENEX.Sdk.Protocol.Encoding;

namespace CustomPayloadMonitor.ViewModels.Pages;

/// <summary>
/// View model of the start page.
/// </summary>
internal sealed partial class PageStartViewModel : ObservableRecipient
{
    private readonly ITcpConnectionService _tcpConnectionService;
    private readonly ITcpConnectionDemoSkyHubService _tcpConnectionDemoSkyHubService;
    private readonly ISettingsService _settingsService;

    [ObservableProperty]
    private bool _demoMode;

    /// <summary>
    /// Initializes a new instance of the <see cref="PageStartViewModel"/> class.
    /// </summary>
    /// <param name="tcpConnectionService">TCP connection service.</param>
    /// <param name="tcpConnectionDemoSkyHubService">TCP connection service for Demo mode.</param>
    /// <param name="settingsService">Settings management service.</param>
    /// <param name="navigationService">Navigation service.</param>
    public PageStartViewModel(ITcpConnectionService tcpConnectionService,
        ITcpConnectionDemoSkyHubService tcpConnectionDemoSkyHubService,
        ISettingsService settingsService,
        INavigationService navigationService)
    {
        _tcpConnectionService = Check.NotNull(tcpConnectionService);
        _tcpConnectionDemoSkyHubService = Check.NotNull(tcpConnectionDemoSkyHubService);
        _settingsService = Check.NotNull(settingsService);
        NavigationService = Check.NotNull(navigationService);

        // Setting IsActive on an ObservableRecipient calls OnActivated, so the messenger handlers
        // are registered from construction on.
        IsActive = true;

        Reconnect = new RelayCommand(reconnect, canReconnect);
        // The start button flag is recomputed only when Links changes: it is true when links are
        // enabled or demo mode is on.
        Link.Links.CollectionChanged += (s, e) =>
        {
            isStartButtonEnabled = Link.IsLinksEnabled || DemoMode;
        };

        // Both services report through the single-argument overload, so demo and real vehicles end
        // up in the same Vehicles list.
        _tcpConnectionService.VehicleListChanged += HandleVehicleListChange;
        _tcpConnectionDemoSkyHubService.VehicleListChanged += HandleVehicleListChange;

        // Connect is resolved from a kernel created just for this call and disposed right after.
        using (IKernel kernel = new StandardKernel())
        {
            connection = kernel.Get<Connect>();
        }
        connection.Disconnected += OnQuamenexDisconnect;
        // This first selection state is replaced on each successful connect; OnQuamenexDisconnect
        // reads the current one to know which vehicles to drop.
        selectionState = new VehicleSelectionState(connection);
    }

    internal INavigationService NavigationService { get; }

    /// <inheritdoc />
    protected override void OnActivated()
    {
        // Any sender of DemoModeRequestMessage gets the current DemoMode as its reply.
        Messenger.Register<PageStartViewModel, DemoModeRequestMessage>(this, (r, m) =>
        {
            m.Reply(r.DemoMode);
        });
        Messenger.Register<PageStartViewModel, FirmwareNotCompatibleMessage>(this, (r, m) =>
        {
            r.Disconnect();
        });
    }

    /// <inheritdoc />
    protected override void OnDeactivated()
    {
        Messenger.UnregisterAll(this);
    }

    /// <summary>
    /// The reconnect command.
    /// </summary>
    public ICommand Reconnect { get; set; }

    /// <summary>
    /// State for start button availability.
    /// </summary>
    public bool isStartButtonEnabled
    {
        get => _isStartButtonEnabled;
        set => SetProperty(ref _isStartButtonEnabled, value);
    }

    /// <summary>
    /// State for reconnect button availability.
    /// </summary>
    public bool IsReconnectButtonEnabled
    {
        get => _isReconnectButtonEnabled;
        set => SetProperty(ref _isReconnectButtonEnabled, value);
    }

    /// <summary>
    /// Gets or sets the QUAMENEX and drone status.
    /// </summary>
    public ConnectionStatusViewModel ConnectionStatus
    {
        get => _connectionStatus;
        private set => SetProperty(ref _connectionStatus, value);
    }

    /// <summary>
    /// Gets the vehicle link view model.
    /// </summary>
    public LinkViewModel Link
    {
        get => _link;
    }

    private bool _isStartButtonEnabled;

    /// <summary>
    /// Gets payload view model.
    /// </summary>
    public PayloadControlViewModel PayloadControl { get; } = GenericHost.GetHostInstance().Services.GetRequiredService<PayloadControlViewModel>();

    public Connect connection;

    public VehicleSelectionState selectionState;

    /// <summary>
    /// Vehicles and vehicleIdMap must stay in step: the map holds vehicle id to list position, e.g.
    /// Vehicles [id 7, id 3] gives {7:0, 3:1}, and it is rebuilt whenever the list changes.
    /// </summary>
    public List<CustomPayloadVehicleModel> Vehicles { get; } = new List<CustomPayloadVehicleModel>();

    public Dictionary<int, int> vehicleIdMap { get; set; } = new Dictionary<int, int>();

    /// <summary>
    /// Snapshot of the link names taken when demo mode turns on and restored when it turns off.
    /// </summary>
    private Collection<string> _realVehicles = new Collection<string>();

    private string demo = "Demo";

    private VehicleConnectedMonitor connectedState;

    private bool _isReconnectButtonEnabled = true;

    private ConnectionStatusViewModel _connectionStatus = GenericHost.GetHostInstance().Services.GetRequiredService<ConnectionStatusViewModel>();

    private LinkViewModel _link = GenericHost.GetHostInstance().Services.GetRequiredService<LinkViewModel>();

    /// <summary>
    /// Function called to execute reconnect command.
    /// </summary>
    public void reconnect()
    {
        // Clears the TCP service's subscription flag before reconnecting, as Disconnect does.
        _tcpConnectionService.SubscriptionStarted = false;
        connect();
    }

    /// <summary>
    /// CanExecute for the Reconnect command, read from IsReconnectButtonEnabled.
    /// </summary>
    private bool canReconnect()
    {
        return IsReconnectButtonEnabled;
    }

    /// <summary>
    /// Disconnects from QUAMENEX and selected SkyHub.
    /// </summary>
    public void Disconnect()
    {
        _tcpConnectionService.SubscriptionStarted = false;
        connection.CloseConnection();
    }

    /// <summary>
    /// Matches the VehicleSelectionState event signature; vehicles whose id is already mapped are
    /// skipped, so only unseen ones are appended.
    /// </summary>
    private void HandleVehicleListChange(VehicleSelectionState sender, List<Vehicle> vehicles)
    {
        List<CustomPayloadVehicleModel> newValues = new List<CustomPayloadVehicleModel>();
        foreach (Vehicle vehicle in vehicles)
        {
            if (Vehicle(vehicle.Id) == null)
            {
                CustomPayloadVehicleModel vehicleModel = new CustomPayloadVehicleModel(vehicle, true);
                newValues.Add(vehicleModel);
            }
        }

        SetVehicleValues(newValues);
    }

    /// <summary>
    /// Same filtering as the overload above, with the signature raised by the TCP services.
    /// </summary>
    private void HandleVehicleListChange(List<Vehicle> vehicles)
    {
        List<CustomPayloadVehicleModel> newValues = new List<CustomPayloadVehicleModel>();
        foreach (Vehicle vehicle in vehicles)
        {
            if (Vehicle(vehicle.Id) == null)
            {
                CustomPayloadVehicleModel vehicleModel = new CustomPayloadVehicleModel(vehicle, true);
                newValues.Add(vehicleModel);
            }
        }

        SetVehicleValues(newValues);
    }

    public CustomPayloadVehicleModel? CurrentVehicle
    {
        // Null when no vehicle id is selected or the id is not in the map.
        get => Link.CurrentVehicleId == null
            ? null
            : Vehicle(Link.CurrentVehicleId.Value);
    }

    public CustomPayloadVehicleModel Vehicle(
       int id
       )
    {
        // An unknown id gives null, and any exception, such as a mapped index beyond the end of
        // Vehicles, is swallowed and also gives null.
        try
        {
            if (vehicleIdMap.TryGetValue(id, out int index))
            {
                return Vehicles[index];
            }
        }
        catch (Exception)
        {
        }

        return null;
    }

    private void SetVehicleValues(List<CustomPayloadVehicleModel> newValues)
    {
        // An empty batch changes nothing and posts no UI work.
        if (newValues.Count > 0)
        {
            Vehicles.AddRange(newValues);

            // The map is rebuilt from positions after appending, so the new vehicles get indices
            // after the existing ones.
            vehicleIdMap = Vehicles
               .Select((vehicle, index) => new { vehicle, index })
               .ToDictionary(p => p.vehicle.Id, p => p.index);

            // Links is changed on the UI thread; only the new names are passed, because the
            // existing ones are already listed.
            Dispatcher.UIThread.Post(() =>
            {
                UpdateVehicleNames(newValues.Select(v => v.Name).ToArray());
            });
        }
    }

    /// <summary>
    /// Function to handle name change in app.
    /// </summary>
    /// <param name="names">Vehicle's names.</param>
    public void UpdateVehicleNames(string[] names)
    {
        foreach (string name in names)
        {
            Link.Links.Add(name);
        }
        // Links is kept sorted after each batch of additions.
        sort();
        // RemoveNoLink is called only once more than one entry exists.
        if (Link.Links.Count > 1)
        {
            Link.RemoveNoLink();
        }
        // Prefers the current vehicle's name; otherwise the first entry, which exists because at
        // least one name was just added.
        Link.SelectedLink = CurrentVehicle != null
            ? CurrentVehicle.Name
            : Link.Links[0];
    }

    public delegate void VehicleSynchronisationChangeHandler();

    private static object locker = new object();

    /// <summary>
    /// Webscoket communication after connection.
    /// </summary>
    public void OnUcsConnect()
    {
        // Each telemetry item goes to the vehicle whose id is on the event: payload items go to
        // the subsystem with their SubsystemId, created on first use, and controller items go to
        // the vehicle. Items from other subsystems or unknown vehicles are dropped.
        connection.SubscribeTelemetry(
            notification =>
            {
                TelemetryEvent telemetryEvent = notification.Event.TelemetryEvent;

                int vehicleId = telemetryEvent.Vehicle.Id;
                foreach (Telemetry telemetry in telemetryEvent.Telemetry)
                {
                    CustomPayloadVehicleModel? vehicle = Vehicle(vehicleId);
                    if (vehicle != null)
                    {
                        if (telemetry.TelemetryField.Subsystem == Subsystem.SUBSYSTEM_PAYLOAD)
                        {
                            var payload = vehicle.GetOrCreateSubsystem(telemetry.TelemetryField.SubsystemId);
                            payload.DispatchTelemetry(telemetry);
                        }
                        else if (telemetry.TelemetryField.Subsystem == Subsystem.SUBSYSTEM_CONTROLLER)
                        {
                            vehicle.DispatchControllerTelemetry(telemetry);
                        }
                    }
                }
            });
    }

    /// <summary>
    /// Attempt to connect and handle the results.
    /// </summary>
    public async void connect()
    {
        // The reconnect button is disabled during the attempt and the previous connection is
        // closed before a new one is opened.
        IsReconnectButtonEnabled = false;
        connection.CloseConnection();
        // Statuses start at Connecting, NoDrone and NotConnected, and only QUAMENEX moves on
        // within this method.
        GenericHost.GetHostInstance().Services.GetRequiredService<ConnectionStatusViewModel>().ResetTimer();

        GenericHost.GetHostInstance().Services.GetRequiredService<ConnectionStatusViewModel>().Quamenex = QuamenexStatus.Connecting;

        GenericHost.GetHostInstance().Services.GetRequiredService<ConnectionStatusViewModel>().Drone = DroneStatus.NoDrone;

        GenericHost.GetHostInstance().Services.GetRequiredService<ConnectionStatusViewModel>().SkyHub = SkyHubStatus.NotConnected;
        QuamenexSettings quamenexSettings = _settingsService.GetSettings<QuamenexSettings>(Resources.LabelQuamenexSettingsName);
        Validate.NotNull(quamenexSettings);
        await connection.ConnectQuamenex(quamenexSettings.Host, quamenexSettings.Port, quamenexSettings.User, quamenexSettings.Password, null);
        if (connection.isConnectionSuccessful)
        {
            GenericHost.GetHostInstance().Services.GetRequiredService<ConnectionStatusViewModel>().Quamenex = QuamenexStatus.Connected;
            // A fresh selection state per connection; its handlers are attached before Start so
            // events raised once it runs reach this view model.
            selectionState = new VehicleSelectionState(connection);
            selectionState.VehicleListChanged += HandleVehicleListChange;
            selectionState.VehicleSelectionChanged += HandleVehicleSelectionChange;

            connectedState = new VehicleConnectedMonitor();

            selectionState.Start();
            OnUcsConnect();
        }
        else
        {
            GenericHost.GetHostInstance().Services.GetRequiredService<ConnectionStatusViewModel>().Quamenex = QuamenexStatus.NotConnected;
        }

        // The TCP service is started whether or not QUAMENEX connected, and its result is not
        // awaited.
        _tcpConnectionService.ConnectAsync();

        if (GenericHost.GetHostInstance().Services.GetRequiredService<ConnectionStatusViewModel>().Quamenex == QuamenexStatus.Connected)
        {
            // On a pool thread, after about two seconds, NavigateToStartPage is called again if
            // the start page is still shown; the task is not awaited.
            _ = Task.Run(() =>
            {
                Thread.Sleep(2000);
                if (NavigationService.CurrentPage == NavigationPage.Start)
                {
                    NavigationService.NavigateToStartPage();
                }
            });
        }
    }

    private void OnQuamenexDisconnect(object? sender, EventArgs e)
    {
        // Status is set at once; link and list changes happen on the UI thread.
        GenericHost.GetHostInstance().Services.GetRequiredService<ConnectionStatusViewModel>().Quamenex = QuamenexStatus.NotConnected;
        Dispatcher.UIThread.Post(() =>
        {
            try
            {
                // Each vehicle of the current selection state leaves both Links and Vehicles; any
                // exception stops the removal silently.
                foreach (var v in selectionState.Vehicles)
                {
                    Link.Links.Remove(v.Name);
                    Vehicles.RemoveAll(veh => veh.Id == v.Id);
                }
            }
            catch (Exception)
            {
            }

            // Removal shifts positions, so the map is rebuilt: Vehicles [A(1), B(2), C(3)] minus B
            // gives {1:0, 3:1}.
            vehicleIdMap = Vehicles
                .Select((vehicle, index) => new { vehicle, index })
                .ToDictionary(p => p.vehicle.Id, p => p.index);

            // With no links left, the no-link placeholder is shown and the widgets page is left.
            if (Link.IsLinksEmpty())
            {
                Link.SetNoLink();
                if (NavigationService.CurrentPage == NavigationPage.Widgets)
                {
                    NavigationService.NavigateBack();
                }
            }
            else
            {
                Link.SelectedLink = CurrentVehicle != null
? CurrentVehicle.Name
: Link.Links[0];
            }
        });
    }

    private void sort()
    {
        // Orders Links by each name itself.
        Link.Links.Sort(x => x);
    }

    public void HandleVehicleSelectionChange(VehicleSelectionState sender,
        Vehicle selectedVehicle
        )
    {
        // QUAMENEX selection changes are ignored in demo mode and null selections are ignored.
        if (!DemoMode && selectedVehicle != null)
        {
            Dispatcher.UIThread.Post(() =>
            {
                Link.SelectedLink = selectedVehicle.Name;
            });
        }
    }

    /// <summary>
    /// Switches the vehicle links between demo and real vehicles when the demo mode changes.
    /// </summary>
    partial void OnDemoModeChanged(bool value)
    {
        if (value)
        {
            // Turning demo on saves the real link names, clears Links for the demo vehicles,
            // starts the demo service and blocks reconnecting.
            _realVehicles = new Collection<string>();
            foreach (string realVehicle in Link.Links)
            {
                _realVehicles.Add(realVehicle);
            }

            Link.Links.Clear();

            _tcpConnectionDemoSkyHubService.ConnectAsync();
            IsReconnectButtonEnabled = false;
        }
        else
        {
            // Turning demo off stops the demo subscription, restores the saved names, selects the
            // first one and allows reconnecting.
            _tcpConnectionDemoSkyHubService.SubscriptionStarted = false;
            Link.Links.Clear();
#pragma warning disable CA1868 // redundance prévenue
            foreach (string realVehicle in _realVehicles)
            {
                Link.Links.Add(realVehicle);
            }
#pragma warning restore CA1868 // redundance prévenue
            Link.SelectedLink = Link.Links[0];
            IsReconnectButtonEnabled = true;
        }

        // Other recipients learn the new demo mode state.
        Messenger.Send(new DemoModeChangedMessage(value));
    }
}

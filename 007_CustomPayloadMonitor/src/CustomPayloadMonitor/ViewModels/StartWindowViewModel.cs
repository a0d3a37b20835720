/*
 * Runs the start screen: it connects to the QuameNex server using the credentials in the settings
 * and keeps a list of vehicle models, with their names copied into the shared LinkViewModel link
 * list. Vehicles come from two sources: the vehicle selection state built after each successful
 * connect, and the TcpConnect singleton. Vehicles and vehicleIdMap must stay in step, so the map
 * is rebuilt from list positions whenever the list changes, and every lookup by id goes through
 * it. Payload telemetry is routed to the matching vehicle model. Simulation mode swaps the real
 * links for a single simulator entry and restores them when it is switched off.
 */
using ReactiveUI;
using Ninject;
using System.Collections.Generic;
using QUAMENEX.Sdk.Protocol.Encoding;
using QUAMENEX.Sdk.Protocol;
using UcsConnection;
using System;
using Avalonia.Controls;
using System.Threading.Tasks;
using System.Threading;
using System.Linq;
using System.Reactive.Concurrency;
using CustomPayloadMonitor.Models;
using CustomPayloadMonitor.Services;
using CustomPayloadMonitor.Settings;
using CustomPayloadMonitor.License;

namespace CustomPayloadMonitor.ViewModels
{
    public class StartWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// Holds the single instance created lazily by GetWindow; locker guards its creation.
        /// </summary>
        private static StartWindowViewModel instance;
        private static object locker = new object();
        public delegate void VehicleSynchronisationChangeHandler();

        public UcsConnection.Connect connection;

        private bool _isSimulationMode;
        private bool _isStartButtonEnabled;
        private bool _isAutoStart;
        /// <summary>
        /// Replaced on every successful connect. The copy made in the constructor has no handlers
        /// attached, and OnQuamenexDisconnect reads the vehicle list of whichever copy is current.
        /// </summary>
        public UcsConnection.VehicleSelectionState selectionState;
        private VehicleConnectedMonitor connectedState;

        /// <summary>
        /// Can run only while IsReconnectButtonEnabled is true; connect clears that flag first, and
        /// turning simulation mode off sets it again.
        /// </summary>
        private ReactiveCommand Reconnect { get; set; }

        /// <summary>
        /// Serves both as the only link entry and as the selected link while simulation mode is on.
        /// </summary>
        private string simulator = "Simulator";

        private readonly string _instructions = "1. QuameNex SkyHub should be properly connected to the power, flight controller, and payload. \n" +
                                         "2. Mobile device should be connected to the remote controller. \n" +
                                         "3. Mobile device should be connected to the same Wi-Fi network as PC. \n" +
                                         "4. The drone should be powered on. \n" +
                                         "5. The remote controller should be powered on. \n" +
                                         "6. QuameNex and QuameNex for DJI should be started. \n";
        private bool _isReconnectButtonEnabled = true;
        private ConnectionStatusViewModel _connectionStatus = ConnectionStatusViewModel.GetInstance();
        private LinkViewModel _link = LinkViewModel.GetInstance();

        public string Instructions
        {
            get => _instructions;
        }

        public PayloadControlViewModel PayloadControl { get; } = PayloadControlViewModel.GetInstance();

        public bool isSimulationMode
        {
            get => _isSimulationMode;
            // SimulationMode runs after every assignment, even when the value is unchanged,
            // because the call does not depend on RaiseAndSetIfChanged reporting a change.
            set
            {
                this.RaiseAndSetIfChanged(ref _isSimulationMode, value);
                SimulationMode();
            }
        }

        public bool isStartButtonEnabled
        {
            get => _isStartButtonEnabled;

            set => this.RaiseAndSetIfChanged(ref _isStartButtonEnabled, value);
        }

        public bool IsReconnectButtonEnabled
        {
            get => _isReconnectButtonEnabled;
            set => this.RaiseAndSetIfChanged(ref _isReconnectButtonEnabled, value);
        }

        public bool IsAutoStart
        {
            get => _isAutoStart;
            set => this.RaiseAndSetIfChanged(ref _isAutoStart, value);
        }

        public ConnectionStatusViewModel ConnectionStatus
        {
            get => _connectionStatus;
            private set => this.RaiseAndSetIfChanged(ref _connectionStatus, value);
        }

        public LinkViewModel Link
        {
            get => _link;
            private set => this.RaiseAndSetIfChanged(ref _link, value);
        }

        public List<CustomPayloadVehicleModel> Vehicles { get; } = new List<CustomPayloadVehicleModel>();

        /// <summary>
        /// Maps a vehicle id to its index in Vehicles. It is rebuilt whenever Vehicles changes; a
        /// stale map makes Vehicle(id) return null or the wrong entry.
        /// </summary>
        public Dictionary<long, int> vehicleIdMap { get; set; } = new Dictionary<long, int>();

        /// <summary>
        /// The order matters: handlers are attached before connect runs, so early vehicle lists are
        /// not missed. Connect comes from a short-lived Ninject kernel that is disposed right
        /// after, while the Connect object itself is kept. connect is async void, so the
        /// constructor returns to StartTimer at the first await instead of waiting for the
        /// connection.
        /// </summary>
        public StartWindowViewModel()
        {
            var reconnectWhenExpression = this.WhenAnyValue(x => x.IsReconnectButtonEnabled);
            Reconnect = ReactiveCommand.Create(reconnect, reconnectWhenExpression);
            Link.Links.CollectionChanged += (s, e) =>
            {
                // Start requires enabled links plus either an active license or simulation mode.
                // For example, with links enabled and no license, Start is enabled only while
                // simulation mode is on.
                isStartButtonEnabled = LinkViewModel.GetInstance().IsLinksEnabled &&
                                            (LicenseController.IsLicenseAсtivated || isSimulationMode);
            };
            TcpConnect.GetInstance().VehicleListChanged += HandleVehicleListChange;
            using (IKernel kernel = new StandardKernel())
            {
                connection = kernel.Get<Connect>();
            }
            connection.Disconnected += OnQuamenexDisconnect;
            selectionState = new VehicleSelectionState(connection);
            connect();
            MainPayloadWindowViewModel.GetWindow().StartTimer();
        }

        private void reconnect()
        {
            // Disconnect clears the same flag; connect then calls tcpConn, which starts
            // TcpConnect.AsyncConn again.
            TcpConnect.GetInstance().SubscriptionStarted = false;
            connect();
        }

        public void Disconnect()
        {
            TcpConnect.GetInstance().SubscriptionStarted = false;
            connection.CloseConnection();
        }

        private void tcpConn()
        {
            TcpConnect.GetInstance().AsyncConn();

        }

        /// <summary>
        /// Handles the selection state's event; the overload below has the same body and handles
        /// TcpConnect's event. Each adds only vehicles whose id is not yet mapped, so vehicles
        /// missing from a new list are never removed here.
        /// </summary>
        private void HandleVehicleListChange(VehicleSelectionState sender, List<Vehicle> vehicles)
        {
            List<CustomPayloadVehicleModel> newVehicles = new List<CustomPayloadVehicleModel>();
            foreach (Vehicle vehicle in vehicles)
            {
                CustomPayloadVehicleModel existingVehicle = Vehicle(vehicle.Id);
                if (existingVehicle == null)
                {
                    CustomPayloadVehicleModel newVehicle = new CustomPayloadVehicleModel(vehicle, true);
                    newVehicles.Add(newVehicle);
                }
            }
            SetVehicleValues(newVehicles);
        }

        private void HandleVehicleListChange(List<Vehicle> vehicles)
        {
            List<CustomPayloadVehicleModel> newVehicles = new List<CustomPayloadVehicleModel>();
            foreach (Vehicle vehicle in vehicles)
            {
                CustomPayloadVehicleModel existingVehicle = Vehicle(vehicle.Id);
                if (existingVehicle == null)
                {
                    CustomPayloadVehicleModel newVehicle = new CustomPayloadVehicleModel(vehicle, true);
                    newVehicles.Add(newVehicle);
                }
            }
            SetVehicleValues(newVehicles);
        }


        public CustomPayloadVehicleModel CurrentVehicle
        {
            get
            {
                // Returns null when no link id is set or when the id has no vehicle model.
                if (!Link.CurrentID.HasValue)
                    return null;
                else
                    return Vehicle(Link.CurrentID.Value);
            }
        }

        /// <summary>
        /// Returns null for an unmapped id. It also returns null when the map points past the end
        /// of Vehicles: for example, with two vehicles and a map entry of 7 to index 2, the
        /// out-of-range exception is caught.
        /// </summary>
        public CustomPayloadVehicleModel Vehicle(long id)
        {
            try
            {
                if (vehicleIdMap.TryGetValue(id, out int index))
                    return Vehicles[index];
            }
            catch (Exception)
            {
            }
            return null;
        }

        private void SetVehicleValues(List<CustomPayloadVehicleModel> newValues)
        {
            // An empty list changes nothing: no map rebuild and no name update.
            if (newValues.Count > 0)
            {
                Vehicles.AddRange(newValues);

                // Indices follow the list order. For example, Vehicles [A(id 5), B(id 9)] gives
                // the map {5: 0, 9: 1}.
                vehicleIdMap = Vehicles
                    .Select((vehicle, index) => new { vehicle, index })
                    .ToDictionary(p => p.vehicle.Id, p => p.index);


                // Adding names changes the link collection that the UI is bound to, so the update
                // is queued on the main scheduler.
                RxApp.MainThreadScheduler.Schedule(() =>
                {
                    UpdateVehicleNames(newValues.Select(v => v.Name).ToArray());
                });
            }
        }

        /// <summary>
        /// The new names are sorted in before the "No Link" placeholder is removed. For example,
        /// ["No Link"] plus "Alpha" sorts to ["Alpha", "No Link"]; the count is 2, so the
        /// placeholder goes and "Alpha" is selected if there is no current vehicle.
        /// </summary>
        public void UpdateVehicleNames(string[] names)
        {
            foreach (string name in names)
            {
                LinkViewModel.GetInstance().Links.Add(name);
            }
            sort();
            if (LinkViewModel.GetInstance().Links.Count > 1)
            {
                LinkViewModel.GetInstance().Links.Remove("No Link");
            }
            Link.SelectedLink = CurrentVehicle != null ? CurrentVehicle.Name : Link.Links[0];
        }



        public void OnUcsConnect()
        {
            // Each telemetry entry of an event is checked on its own. Non-payload entries and
            // entries for vehicle ids with no model are dropped, and the payload subsystem is
            // created on first use.
            connection.SubscribeTelemetry(notification =>
            {
                QUAMENEX.Sdk.Protocol.Encoding.TelemetryEvent telemetryEvent = notification.Event.TelemetryEvent;
                int vehicleId = telemetryEvent.Vehicle.Id;

                foreach (Telemetry telemetry in telemetryEvent.Telemetry)
                {
                    CustomPayloadVehicleModel vehicle = Vehicle(vehicleId);
                    if (vehicle != null && telemetry.TelemetryField.Subsystem == Subsystem.PAYLOAD)
                    {
                        vehicle.GetOrCreateSubsystem(telemetry.TelemetryField.SubsystemId)
                               .DispatchTelemetry(telemetry);
                    }
                }

            });
        }

        /// <summary>
        /// Does the connection work only with an active license: it closes any open connection,
        /// resets the status indicators, then awaits the new connection. Without a license it only
        /// logs an error. In both cases it continues to tcpConn.
        /// </summary>
        public async void connect()
        {
            IsReconnectButtonEnabled = false;
            if (LicenseController.IsLicenseAсtivated)
            {
                connection.CloseConnection();
                ConnectionStatusViewModel.GetInstance().ResetTimer();
                ConnectionStatusViewModel.GetInstance().Quamenex = ConnectionStatusViewModel.QuamenexStatus.CONNECTING;
                ConnectionStatusViewModel.GetInstance().Drone = ConnectionStatusViewModel.DroneStatus.NO_DRONE;
                ConnectionStatusViewModel.GetInstance().SkyHub = ConnectionStatusViewModel.SkyHubStatus.NOT_CONNECTED;
                // The port is stored as text and parsed here; a value that is not a number makes
                // int.Parse throw.
                await connection.ConnectQuamenex(SettingsManager.GetSettings().Quamenex.Host, int.Parse(SettingsManager.GetSettings().Quamenex.Port),
                    SettingsManager.GetSettings().Quamenex.User, SettingsManager.GetSettings().Quamenex.Password);

                if (connection.isConnectionSuccessful)
                {
                    ConnectionStatusViewModel.GetInstance().Quamenex = ConnectionStatusViewModel.QuamenexStatus.CONNECTED;
                    // Handlers go onto a new selection state for each successful connect before
                    // Start is called. The telemetry subscription follows, so vehicles can already
                    // be mapped when telemetry arrives.
                    selectionState = new VehicleSelectionState(connection);
                    selectionState.VehicleListChanged += HandleVehicleListChange;
                    selectionState.VehicleSelectionChanged += HandleVehicleSelectionChange;
                    connectedState = new VehicleConnectedMonitor();

                    selectionState.Start();
                    OnUcsConnect();
                }
                else
                {
                    ConnectionStatusViewModel.GetInstance().Quamenex = ConnectionStatusViewModel.QuamenexStatus.NOT_CONNECTED;
                }
            }
            else
            {
                LogViewModel.GetLogger().WriteLog(UIHelper.General,
                    "Connection can not be created. License is not activated", LogMessageModel.MessageType.ERROR);
            }
            // Starts the TcpConnect connection whatever the license or QuameNex outcome was.
            tcpConn();
            if(IsAutoStart && ConnectionStatusViewModel.GetInstance().Quamenex == ConnectionStatusViewModel.QuamenexStatus.CONNECTED)
            {
                // Auto-start waits 2 s on a pool thread and then checks again. If the user has
                // left the start window or turned auto-start off during the wait, nothing starts.
                Task.Run(() =>
                {
                    Thread.Sleep(2000);
                    if (MainWindowViewModel.GetWindow().Content is StartWindowViewModel && IsAutoStart)
                    {
                        MainWindowViewModel.GetWindow().Start();
                    }
                });
            }
        }

        /// <summary>
        /// Marks QuameNex disconnected at once, then queues the list changes on the main scheduler.
        /// Only vehicles known to the current selection state are removed, so those added only
        /// through TcpConnect stay. Exceptions during removal are swallowed so that the map is
        /// still rebuilt.
        /// </summary>
        private void OnQuamenexDisconnect(object sender, EventArgs e)
        {
            ConnectionStatusViewModel.GetInstance().Quamenex = ConnectionStatusViewModel.QuamenexStatus.NOT_CONNECTED;
            RxApp.MainThreadScheduler.Schedule(() =>
            {
                try
                {
                    foreach (Vehicle v in this.selectionState.Vehicles)
                    {
                        LinkViewModel.GetInstance().Links.Remove(v.Name);
                        Vehicles.RemoveAll(veh => veh.Id == v.Id);
                    }
                }
                catch (Exception)
                { }

                vehicleIdMap = Vehicles
                    .Select((vehicle, index) => new { vehicle, index })
                    .ToDictionary(p => p.vehicle.Id, p => p.index);

                // With no links left, the placeholder is restored and an open payload window goes
                // back; otherwise the current vehicle or the first link is selected.
                if (Link.IsLinksEmpty())
                {
                    Link.SetNoLink();
                    if (MainWindowViewModel.GetWindow().Content is MainPayloadWindowViewModel)
                        MainWindowViewModel.GetWindow().Back();
                }
                else
                {
                    Link.SelectedLink = CurrentVehicle != null ? CurrentVehicle.Name : Link.Links[0];
                }
            });

        }

        private void SimulationMode()
        {
            // Turning the mode on saves the real links and states in ConnectionStatusViewModel
            // before clearing them. Turning it off rebuilds the links from the saved vehicles,
            // selects the first one and clears the widget data.
            if (isSimulationMode)
            {
                ConnectionStatusViewModel.GetInstance().SaveTrueStates(LinkViewModel.GetInstance().Links);
                LinkViewModel.GetInstance().Links.Clear();
                ConnectionStatusViewModel.GetInstance().SetSimValues();
                LinkViewModel.GetInstance().Links.Add(simulator);
                MainPayloadWindowViewModel.GetWindow().SetupSimulation();
                Link.SelectedLink = simulator;
                IsReconnectButtonEnabled = false;
            }
            else
            {
                ConnectionStatusViewModel.GetInstance().RestoreTrueValues();
                LinkViewModel.GetInstance().Links.Clear();
                foreach (var vehicle in ConnectionStatusViewModel.GetInstance().vehicles)
                {
                    LinkViewModel.GetInstance().Links.Add(vehicle);
                }
                Link.SelectedLink = LinkViewModel.GetInstance().Links[0];
                MainPayloadWindowViewModel.GetWindow().ClearWidgetsData();
                IsReconnectButtonEnabled = true;
            }
        }

        private void sort()
        {
            // Orders link names ascending by the name itself.
            LinkViewModel.GetInstance().Links.Sort(x => x, System.ComponentModel.ListSortDirection.Ascending);
        }

        public void HandleVehicleSelectionChange(VehicleSelectionState sender, Vehicle selectedVehicle)
        {
            // Vehicle selection changes are ignored in simulation mode so the simulator link stays
            // selected; null selections are ignored too.
            if (!isSimulationMode && selectedVehicle != null)
            {
                RxApp.MainThreadScheduler.Schedule(() =>
                {
                    Link.SelectedLink = selectedVehicle.Name;
                });
            }
        }

        /// <summary>
        /// Uses double-checked locking: the outer check skips the lock once the instance exists.
        /// The first call runs the constructor, which starts connecting.
        /// </summary>
        public static StartWindowViewModel GetWindow()
        {
            if (instance == null)
            {
                lock (locker)
                {
                    if (instance == null)
                    {
                        instance = new StartWindowViewModel();
                    }
                }
            }
            return instance;
        }

    }
}

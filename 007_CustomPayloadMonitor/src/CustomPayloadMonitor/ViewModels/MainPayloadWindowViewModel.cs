/*
 * Drives the main payload window as one shared instance, holding a view model per sensor widget
 * and splitting them between widgets shown in the window (AddedWidgets) and widgets still offered
 * for adding (UnaddedWidgets), with WidgetList and AddedWidgetList holding their names. The
 * constructor restores saved widget settings and layout but starts no updates; StartTimer does
 * that. Each one-second tick marshals work onto the UI thread: it pushes the current vehicle's
 * payload data to every display and, in simulation mode over the simulator link, asks each display
 * to produce simulated data.
 */
using CustomPayloadMonitor.Models.WidgetModels;
using CustomPayloadMonitor.Payloads;
using CustomPayloadMonitor.Payloads.Implementations;
using CustomPayloadMonitor.Payloads.Vehicle;
using CustomPayloadMonitor.Services;
using CustomPayloadMonitor.Settings;
using CustomPayloadMonitor.Simulators;
using CustomPayloadMonitor.ViewModels.Interfaces;
using CustomPayloadMonitor.ViewModels.Settings.Widgets;
using CustomPayloadMonitor.ViewModels.Widgets;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Timers;

namespace CustomPayloadMonitor.ViewModels
{
    public class MainPayloadWindowViewModel : ViewModelBase
    {
        private static object locker = new object();
        private static MainPayloadWindowViewModel instance;

        public const string SIMULATOR = "Simulator";

        /// <summary>
        /// Add, remove and restore move a widget between AddedWidgets and UnaddedWidgets and its
        /// name between WidgetList and AddedWidgetList in the same step, so each widget sits in one
        /// collection at a time.
        /// </summary>
        public ObservableCollection<IWidget<WidgetSettings>> AddedWidgets { get; set; } = new ObservableCollection<IWidget<WidgetSettings>>();
        public ObservableCollection<IWidget<WidgetSettings>> UnaddedWidgets { get; }
        /// <summary>
        /// Every data consumer updated on a tick, including PayloadControl and ConnectionStatus,
        /// which are not widgets and so are absent from the widget collections.
        /// </summary>
        private List<IDataDisplayable> payloadsData;
        /// <summary>
        /// Placeholder entry of WidgetList; while it is selected the plus button is disabled and
        /// AddWidget finds nothing to add.
        /// </summary>
        public string notSelected = "- Not selected -";

        public ScalarSensorViewModel GasDetector { get; } = new ScalarSensorViewModel(ScalarSensor.GasDetector, "Gas Detector", "GAS", "PPM", new ScalarSensorSimulator(0, 3000, 1000));
        public TerrainFollowingViewModel TerrainFollowing { get; } = new TerrainFollowingViewModel("Terrain Following");
        public ObstacleAvoidanceViewModel ObstacleAvoidance { get; } = new ObstacleAvoidanceViewModel("Obstacle Avoidance");
        public GrasshopperViewModel Grasshopper { get; } = new GrasshopperViewModel("Grasshopper");
        public GprViewModel Gpr { get; } = new GprViewModel("GPR");
        public ScalarSensorViewModel Altimeter { get; } = new ScalarSensorViewModel(ScalarSensor.Altimeter, "Altimeter", "ALT", "m", new TriangleSimulator());
        public ScalarSensorViewModel EchoSounder { get; } = new ScalarSensorViewModel(ScalarSensor.EchoSounder, "Echo Sounder", "ECHO", "m", new TriangleSimulator());
        public ScalarSensorViewModel MetalDetector { get; } = new ScalarSensorViewModel(ScalarSensor.MetalDetector, "Metal Detector", "MD", "mV", new ScalarSensorSimulator(0, 2000, 1000));
        public ScalarSensorViewModel ConductivityMeter { get; } = new ScalarSensorViewModel(ScalarSensor.ConductivityMeter, "Conductivity Meter", "CM", "mS/m", new ScalarSensorSimulator(0, 500, 500));
        public ScalarSensorViewModel Anemometer { get; } = new ScalarSensorViewModel(ScalarSensor.Anemometer, "Anemometer", "AIR", "m/s", new ScalarSensorSimulator(0, 10, 20));
        public ScalarSensorViewModel CustomSensor { get; } = new ScalarSensorViewModel(ScalarSensor.CustomSensor, "Payload Example", "PEX", "Units", new TriangleSimulator());
        public LinkViewModel Link { get; } = LinkViewModel.GetInstance();
        public ConnectionStatusViewModel ConnectionStatus { get; } = ConnectionStatusViewModel.GetInstance();

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why the handler
        /// schedules its UI work on RxApp.MainThreadScheduler; reading the constant declared below
        /// is fine because constants do not depend on initializer order.
        /// </summary>
        private Timer vehicleTelemetryTimeoutTimer = new Timer(VEHICLE_TELEMETRY_TIMEOUT_MS) { AutoReset = true };

        public PayloadControlViewModel PayloadControl { get; } = PayloadControlViewModel.GetInstance();

        /// <summary>
        /// The custom sensor's name is not in this list; SetupCustomSensor appends it from the
        /// saved settings.
        /// </summary>
        public SortableObservableCollection<string> WidgetList { get; set; } = new SortableObservableCollection<string>
        {
            "Altimeter", "Anemometer", "GPR", "Gas Detector", "Grasshopper", "Terrain Following", "Echo Sounder", "Metal Detector", "Conductivity Meter", "Obstacle Avoidance", "- Not selected -"
        };

        public ObservableCollection<string> AddedWidgetList { get; private set; } = new ObservableCollection<string>();

        private const double VEHICLE_TELEMETRY_TIMEOUT_MS = 1000.0;

        private int _widgetListIndex;
        public int WidgetListIndex
        {
            get => _widgetListIndex;
            set
            {
                this.RaiseAndSetIfChanged(ref _widgetListIndex, value);
                // An index outside the list, such as -1 when a bound selector clears its
                // selection, throws here and is treated as nothing selected.
                try
                {
                    IsPlusButtonEnabled = !(WidgetList[WidgetListIndex] == notSelected);
                }
                catch (ArgumentOutOfRangeException)
                {
                    IsPlusButtonEnabled = false;
                }
            }
        }

        private bool _isPlusButtonEnabled = true;
        public bool IsPlusButtonEnabled
        {
            get => _isPlusButtonEnabled;
            set => this.RaiseAndSetIfChanged(ref _isPlusButtonEnabled, value);
        }

        private MainPayloadWindowViewModel()
        {
            UnaddedWidgets = new ObservableCollection<IWidget<WidgetSettings>>
            {
                Altimeter,
                Gpr,
                GasDetector,
                TerrainFollowing,
                EchoSounder,
                CustomSensor,
                Grasshopper,
                MetalDetector,
                ConductivityMeter,
                Anemometer,
                ObstacleAvoidance
            };
            payloadsData = new List<IDataDisplayable>
            {
                Altimeter,
                Gpr,
                GasDetector,
                TerrainFollowing,
                EchoSounder,
                CustomSensor,
                PayloadControl,
                ConnectionStatus,
                Grasshopper,
                MetalDetector,
                ConductivityMeter,
                Anemometer,
                ObstacleAvoidance
            };
            // Order matters: restoring adds the custom sensor name and removes added names before
            // sorting, and SetNotSelected runs last so the index points at the placeholder's
            // sorted position.
            RestoreWidgets();
            InitButtons();
            SortWidgetList();
            SetNotSelected();

            // Each tick schedules SetVehicleInformation once per vehicle whose Id equals the
            // link's current ID; that method reads CurrentVehicle, not the matched vehicle, so the
            // match only decides whether the update runs. Any exception inside it is swallowed and
            // that tick's update is dropped.
            vehicleTelemetryTimeoutTimer.Elapsed += delegate
            {
                foreach (var vehicle in StartWindowViewModel.GetWindow().Vehicles)
                {
                    if (vehicle.Id == LinkViewModel.GetInstance().CurrentID)
                    {
                        Scheduler.Schedule(RxApp.MainThreadScheduler, () =>
                        {
                            try
                            {
                                SetVehicleInformation();
                            }
                            catch (Exception) { }
                        });
                    }
                }

                try
                {
                    // With simulation mode on and the Simulator link selected, every entry in
                    // payloadsData simulates one round of data per tick; a NullReferenceException
                    // while checking these conditions just skips simulation for that tick.
                    if (StartWindowViewModel.GetWindow().isSimulationMode && StartWindowViewModel.GetWindow().Link.SelectedLink == SIMULATOR)
                    {
                        Scheduler.Schedule(RxApp.MainThreadScheduler, () =>
                        {
                            foreach (var item in payloadsData)
                            {
                                item.Simulate();
                            }
                        });
                    }
                }
                catch (NullReferenceException) { }
            };
        }

        /// <summary>
        /// Until this is called no telemetry or simulation updates happen, since the constructor
        /// only attaches the handler.
        /// </summary>
        public void StartTimer() => vehicleTelemetryTimeoutTimer.Start();

        /// <summary>
        /// Both collections are covered so widgets not currently shown are also prepared if they
        /// are added later.
        /// </summary>
        public void SetupSimulation()
        {
            foreach (var widget in AddedWidgets)
            {
                widget.SetupSimulation();
            }

            foreach (var widget in UnaddedWidgets)
            {
                widget.SetupSimulation();
            }
        }

        public void ClearWidgetsData()
        {
            // Data acquisition is switched off first, then every widget, shown or not, is cleared.
            PayloadControl.IsDaqEnabled = false;
            foreach (var widget in AddedWidgets)
            {
                widget.ClearData();
            }
            foreach (var widget in UnaddedWidgets)
            {
                widget.ClearData();
            }
        }

        private void SetVehicleInformation()
        {
            var vehicle = StartWindowViewModel.GetWindow().CurrentVehicle;

            if (vehicle != null)
            {
                DisplayPayloads(vehicle.Payloads);
                // Settings are asked for at most once per vehicle object: IsSettingsRequested
                // stops later one-second ticks from asking again, and nothing is asked until
                // SkyHub reports CONNECTED.
                if (ConnectionStatus.SkyHub == ConnectionStatusViewModel.SkyHubStatus.CONNECTED && !vehicle.IsSettingsRequested)
                {
                    vehicle.GetSettings();
                    vehicle.IsSettingsRequested = true;
                }
            }
        }

        private void DisplayPayloads(Dictionary<int, PayloadSubsystem> payloads)
        {
            var gprFlag = false;
            var gpaFlag = false;
            // Example: a payload holding a GprDataHolder sends it to every display; with no GPR
            // payload, null is sent instead, so displays are updated on every tick either way.
            foreach (var payload in payloads)
            {
                var data = payload.Value.DataHolder;
                if (data is GprDataHolder) // If device is GPR
                {
                    gprFlag = true;
                    DisplayGprPayload((GprDataHolder)data); // Displaying GPR data
                }
                else if (data is GpaDataHolder)
                {
                    gpaFlag = true;
                    DisplayGpaPayload((GpaDataHolder)data);
                }
            }
            if(!gprFlag)
            {
                DisplayGprPayload(null);
            }
            if (!gpaFlag)
            {
                DisplayGpaPayload(null);
            }
        }

        private void DisplayGprPayload(GprDataHolder GprData)
        {
            foreach (var item in payloadsData)
            {
                    item.UpdateData(GprData); // Passing GPR data to all payloads
            }            
        }
        private void DisplayGpaPayload(GpaDataHolder gpa)
        {
        }

        /// <summary>
        /// Saved settings are matched to widgets by Name and entries with no matching widget are
        /// ignored; only UnaddedWidgets is searched, which holds every widget at this point because
        /// nothing has been added yet.
        /// </summary>
        private void RestoreWidgets()
        {
            foreach (var widgetSettings in SettingsManager.GetSettings().WidgetSettings)
            {
                var widget = UnaddedWidgets.FirstOrDefault(x => x.Name == widgetSettings.Name);
                if (widget != null)
                {
                    widget.ApplySettings(widgetSettings);
                }
            }

            // Runs before the added-list loop so the custom sensor's settings are applied and its
            // configured name is in WidgetList before that loop may move it.
            SetupCustomSensor();

            foreach (var widgetName in SettingsManager.GetSettings().AddedWidgetList)
            {
                var widget = UnaddedWidgets.FirstOrDefault(x => x.Name == widgetName);

                if (widget != null)
                {
                    AddedWidgetList.Add(widgetName);
                    WidgetList.Remove(widgetName);
                    UnaddedWidgets.Remove(widget);
                    AddedWidgets.Add(widget);
                }
            }

            // Handlers go on every widget in both collections, so each one has move and remove
            // callbacks whichever collection it later ends up in.
            foreach (var widget in AddedWidgets.Union(UnaddedWidgets))
            {
                widget.AddWidgetMovingHandler(MoveWidget);
                widget.AddWidgetRemoveHandler(RemoveWidget);
            }
        }
        private void MoveWidget(string widgetName, string direction)
        {
            // First throws if the name is not an added widget. Example: with [A, B, C], moving B
            // UP swaps indices 1 and 0, giving [B, A, C]; UP at index 0, DOWN at the last index,
            // or any other direction string does nothing.
            var currentWidget = AddedWidgets.First(x => x.Name == widgetName);
            var currentWidgetIndex = AddedWidgets.IndexOf(currentWidget);

            if (direction == "UP")
            {
                if (currentWidgetIndex == 0)
                    return;

                SwapWidgets(currentWidgetIndex, currentWidgetIndex - 1);
            }
            else if (direction == "DOWN")
            {
                if (currentWidgetIndex == AddedWidgets.Count - 1)
                    return;

                SwapWidgets(currentWidgetIndex, currentWidgetIndex + 1);
            }
        }
        /// <summary>
        /// Returns the widget to the add list, re-sorts it and reselects the placeholder; a name
        /// that is not added is ignored.
        /// </summary>
        private void RemoveWidget(string widgetName)
        {
            var currentWidget = AddedWidgets.FirstOrDefault(x => x.Name == widgetName);
            if (currentWidget != null)
            {
                WidgetList.Add(widgetName);
                AddedWidgetList.Remove(widgetName);
                UnaddedWidgets.Add(currentWidget);
                AddedWidgets.Remove(currentWidget);

                SortWidgetList();
                SetNotSelected();
            }
        }
        /// <summary>
        /// Adds the entry selected in WidgetList; selecting the placeholder matches no widget and
        /// changes nothing, and no re-sort is needed since removing one entry keeps the rest in
        /// order.
        /// </summary>
        private void AddWidget()
        {
            string widgetName = WidgetList[WidgetListIndex];
            var UnaddedWidget = UnaddedWidgets.FirstOrDefault(x => x.Name == widgetName);

            if (UnaddedWidget != null)
            {
                WidgetList.Remove(widgetName);
                AddedWidgetList.Add(widgetName);
                UnaddedWidgets.Remove(UnaddedWidget);
                AddedWidgets.Add(UnaddedWidget);
                SetNotSelected();
            }
        }
        private void SwapWidgets(int firstIndex, int secondIndex)
        {
            // Assigning through the indexer raises a Replace notification for each slot, so a
            // bound view shows both widgets in their new places.
            var tmp = AddedWidgets[firstIndex];
            AddedWidgets[firstIndex] = AddedWidgets[secondIndex];
            AddedWidgets[secondIndex] = tmp;
        }
        private void SetNotSelected()
        {
            // Every match is assigned, so with duplicate placeholders the last one ends up
            // selected; setting WidgetListIndex already updates the plus button, and it is forced
            // off again here.
            for (int i = 0; i < WidgetList.Count; i++)
            {
                if (WidgetList[i] == notSelected)
                {
                    WidgetListIndex = i;
                    IsPlusButtonEnabled = false;
                }
            }
        }
        public void SortWidgetList()
        {
            WidgetList.Sort(x => x, ListSortDirection.Ascending);
        }

        private void SetupCustomSensor()
        {
            CustomSensor.ApplySettings(SettingsManager.GetSettings().CustomSensor);
            CustomSensor.SetupWidget();
            WidgetList.Add(CustomSensor.Settings.Name);
        }

        private void InitButtons()
        {
            this.WhenAnyValue(x => x.IsPlusButtonEnabled);
        }
        /// <summary>
        /// Same double-checked lock as the other shared instances: the lock is taken only while the
        /// instance is still null.
        /// </summary>
        public static MainPayloadWindowViewModel GetWindow()
        {
            if (instance == null)
                lock (locker)
                {
                    if (instance == null)
                        instance = new MainPayloadWindowViewModel();
                }

            return instance;
        }
    }
}

/*
 * Drives a widget that reads, configures, and starts or stops obstacle avoidance through
 * RadarCommandSender. Telemetry arrives in UpdateData, which copies the activated, armed and
 * safe-action values. SetWidgetState then turns these into WidgetState, so that property reflects
 * algorithm state rather than link state. The Read, Configure and Activate commands depend only on
 * IsCommandSending and, for Configure, on the safe-distance parse flag. The status timer clears
 * the widget when updates stop.
 */
using System;
using System.Globalization;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Models.WidgetModels;
using CustomPayloadMonitor.Payloads.Implementations;
using CustomPayloadMonitor.Payloads.Vehicle;
using CustomPayloadMonitor.Services;
using CustomPayloadMonitor.ViewModels.Settings.Widgets;
using CustomPayloadMonitor.Views;

namespace CustomPayloadMonitor.ViewModels.Widgets
{
    public class ObstacleAvoidanceViewModel : WidgetModel<AlgorithmSettingsViewModel>
    {
        /// <summary>
        /// DEFAULT_SD fills the safe distance in simulator mode. DEFAULT_SAFE_ACTION is the initial
        /// safe action and the fallback in the empty status built by the read handler.
        /// </summary>
        public const double DEFAULT_SD = 3D;
        public const string DEFAULT_SAFE_ACTION = "Unknown";

        /// <summary>
        /// isArmed is used only by SetWidgetState to tell NO_DATA from DATA_RECIEVED.
        /// </summary>
        private bool isArmed;
        private bool isReadOnStart;
        
        private ReactiveCommand Read { get; set; }
        private ReactiveCommand Configure { get; set; }
        private ReactiveCommand Activate { get; set; }

        public string SafeDistance
        {
            get => _safeDistance;
            set
            {
                this.RaiseAndSetIfChanged(ref _safeDistance, value);
                // The parse flag is a notifying property here, so it feeds the Configure command's
                // can-execute observable directly.
                IsSafeDistanceParsed = Validator.IsDoubleValueCorrect(value);
            }
        }
        
        public string SafeAction
        {
            get => _safeAction;
            set => this.RaiseAndSetIfChanged(ref _safeAction, value);
        }

        private bool _isActivated;
        public bool IsActivated
        {
            get => _isActivated;
            set => this.RaiseAndSetIfChanged(ref _isActivated, value);
        }

        private bool _isWidgetEnabled;
        public bool IsWidgetEnabled
        {
            get => _isWidgetEnabled;
            set => this.RaiseAndSetIfChanged(ref _isWidgetEnabled, value);
        }
        
        private bool _isSafeDistanceParsed;
        public bool IsSafeDistanceParsed
        {
            get => _isSafeDistanceParsed;
            set => this.RaiseAndSetIfChanged(ref _isSafeDistanceParsed, value);
        }
        
        private bool _isCommandSending;
        public bool IsCommandSending
        {
            get => _isCommandSending;
            set => this.RaiseAndSetIfChanged(ref _isCommandSending, value);
        }


        /// <summary>
        /// Each delegate starts as a no-op, and the constructor appends the working handler with
        /// +=.
        /// </summary>
        private Action OnReadObstacleAvoidance = () => { };
        private Action OnStartObstacleAvoidance = () => { };
        private Action<double> OnConfigureObstacleAvoidance = (a) => { };

        private string _safeDistance = "";
        private string _safeAction = DEFAULT_SAFE_ACTION;


        public ObstacleAvoidanceViewModel(String name) : base(name)
        {
            // The safe distance arrives already rounded by ConfigureObstacleAvoidance; the flag is
            // cleared after the send, or immediately when no link ID exists.
            OnConfigureObstacleAvoidance += async (safeDistance) =>
            {
                var id = LinkViewModel.GetInstance().CurrentID;
                IsCommandSending = true;
                if (id != null)
                {
                    await Task.Run(() => RadarCommandSender.GetInstance().SendCommand
                            (UIHelper.ObstacleAvoidance, PayloadViewModel.PAYLOAD_TOPIC, Commands.Commands.SubsystemType, (int)id, PayloadViewModel.PAYLOAD_CODE,
                                new ConfigureObstacleAvoidanceCommand(safeDistance)));
                }
                IsCommandSending = false;
            };
            
            // The IsActivated value from the last UpdateData picks the command: inactive sends
            // StartObstacleAvoidance, and active sends StopObstacleAvoidance, so Activate toggles.
            OnStartObstacleAvoidance += async () =>
            {
                var id = LinkViewModel.GetInstance().CurrentID;
                IsCommandSending = true;
                if (id != null)
                {
                    if (!IsActivated)
                    {
                        await Task.Run(() => RadarCommandSender.GetInstance().SendCommand
                        (UIHelper.ObstacleAvoidance,PayloadViewModel.PAYLOAD_TOPIC, Commands.Commands.SubsystemType, (int)id, PayloadViewModel.PAYLOAD_CODE,
                            new SimpleCommand(Commands.Commands.StartObstacleAvoidance)));
                    }
                    else
                    {
                        await Task.Run(() => RadarCommandSender.GetInstance().SendCommand
                        (UIHelper.ObstacleAvoidance, PayloadViewModel.PAYLOAD_TOPIC, Commands.Commands.SubsystemType, (int)id, PayloadViewModel.PAYLOAD_CODE,
                            new SimpleCommand(Commands.Commands.StopObstacleAvoidance)));
                    }
                }
                IsCommandSending = false;
                
            };
            
            // IsCommandSending is cleared right after the display is scheduled, not after the
            // scheduled display runs.
            OnReadObstacleAvoidance += () =>
            {
                var id = LinkViewModel.GetInstance().CurrentID;
                IsCommandSending = true;
                if (id != null)
                {
                    RxApp.MainThreadScheduler.Schedule(() =>
                    {
                        // When the payload or its obstacle-avoidance status is missing, a status
                        // with zero safe distance is built so that DisplayAltSafeStatus still gets
                        // a non-null value.
                        DisplayAltSafeStatus(StartWindowViewModel.GetWindow().CurrentVehicle.GprPayload?.ObstacleAvoidance ??
                                             new ObstacleAvoidanceStatus(0.0f, false, false, DEFAULT_SAFE_ACTION));
                    });
                }
                else
                {
                    if (StartWindowViewModel.GetWindow().isSimulationMode && StartWindowViewModel.GetWindow().Link.SelectedLink == "Simulator")
                    {
                        RxApp.MainThreadScheduler.Schedule(() =>
                        {
                            SafeDistance = Utils.DoubleToString(DEFAULT_SD);
                            SafeAction = DEFAULT_SAFE_ACTION;
                        });
                    }
                }
                IsCommandSending = false;
            };
            
            InitButtons();
            
            // A timeout marks the widget NOT_CONNECTED and clears it on the main scheduler,
            // because both change bound properties.
            statusTimer.Elapsed += (e, s) => RxApp.MainThreadScheduler.Schedule(() =>
            {
                WidgetState = ConnectionStatusViewModel.Status.NOT_CONNECTED;
                ClearData();
                
            });
            statusTimer.Start();
        }

        
        private void InitButtons()
        {
            // Read and Activate share this observable, so both are enabled whenever no command is
            // in flight.
            var readObservable = this.WhenAnyValue(x => x.IsCommandSending, (isCommandSending) => { return !isCommandSending;});
            Read = ReactiveCommand.Create(ReadObstacleAvoidance, readObservable);
            
            var write = this.WhenAnyValue(x => x.IsSafeDistanceParsed,x=>x.IsCommandSending,
                (isConfigure, isCommandSending) => isConfigure && !isCommandSending);
            Configure = ReactiveCommand.Create(ConfigureObstacleAvoidance, write);
            
            Activate = ReactiveCommand.Create(StartObstacleAvoidance, readObservable);
        }

        private void ReadObstacleAvoidance()
        {
            OnReadObstacleAvoidance();
        }

        private void ConfigureObstacleAvoidance()
        {
            // The parsed distance is rounded to two decimals before sending; for example, "3.456"
            // is sent as 3.46.
            int Digits = 2;
            OnConfigureObstacleAvoidance(Math.Round(double.Parse(SafeDistance, CultureInfo.InvariantCulture), Digits));
        }

        private void StartObstacleAvoidance()
        {
            OnStartObstacleAvoidance();
        }

        public override void ClearData()
        {
            SafeDistance = "";
            // SafeAction becomes an empty string here, not DEFAULT_SAFE_ACTION, until the next
            // telemetry update sets it.
            SafeAction = "";
            IsWidgetEnabled = false;
            isReadOnStart = false;
            IsCommandSending = false;
        }
        
        /// <summary>
        /// Only the safe distance is shown from the status; SafeAction is set by UpdateData
        /// instead.
        /// </summary>
        private void DisplayAltSafeStatus (ObstacleAvoidanceStatus status)
        {
            SafeDistance = Utils.DoubleToString(status.SafeDistance);
        }

        public override void SetupSimulation() { }

        public override void UpdateData(GprDataHolder gprData)
        {
            // IsValid marks fresh data, and ResetIsValid consumes it, so each packet is applied
            // once.
            if (gprData != null && gprData.ObstacleAvoidance != null && gprData.ObstacleAvoidance.IsValid)
            {
                IsActivated = gprData.ObstacleAvoidance.Value.IsActivated;
                isArmed = gprData.ObstacleAvoidance.Value.IsArmed;
                SafeAction = gprData.ObstacleAvoidance.Value.SafeActionName;
                SetWidgetState();
                // The current values are read only on the first valid update after a clear, so
                // edits typed later are not overwritten.
                if (!isReadOnStart)
                {
                    ReadObstacleAvoidance();
                    isReadOnStart = true;
                }
                ResetTimer();
                gprData.ObstacleAvoidance.ResetIsValid();
            }
        }
        
        /// <summary>
        /// Not activated maps to NOT_CONNECTED, activated but unarmed to NO_DATA, and activated and
        /// armed to DATA_RECIEVED. The widget is enabled after any valid update.
        /// </summary>
        private void SetWidgetState()
        {
            if (!IsActivated)
            {
                WidgetState = ConnectionStatusViewModel.Status.NOT_CONNECTED;
            }
            else if (IsActivated && !isArmed)
            {
                WidgetState = ConnectionStatusViewModel.Status.NO_DATA;
            }
            else if (IsActivated && isArmed)
            {
                WidgetState = ConnectionStatusViewModel.Status.DATA_RECIEVED;
            }

            IsWidgetEnabled = true;
        }

        /// <summary>
        /// Simulation forces the DATA_RECIEVED state and restarts the timer, so the widget stays
        /// live only while Simulate keeps being called.
        /// </summary>
        public override void Simulate()
        {
            WidgetState = ConnectionStatusViewModel.Status.DATA_RECIEVED;
            IsWidgetEnabled = true;
            ResetTimer();
        }
    }
}

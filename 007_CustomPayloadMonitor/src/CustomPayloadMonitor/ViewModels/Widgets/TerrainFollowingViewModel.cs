/*
 * Widget view model for a terrain-following algorithm that lets the user read, configure and
 * start, pause or resume it through three ReactiveCommands. Status updates arrive in UpdateData,
 * which copies the algorithm status and mission state, recomputes which buttons are enabled and,
 * on the first valid sample after a clear, reads the current altitudes. Commands are sent on a
 * worker task through RadarCommandSender for the current link id. IsCommandSending is set around
 * each send, so every button is disabled in the meantime. When the status timer elapses, the
 * widget is marked disconnected and cleared.
 */
using System;
using System.IO;
using System.Reactive;
using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Models.WidgetModels;
using CustomPayloadMonitor.Payloads.Vehicle;
using CustomPayloadMonitor.Services;
using CustomPayloadMonitor.Settings;
using CustomPayloadMonitor.ViewModels.Settings.Widgets;
using ReactiveUI;
using QUAMENEX.Sdk.Protocol.Encoding;
using Timer = System.Timers.Timer;
using System.Globalization;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading.Tasks;
using CustomPayloadMonitor.Views;

namespace CustomPayloadMonitor.ViewModels.Widgets
{
    public class TerrainFollowingViewModel : AlgorithmWidget
    {

        /// <summary>
        /// Default target and safe altitudes are shown when reading in simulator mode;
        /// DEFAULT_SPEED is sent with every configure command.
        /// </summary>
        public static double DEFAULT_TA = 3.00;
        public static double DEFAULT_SA = 10.00;
        public static double DEFAULT_SPEED = 1.00;

        /// <summary>
        /// Each edit of an altitude re-validates the text and recomputes IsConfigureEnabled, so
        /// Configure stays disabled until both fields pass the validator.
        /// </summary>
        public string TargetAltitude
        {
            get => _targetAltitude;
            set
            {
                this.RaiseAndSetIfChanged(ref _targetAltitude, value);
                isTargetAltParsed = Validator.IsDoubleValueCorrect(value);
                EnableConfigure();
            }
        }

        public string SafeAltitude
        {
            get => _safeAltitude;
            set
            {
                this.RaiseAndSetIfChanged(ref _safeAltitude, value);
                isSafeAltParsed = Validator.IsDoubleValueCorrect(value);
                EnableConfigure();
            }
        }

        private bool isTargetAltParsed;
        private bool isSafeAltParsed;

        /// <summary>
        /// Starts as an empty delegate so it can be invoked before any handler exists; the
        /// constructor adds the handler that sends the command.
        /// </summary>
        private Action<double, double>
            OnConfigureTerrainFollowing = delegate (double a, double e) { };

        private string _targetAltitude = "";
        private string _safeAltitude = "";

        private bool _isTestEnabled;

        public bool IsTestEnabled
        {
            get => _isTestEnabled;
            set => this.RaiseAndSetIfChanged(ref _isTestEnabled, value);
        }

        public TerrainFollowingViewModel(string name) : base(name)
        {

            // The command's constructor receives the safe altitude first and the target altitude
            // second. With no link id, nothing is sent, but IsCommandSending is still cleared.
            OnConfigureTerrainFollowing += async (double targetAlt, double safeAlt) =>
            {
                long? id = LinkViewModel.GetInstance().CurrentID;

                IsCommandSending = true;
                if (id != null)
                {
                    await Task.Run(() =>
                    {
                        return RadarCommandSender
                            .GetInstance()
                            .SendCommand(UIHelper.TerrainFollowing,
                                "payload_command",
                                Subsystem.SUBSYSTEM_GPR,
                                (int)id,
                                1,
                                new ConfgureTerrainFollowingCommand(safeAlt, targetAlt, DEFAULT_SPEED));
                    });
                }
                IsCommandSending = false;
            };

            // Picks the command from the mission state. Running or Resumed sends a pause, and
            // Paused or Interrupted sends a start. Any other state asks for confirmation first and
            // sends a start only if the user confirms.
            OnActivate += async () =>
            {
                long? id = LinkViewModel.GetInstance().CurrentID;
                IsCommandSending = true;

                if (id != null)
                {
                    if (MissionState == MissionState.Running || MissionState == MissionState.Resumed)
                    {
                        await Task.Run(() =>
                        {
                            return RadarCommandSender
                                .GetInstance()
                                .SendCommand(UIHelper.TerrainFollowing,
                                    "payload_command",
                                    Subsystem.SUBSYSTEM_GPR,
                                    (int)id,
                                    1,
                                    new SimpleCommand(Commands.Commands.PauseTerraimFollowing));
                        });
                    }
                    else if (MissionState == MissionState.Paused || MissionState == MissionState.Interrupted)
                    {
                        await Task.Run(() =>
                        {
                            return RadarCommandSender
                                .GetInstance()
                                .SendCommand(UIHelper.TerrainFollowing,
                                    "payload_command",
                                    Subsystem.SUBSYSTEM_GPR,
                                    (int)id,
                                    1,
                                    new SimpleCommand(Commands.Commands.StartTerrainFollowing));
                        });
                    }
                    else
                    {
                        if (!await DialogView.ShowConfirmationDialog(DialogView.DialogType.ENABLE_TF))
                        {
                            // The flag must be cleared on this early return, or all three buttons
                            // would stay disabled.
                            IsCommandSending = false;
                            return;
                        }

                        await Task.Run(() =>
                        {
                            return RadarCommandSender
                                .GetInstance()
                                .SendCommand(UIHelper.TerrainFollowing,
                                    "payload_command",
                                    Subsystem.SUBSYSTEM_GPR,
                                    (int)id,
                                    1,
                                    new SimpleCommand(Commands.Commands.StartTerrainFollowing));
                        });
                    }
                }

                IsCommandSending = false;
            };

            // With a link, the payload's stored status is displayed on the UI thread; in
            // simulation mode with the "Simulator" link, the defaults 3.00 and 10.00 are shown
            // instead. IsCommandSending is cleared right after scheduling, before the scheduled
            // update runs.
            OnRead += () =>
            {
                long? id = LinkViewModel.GetInstance().CurrentID;

                IsCommandSending = true;

                if (id != null)
                {
                    RxApp.MainThreadScheduler.Schedule(() =>
                    {
                        DisplayTerrainFollowing((TerrainFollowingStatus)StartWindowViewModel.GetWindow().CurrentVehicle.GprPayload?.TerrainFollowing);
                    });
                }
                else if (StartWindowViewModel.GetWindow().isSimulationMode &&
                         StartWindowViewModel.GetWindow().Link.SelectedLink == "Simulator")
                {
                    RxApp.MainThreadScheduler.Schedule(() =>
                    {
                        TargetAltitude = Utils.DoubleToString(DEFAULT_TA);
                        SafeAltitude = Utils.DoubleToString(DEFAULT_SA);
                    });
                }

                IsCommandSending = false;
            };

            InitButtons();

            // The timer elapses off the UI thread, so marking the widget disconnected and clearing
            // its data go through the main scheduler; ClearData also resets isReadOnStart, so the
            // next valid sample reads again.
            statusTimer.Elapsed += delegate
            {
                RxApp.MainThreadScheduler.Schedule(() =>
                {
                    WidgetState = ConnectionStatusViewModel.Status.NOT_CONNECTED;
                    ClearData();
                });
            };

            statusTimer.Start();
        }

        private void StartTf()
        {
            OnActivate();
        }

        private void ReadTf()
        {
            OnRead();
        }

        /// <summary>
        /// Rounds both values to 2 decimals, so "3.456" becomes 3.46. double.Parse throws on text
        /// it can't read, and this runs only while IsConfigureEnabled is true.
        /// </summary>
        private void ConfigureTf()
        {
            int acc = 2;
            OnConfigureTerrainFollowing(
                Math.Round(double.Parse(TargetAltitude, CultureInfo.InvariantCulture), acc),
                Math.Round(double.Parse(SafeAltitude, CultureInfo.InvariantCulture), acc)
            );
        }

        /// <summary>
        /// Writes through the property setters, so the displayed altitudes are validated again and
        /// Configure is re-enabled accordingly.
        /// </summary>
        private void DisplayTerrainFollowing(TerrainFollowingStatus status)
        {
            TargetAltitude = Utils.DoubleToString(status.TargetAltitude);
            SafeAltitude = Utils.DoubleToString(status.SafeAltitude);
        }

        /// <summary>
        /// Each command's canExecute combines its enabling flag with !IsCommandSending, so no
        /// command can start while a send is in progress; Read needs only a connected state.
        /// </summary>
        private void InitButtons()
        {
            var readEnabled = this.WhenAnyValue(
                x => x.WidgetState,
                x => x.IsCommandSending,
                (state, isCommandSending) =>
                    state != ConnectionStatusViewModel.Status.NOT_CONNECTED
                    && !isCommandSending);

            Read = ReactiveCommand.Create(ReadTf, readEnabled);

            var configureEnabled = this.WhenAnyValue(
                x => x.IsConfigureEnabled,
                x => x.IsCommandSending,
                (isConfigure, isCommandSending) =>
                    isConfigure && !isCommandSending);

            Configure = ReactiveCommand.Create(ConfigureTf, configureEnabled);

            var activateEnabled = this.WhenAnyValue(
                x => x.IsActivateEnabled,
                x => x.IsCommandSending,
                (isActivate, isCommandSending) =>
                    isActivate && !isCommandSending);

            Activate = ReactiveCommand.Create(StartTf, activateEnabled);
        }

        /// <summary>
        /// Resets isReadOnStart so the next valid UpdateData reads the altitudes again, and clears
        /// IsCommandSending so the buttons aren't left disabled.
        /// </summary>
        public override void ClearData()
        {
            SafeAltitude = "";
            TargetAltitude = "";

            isReadOnStart = false;
            IsCommandSending = false;
        }

        public override void SetupSimulation()
        {

        }

        /// <summary>
        /// Configure needs a connection and both altitude texts to have passed validation.
        /// </summary>
        protected override void EnableConfigure()
        {
            IsConfigureEnabled =
                WidgetState != ConnectionStatusViewModel.Status.NOT_CONNECTED &&
                isTargetAltParsed && 
                isSafeAltParsed;
        }

        /// <summary>
        /// Once the algorithm is activated, the button acts as pause/resume. It is enabled in
        /// Running, Paused, Interrupted or Resumed, disabled in NotStarted, Completed or Waiting,
        /// and any other state keeps the previous value. Otherwise, it is enabled only when
        /// connected and the algorithm is CONFIGURED, which leads to the confirmed start.
        /// </summary>
        protected override void EnableActivate()
        {
            if (WidgetState != ConnectionStatusViewModel.Status.NOT_CONNECTED &&
                AlgorithmStatus == AlgorithmStatus.ACTIVATED)
            {
                switch (MissionState)
                {
                    case MissionState.NotStarted:
                    case MissionState.Completed:
                    case MissionState.Waiting:
                        IsActivateEnabled = false;
                        break;
                    case MissionState.Running:
                    case MissionState.Paused:
                    case MissionState.Interrupted:
                    case MissionState.Resumed:
                        IsActivateEnabled = true;
                        break;
                };
            }
            else
            {
                IsActivateEnabled =
                WidgetState != ConnectionStatusViewModel.Status.NOT_CONNECTED
                && AlgorithmStatus == AlgorithmStatus.CONFIGURED;
            }
        }

        /// <summary>
        /// Ignores null, missing or invalid data. Status and state are stored before the enable
        /// checks read them, and ResetIsValid at the end keeps the sample from being processed
        /// twice.
        /// </summary>
        public override void UpdateData(Payloads.Implementations.GprDataHolder gprData)
        {
            if (gprData != null && gprData.TerrainFollowing != null && gprData.TerrainFollowing.IsValid)
            {
                AlgorithmStatus = gprData.TerrainFollowing.Value.Status;
                MissionState = gprData.TerrainFollowing.Value.State;
                
                EnableConfigure();
                EnableActivate();

                // The first valid sample after construction or ClearData triggers one automatic
                // read.
                if (!isReadOnStart)
                {
                    ReadTf();
                    isReadOnStart = true;
                }

                ResetTimer();
                gprData.TerrainFollowing.ResetIsValid();
            }
        }
    }
}

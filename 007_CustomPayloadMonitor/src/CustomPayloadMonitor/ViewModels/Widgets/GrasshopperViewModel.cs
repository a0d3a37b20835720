/*
 * Drives a widget that reads, configures and starts or pauses the Grasshopper algorithm through
 * RadarCommandSender. Telemetry enters through UpdateData, which copies the algorithm status and
 * mission state and recomputes the Configure and Activate enable flags. On the first valid update
 * after a clear, it copies target altitude and descent values into the text fields. Each command
 * handler sets IsCommandSending around its send, which disables every button through the
 * can-execute observables built in InitButtons. When the status timer elapses, the widget is
 * marked NOT_CONNECTED and its fields and flags are cleared.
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
    public class GrasshopperViewModel : AlgorithmWidget
    {
        /// <summary>
        /// DEFAULT_TA and DEFAULT_DT fill the text fields in simulator mode when no link ID exists;
        /// DEFAULT_S and DEFAULT_HT are fixed arguments of every configure command.
        /// </summary>
        private const double DEFAULT_TA = 5D;
        private const float DEFAULT_S = 1f;
        private const double DEFAULT_DT = 3D;
        private const double DEFAULT_DS = 1D;
        private const int DEFAULT_HT = 5;

        /// <summary>
        /// These flags record whether each text field currently passes
        /// Validator.IsDoubleValueCorrect; EnableConfigure needs both to be true.
        /// </summary>
        private bool isTargetAltParsed;
        private bool isDescentToParsed;

        public string TargetAltitude
        {
            get => _targetAltitude;
            set
            {
                // The value is stored and change-notified first, then its parse state is
                // refreshed, then EnableConfigure recomputes IsConfigureEnabled, which gates the
                // Configure command.
                this.RaiseAndSetIfChanged(ref _targetAltitude, value);
                isTargetAltParsed = Validator.IsDoubleValueCorrect(value);
                EnableConfigure();
            }
        }

        public string DescentTo
        {
            get => _descentTo;
            set
            {
                this.RaiseAndSetIfChanged(ref _descentTo, value);
                isDescentToParsed = Validator.IsDoubleValueCorrect(value);
                EnableConfigure();
            }
        }
        
        /// <summary>
        /// The field starts as a no-op so that invoking it is valid; the constructor appends the
        /// real handler with +=.
        /// </summary>
        private Action<float, float> OnConfigure = (a, e) => { };
        private string _targetAltitude = "";
        private string _descentTo = "";

        public GrasshopperViewModel(String name) : base(name)
        {
            // IsCommandSending is set before the ID check and cleared afterwards, so it also
            // resets when no link ID exists; Task.Run keeps the send off the calling thread.
            OnConfigure += async (targetAlt, descentTo) =>
            {
                var id = LinkViewModel.GetInstance().CurrentID;
                IsCommandSending = true;
                if (id != null)
                {
                    // The command takes descentTo first and targetAlt fourth, which is the reverse
                    // of the handler's parameter order.
                    await Task.Run(() => RadarCommandSender.GetInstance().SendCommand
                            (UIHelper.Grasshopper,PayloadViewModel.PAYLOAD_TOPIC, Commands.Commands.SubsystemType, (int)id,PayloadViewModel.PAYLOAD_CODE,
                                new ConfigureGrasshopperCommand(descentTo, DEFAULT_S, DEFAULT_HT, targetAlt, DEFAULT_S)));
                }
                IsCommandSending = false;
            };
            
            // With a link ID, this shows the current vehicle's reported values on the main thread.
            // Without one, it fills defaults only in simulation mode with the "Simulator" link
            // selected.
            OnRead += () =>
            {
                if (LinkViewModel.GetInstance().CurrentID != null)
                {
                    RxApp.MainThreadScheduler.Schedule(() =>
                    {
                        // The null-conditional yields null when the vehicle has no GprPayload, and
                        // DisplayGrasshopper then leaves the fields untouched.
                        DisplayGrasshopper(StartWindowViewModel.GetWindow().CurrentVehicle.GprPayload?.Grasshopper);
                    });
                }
                else
                {
                    if (StartWindowViewModel.GetWindow().isSimulationMode && StartWindowViewModel.GetWindow().Link.SelectedLink == "Simulator")
                    {
                        RxApp.MainThreadScheduler.Schedule(() =>
                        {
                            TargetAltitude = Utils.DoubleToString(DEFAULT_TA);
                            DescentTo = Utils.DoubleToString(DEFAULT_DT);
                        });
                    }
                }
            };
            
            // Activate works as a toggle on MissionState. Running or Resumed sends a pause. Paused
            // or Interrupted sends a start directly. Any other state sends a start only after the
            // ENABLE_GH dialog is confirmed, because || short-circuits and skips the dialog in the
            // first two cases.
            OnActivate += async () =>
            {
                var id = LinkViewModel.GetInstance().CurrentID;
                IsCommandSending = true;
                if (id != null)
                {
                    if (MissionState == MissionState.Running || MissionState == MissionState.Resumed)
                    {
                        await Task.Run(() => RadarCommandSender.GetInstance().SendCommand
                        (UIHelper.Grasshopper,PayloadViewModel.PAYLOAD_TOPIC, Commands.Commands.SubsystemType, (int)id ,PayloadViewModel.PAYLOAD_CODE,
                            new SimpleCommand(Commands.Commands.PauseGrasshopper)));
                        
                    }
                    else
                    {
                        if (MissionState == MissionState.Paused || MissionState == MissionState.Interrupted ||
                            await DialogView.ShowConfirmationDialog(DialogView.DialogType.ENABLE_GH))
                        {
                            await Task.Run(() => RadarCommandSender.GetInstance().SendCommand
                            (UIHelper.Grasshopper, PayloadViewModel.PAYLOAD_TOPIC, Commands.Commands.SubsystemType, (int) id, PayloadViewModel.PAYLOAD_CODE,
                                new SimpleCommand(Commands.Commands.StartGrasshopper)));
                        }
                        
                    }
                }

                IsCommandSending = false;
            };
            InitButtons();
            // The handler is moved onto the main scheduler because it changes properties bound to
            // the view.
            statusTimer.Elapsed += (e, s) => RxApp.MainThreadScheduler.Schedule(() =>
            {
                WidgetState = ConnectionStatusViewModel.Status.NOT_CONNECTED;
                ClearData();
            });
            statusTimer.Start();
        }

        private void ReadGrasshopperValues()
        {
            OnRead();
        }

        private void ConfigureGrasshopper()
        {
            // Invariant culture makes "2.5" parse the same in every locale; the parse relies on
            // Configure being enabled only while both fields pass validation.
            OnConfigure(float.Parse(TargetAltitude, CultureInfo.InvariantCulture), float.Parse(DescentTo, CultureInfo.InvariantCulture));
        }

        private void ActivateGrasshopper()
        {
            OnActivate();
        }

        private void DisplayGrasshopper(GrasshopperStatus status)
        {
            if (status == null) return;
            // Assigning through the properties reruns validation and EnableConfigure for the new
            // text.
            TargetAltitude = Utils.DoubleToString(status.TargetAltitude);
            DescentTo = Utils.DoubleToString(status.DescentTo);
        }

        private void InitButtons()
        {
            // Read is allowed only in the DATA_RECIEVED or NO_DATA state and while no command is
            // in flight.
            var read = this.WhenAnyValue(x => x.WidgetState,x=>x.IsCommandSending,
                (state, isCommandSending) => 
                    ((state == ConnectionStatusViewModel.Status.DATA_RECIEVED || state == ConnectionStatusViewModel.Status.NO_DATA) && !isCommandSending));
            Read = ReactiveCommand.Create(ReadGrasshopperValues,read);
            
            var write = this.WhenAnyValue(x => x.IsConfigureEnabled, x => x.WidgetState,x=>x.IsCommandSending,
                (isWrite, state, isCommandSending) => 
                    isWrite && (state == ConnectionStatusViewModel.Status.DATA_RECIEVED || state == ConnectionStatusViewModel.Status.NO_DATA)
                                                    && !isCommandSending);
            Configure = ReactiveCommand.Create(ConfigureGrasshopper, write);

            // Activate does not check WidgetState here, because EnableActivate already folds it
            // into IsActivateEnabled.
            var activateObservable = this.WhenAnyValue(x => x.IsActivateEnabled, x => x.IsCommandSending,
                (isActivate, isCommandSending) => isActivate && !isCommandSending);
            Activate = ReactiveCommand.Create(ActivateGrasshopper, activateObservable);
        }

        public override void ClearData()
        {
            // Clearing isReadOnStart makes the next valid UpdateData reload the fields from
            // telemetry.
            TargetAltitude = "";
            DescentTo = "";
            isReadOnStart = false;
            IsCommandSending = false;
        }

        public override void SetupSimulation() { }

        protected override void EnableConfigure()
        {
            IsConfigureEnabled = WidgetState != ConnectionStatusViewModel.Status.NOT_CONNECTED && isTargetAltParsed && isDescentToParsed;
        }

        protected override void EnableActivate()
        {
            // Once the algorithm is ACTIVATED, MissionState decides the flag: NotStarted,
            // Completed and Waiting disable it, and the four states handled by the activate
            // handler enable it. An unlisted state leaves the flag as it was.
            if (WidgetState != ConnectionStatusViewModel.Status.NOT_CONNECTED && AlgorithmStatus == AlgorithmStatus.ACTIVATED)
            {
                switch (MissionState)
                {
                    case MissionState.NotStarted:
                    case MissionState.Completed:
                    case MissionState.Waiting: IsActivateEnabled = false; break;
                    case MissionState.Resumed:
                    case MissionState.Running: IsActivateEnabled = true; break;
                    case MissionState.Interrupted:
                    case MissionState.Paused: IsActivateEnabled = true; break;
                    default: break;
                }
            }
            else
            {
                // For example, CONFIGURED while connected enables Activate for a first start, and
                // NOT_CONNECTED always disables it.
                IsActivateEnabled = WidgetState != ConnectionStatusViewModel.Status.NOT_CONNECTED 
                                    && AlgorithmStatus == AlgorithmStatus.CONFIGURED;
            }
        }

        public override void UpdateData(GprDataHolder gprData)
        {
            // IsValid marks fresh data; ResetIsValid at the end consumes it, so repeated calls
            // skip the same packet until new data sets the flag again.
            if (gprData != null && gprData.Grasshopper != null && gprData.Grasshopper.IsValid)
            {
                AlgorithmStatus = gprData.Grasshopper.Value.Status;
                MissionState = gprData.Grasshopper.Value.State;
                
                // The enable flags are recomputed after AlgorithmStatus and MissionState are
                // assigned, because both methods read those values.
                EnableConfigure();
                EnableActivate();
                if (!isReadOnStart)
                {
                    ReadGrasshopperValues();
                    isReadOnStart = true;
                }
                // Resetting the timer on each valid packet keeps the elapsed handler from marking
                // the widget disconnected.
                ResetTimer();
                gprData.Grasshopper.ResetIsValid();
            }
        }
    }
}

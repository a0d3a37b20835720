/*
 * Drives a dashboard widget for the Grasshopper algorithm on the currently linked vehicle.
 * UpdateData accepts only valid telemetry. It copies the algorithm status and mission state, maps
 * them to a WidgetState and calls ResetTimer, while the inherited state timer's Elapsed handler
 * drops the widget to NotConnected. In demo mode a repeating timer calls Simulate instead. Demo
 * mode is read once in Initialize, then followed through DemoModeChangedMessage while IsActive is
 * true. The Activate and Configure commands send commands to the current vehicle on a worker
 * thread, enabled from WidgetState, AlgorithmStatus and MissionState.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Internal;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Logging;
using CustomPayloadMonitor.Internal.Models.Messages;
using CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Payloads.Implementations;
using CustomPayloadMonitor.ViewModels.Settings;
using Stat.Common;
using Stat.Diagnostics;
using System;
using Timer = System.Timers.Timer;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Timers;

namespace CustomPayloadMonitor.ViewModels.Widgets
{
    internal sealed partial class GrasshopperWidgetViewModel : BaseWidgetViewModel
    {
        private readonly IServiceProvider _serviceProvider;
        private readonly LinkViewModel _linkViewModel;
        private readonly ICommandSenderService _commandSenderService;

        /// <summary>
        /// Repeating timer that calls Simulate every Constants.OneSecondTimeout while demo mode is
        /// on; StartSimulation and StopSimulation toggle it and Dispose releases it.
        /// </summary>
        private readonly Timer _simulationTimer = new Timer(Constants.OneSecondTimeout) { AutoReset = true };

        /// <summary>
        /// Guards Dispose(bool) so deactivation and timer disposal happen only on the first call.
        /// </summary>
        private bool _disposed;

        public GrasshopperWidgetViewModel(IServiceProvider serviceProvider, INavigationService navigationService, IFactoryService factoryService, LinkViewModel linkViewModel, ICommandSenderService commandSenderService)
            : base(navigationService, factoryService)
        {
            _serviceProvider = Check.NotNull(serviceProvider);
            _linkViewModel = Check.NotNull(linkViewModel);
            _commandSenderService = Check.NotNull(commandSenderService);
        }

        /// <summary>
        /// Changing either status re-queries both commands' CanExecute, because CanActivate and
        /// CanConfigure read them.
        /// </summary>
        [ObservableProperty, NotifyCanExecuteChangedFor(nameof(ConfigureCommand)), NotifyCanExecuteChangedFor(nameof(ActivateCommand))]
        private AlgorithmStatus _algorithmStatus;

        [ObservableProperty, NotifyCanExecuteChangedFor(nameof(ConfigureCommand)), NotifyCanExecuteChangedFor(nameof(ActivateCommand))]
        private MissionState _missionState;

        internal override GrasshopperWidgetFileSettings WidgetFileSettings => (GrasshopperWidgetFileSettings)base.WidgetFileSettings;

        public override void UpdateData(DataHolder data)
        {
            // Null data and samples not flagged valid are ignored, so they neither change state
            // nor reset the timer.
            if (data?.Grasshopper is not { IsValid: true })
            {
                return;
            }

            AlgorithmStatus = data.Grasshopper.Value.Status;
            MissionState = data.Grasshopper.Value.State;
            SetWidgetState();
            ResetTimer();
            // Clearing the flag marks the sample consumed; later calls return early until IsValid
            // is true again.
            data.Grasshopper.ResetIsValid();
        }

        public override void Simulate()
        {
            // Demo mode only forces DataReceived; AlgorithmStatus and MissionState keep their last
            // values, so command availability still depends on them.
            WidgetState = ConnectionStatus.DataReceived;
            ResetTimer();
        }

        internal void Initialize(GrasshopperWidgetFileSettings grasshopperWidgetFileSettings)
        {
            base.Initialize(grasshopperWidgetFileSettings);

            // Timeout handler: if ResetTimer is not called before the state timer elapses, the
            // widget reports NotConnected, which CanActivate and CanConfigure both reject.
            WidgetStateTimer.Elapsed += (_, _) => { WidgetState = ConnectionStatus.NotConnected; };
            WidgetStateTimer.Start();

            _simulationTimer.Elapsed += (_, _) => { Simulate(); };
            // Queries the current demo mode directly, so a widget created while demo mode is
            // already on starts simulating without waiting for a change message.
            if (Messenger.Send<DemoModeRequestMessage>().Response)
            {
                StartSimulation();
            }

            // Setting IsActive to true runs OnActivated, which subscribes to later demo mode
            // changes.
            IsActive = true;
        }

        protected override void OnActivated()
        {
            // The static handler receives this view model as r and captures nothing; a true
            // message value starts the simulation timer and false stops it.
            Messenger.Register<GrasshopperWidgetViewModel, DemoModeChangedMessage>(this, static (r, m) =>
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

        protected override void OnDeactivated() => Messenger.Unregister<DemoModeChangedMessage>(this);

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Deactivating first unregisters the demo mode handler, so a later message
                    // cannot restart the timer that is disposed next.
                    IsActive = false;
                    StopSimulation();
                    _simulationTimer.Dispose();
                }

                _disposed = true;
            }

            // Base disposal runs on every call, outside the guard.
            base.Dispose(disposing);
        }

        private void StartSimulation() => _simulationTimer.Start();

        private void StopSimulation() => _simulationTimer.Stop();

        private void SetWidgetState()
        {
            // Example: WaitingConfigure yields NoData, which still allows Configure but not
            // Activate; a status not listed leaves WidgetState as it was.
            WidgetState = AlgorithmStatus switch
            {
                AlgorithmStatus.Disabled => ConnectionStatus.NotConnected,
                AlgorithmStatus.WaitingConfigure => ConnectionStatus.NoData,
                AlgorithmStatus.Configured or AlgorithmStatus.Activated => ConnectionStatus.DataReceived,
                _ => WidgetState
            };

            // WidgetState carries no NotifyCanExecuteChangedFor here, so both commands are
            // re-queried explicitly after it may have changed.
            ConfigureCommand.NotifyCanExecuteChanged();
            ActivateCommand.NotifyCanExecuteChanged();
        }

        /// <summary>
        /// When connected and Activated, the button stays usable only during a live mission (e.g.
        /// Running to pause, Paused to resume); otherwise it needs status Configured. Example:
        /// DataReceived with Activated and NotStarted gives false; DataReceived with Configured
        /// gives true.
        /// </summary>
        private bool CanActivate() => _linkViewModel.CurrentVehicleId is not null &&
                                      (WidgetState is not ConnectionStatus.NotConnected && AlgorithmStatus == AlgorithmStatus.Activated
                                           ? MissionState is not (MissionState.NotStarted or MissionState.Completed or MissionState.Waiting)
                                           : WidgetState is not ConnectionStatus.NotConnected && AlgorithmStatus == AlgorithmStatus.Configured);

        [RelayCommand(CanExecute = nameof(CanActivate))]
        private async Task ActivateAsync()
        {
            // Vehicle is re-read because the link may change between the CanExecute check and
            // execution.
            if (_linkViewModel.CurrentVehicleId is not { } vehicleId)
            {
                return;
            }

            // Running or Resumed turns the button into a pause request and skips the confirmation.
            if (MissionState is MissionState.Running or MissionState.Resumed)
            {
                // Task.Run keeps SendCommand off the UI thread; ConfigureAwait(true) resumes on
                // the captured context so later property access stays there.
                await Task.Run(() => _commandSenderService.SendCommand(LoggerName.Grasshopper.GetDescription(), vehicleId,
                                                              new SimpleCommand(Commands.Commands.PauseGrasshopper)))
                          .ConfigureAwait(true);
                return;
            }

            // Paused or Interrupted missions resume without asking; any other state requires the
            // confirmation dialog, and a false answer sends nothing.
            if (MissionState is not (MissionState.Paused or MissionState.Interrupted) &&
                await DialogsService.ShowGrasshopperConfirmationDialogAsync(_serviceProvider).ConfigureAwait(true) is false)
            {
                return;
            }

            await Task.Run(() => _commandSenderService.SendCommand(LoggerName.Grasshopper.GetDescription(), vehicleId,
                                                          new SimpleCommand(Commands.Commands.ActivateGrasshopper)))
                      .ConfigureAwait(true);
        }

        /// <summary>
        /// Enabled for DataReceived or NoData, which SetWidgetState produces for WaitingConfigure,
        /// Configured and Activated, and which Simulate also sets.
        /// </summary>
        private bool CanConfigure() => _linkViewModel.CurrentVehicleId is not null && WidgetState is not ConnectionStatus.NotConnected &&
                                       WidgetState is ConnectionStatus.DataReceived or ConnectionStatus.NoData;

        [RelayCommand(CanExecute = nameof(CanConfigure))]
        [Localizable(false)]
        private async Task ConfigureAsync()
        {
            if (_linkViewModel.CurrentVehicleId is not { } vehicleId)
            {
                return;
            }

            // Settings are looked up by key and this widget's instance index, so each widget
            // instance reads its own altitude values.
            var descentAltitudeSettingViewModel =
                FactoryService.GetSettingViewModel("GH:DESCENT_ALTITUDE_M", WidgetFileSettings.Identifier.InstanceIndex) as SettingDoubleViewModel;
            Validate.NotNull(descentAltitudeSettingViewModel);

            // An unset descent altitude aborts without sending anything; the target altitude below
            // is handled the same way.
            if (descentAltitudeSettingViewModel.Data is not { } descentAltitude)
            {
                return;
            }

            var targetAltitudeSettingViewModel =
                FactoryService.GetSettingViewModel("GH:TARGET_ALTITUDE_M", WidgetFileSettings.Identifier.InstanceIndex) as SettingDoubleViewModel;
            Validate.NotNull(targetAltitudeSettingViewModel);

            if (targetAltitudeSettingViewModel.Data is not { } targetAltitude)
            {
                return;
            }

            // Both altitudes are narrowed from double to float. Simulator vehicles get Rangefinder
            // as altitude source, others the enum's default value.
            await Task.Run(() => _commandSenderService.SendCommand(LoggerName.Grasshopper.GetDescription(), vehicleId,
                                                          new ConfigureGrasshopperCommand((float)descentAltitude, 1f, 5, (float)targetAltitude, 1f,
                                                                                          _linkViewModel.CurrentVehicle.IsSimulator ? AltitudeSource.Rangefinder : default)))
                      .ConfigureAwait(true);
        }
    }
}

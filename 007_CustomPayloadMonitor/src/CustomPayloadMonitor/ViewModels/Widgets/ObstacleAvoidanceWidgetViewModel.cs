/*
 * Drives a dashboard widget for obstacle avoidance on the currently linked vehicle. UpdateData
 * copies the armed and activated flags from valid telemetry, maps them to a WidgetState and calls
 * ResetTimer, while the inherited state timer's Elapsed handler drops the widget to NotConnected.
 * Demo mode is read once in Initialize and then followed through DemoModeChangedMessage while
 * IsActive is true, with a repeating timer calling Simulate. The single Activate command toggles
 * the feature on the current vehicle, based on the last reported Activated flag.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Internal;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Logging;
using CustomPayloadMonitor.Internal.Models.Messages;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Payloads.Implementations;
using Stat.Common;
using Stat.Diagnostics;
using System;
using Timer = System.Timers.Timer;
using System.Threading.Tasks;
using System.Timers;

namespace CustomPayloadMonitor.ViewModels.Widgets
{
    internal sealed partial class ObstacleAvoidanceWidgetViewModel : BaseWidgetViewModel
    {
        private readonly LinkViewModel _linkViewModel;
        private readonly ICommandSenderService _commandSenderService;
        /// <summary>
        /// Repeating simulation timer, started and stopped as demo mode changes and disposed in
        /// Dispose.
        /// </summary>
        private readonly Timer _simulationTimer = new Timer(Constants.OneSecondTimeout) { AutoReset = true };

        /// <summary>
        /// Ensures the disposing branch of Dispose(bool) runs only once.
        /// </summary>
        private bool _disposed;

        public ObstacleAvoidanceWidgetViewModel(INavigationService navigationService, IFactoryService factoryService, LinkViewModel linkViewModel, ICommandSenderService commandSenderService)
            : base(navigationService, factoryService)
        {
            _linkViewModel = Check.NotNull(linkViewModel);
            _commandSenderService = Check.NotNull(commandSenderService);
        }

        /// <summary>
        /// Armed and Activated are set only from telemetry; sending a command does not change them.
        /// </summary>
        [ObservableProperty]
        private bool _armed;

        [ObservableProperty]
        private bool _activated;

        internal override ObstacleAvoidanceWidgetFileSettings WidgetFileSettings => (ObstacleAvoidanceWidgetFileSettings)base.WidgetFileSettings;

        public override void UpdateData(DataHolder data)
        {
            // Ignores null data and samples not flagged valid, leaving state and timer untouched.
            if (data?.ObstacleAvoidance is not { IsValid: true })
            {
                return;
            }

            Activated = data.ObstacleAvoidance.Value.IsActivated;
            Armed = data.ObstacleAvoidance.Value.IsArmed;
            SetWidgetState();
            ResetTimer();
            // Marks the sample consumed so it is not applied twice.
            data.ObstacleAvoidance.ResetIsValid();
        }

        public override void Simulate()
        {
            // Simulation sets only WidgetState; Armed and Activated keep their last telemetry
            // values.
            WidgetState = ConnectionStatus.DataReceived;
            ResetTimer();
        }

        internal void Initialize(ObstacleAvoidanceWidgetFileSettings obstacleAvoidanceWidgetFileSettings)
        {
            base.Initialize(obstacleAvoidanceWidgetFileSettings);

            WidgetStateTimer.Elapsed += (_, _) => { WidgetState = ConnectionStatus.NotConnected; };
            WidgetStateTimer.Start();

            _simulationTimer.Elapsed += (_, _) => { Simulate(); };
            // Reads the current demo mode so simulation starts at once if it is already enabled.
            if (Messenger.Send<DemoModeRequestMessage>().Response)
            {
                StartSimulation();
            }

            // Activating runs OnActivated, which subscribes to demo mode changes.
            IsActive = true;
        }

        protected override void OnActivated()
        {
            // Static handler gets this instance as r; true starts and false stops the simulation
            // timer.
            Messenger.Register<ObstacleAvoidanceWidgetViewModel, DemoModeChangedMessage>(this, static (r, m) =>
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
                    // Unregistering before disposing the timer keeps a late demo mode message from
                    // starting it.
                    IsActive = false;
                    StopSimulation();
                    _simulationTimer.Dispose();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        private void StartSimulation() => _simulationTimer.Start();

        private void StopSimulation() => _simulationTimer.Stop();

        private void SetWidgetState()
        {
            // Not activated gives NotConnected whatever Armed is; activated but unarmed gives
            // NoData; activated and armed gives DataReceived.
            WidgetState = Activated switch
            {
                false => ConnectionStatus.NotConnected,
                true when Armed is false => ConnectionStatus.NoData,
                _ when Armed => ConnectionStatus.DataReceived,
                _ => WidgetState
            };
        }

        /// <summary>
        /// Needs only a selected vehicle, so the command stays available even while the widget
        /// shows NotConnected.
        /// </summary>
        private bool CanActivate() => _linkViewModel.CurrentVehicleId is not null;

        [RelayCommand(CanExecute = nameof(CanActivate))]
        private async Task ActivateAsync()
        {
            // Re-reads the vehicle in case the link changed after CanActivate ran.
            if (_linkViewModel.CurrentVehicleId is not { } vehicleId)
            {
                return;
            }

            // Chooses deactivate or activate from the last reported flag; the widget reflects the
            // outcome only when the next valid sample arrives.
            if (Activated)
            {
                await Task.Run(() => _commandSenderService.SendCommand(LoggerName.ObstacleAvoidance.GetDescription(), vehicleId,
                                                              new SimpleCommand(Commands.Commands.DeactivateObstacleAvoidance)))
                          .ConfigureAwait(true);
            }
            else
            {
                await Task.Run(() => _commandSenderService.SendCommand(LoggerName.ObstacleAvoidance.GetDescription(), vehicleId,
                                                              new SimpleCommand(Commands.Commands.ActivateObstacleAvoidance))).ConfigureAwait(true);
            }
        }
    }
}

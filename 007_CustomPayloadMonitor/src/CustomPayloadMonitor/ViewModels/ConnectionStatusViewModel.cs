/*
 * Tracks drone, SkyHub and Quamenex connection states for display, using DroneTimer as a watchdog
 * over data pushed in through UpdateData. UpdateData records the latest autopilot status and sets
 * received flags. Each DroneTimer tick publishes the recorded status, or falls back to error
 * states if no update arrived during that period, and then clears the flags so every period needs
 * fresh data. A DemoModeChangedMessage toggles a simulation in which SimulationTimer reports
 * everything as connected and restarts the watchdog on each tick. Quamenex is saved when the
 * simulation starts and restored when it stops.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using CustomPayloadMonitor.Internal;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Messages;
using CustomPayloadMonitor.Payloads.Implementations;
using CustomPayloadMonitor.ViewModels.Interfaces;

namespace CustomPayloadMonitor.ViewModels
{
    /// <summary>
    /// View model for connection status information
    /// </summary>
    internal sealed partial class ConnectionStatusViewModel : ObservableRecipient, IDataDisplayable, IDisposable
    {
        /// <summary>
        /// Repeating watchdog. Its Elapsed handler runs on a timer thread, so the observable
        /// properties below are set from that thread.
        /// </summary>
        private readonly System.Timers.Timer DroneTimer = new(Constants.FiveSecondsTimeout) { AutoReset = true };
        private readonly System.Timers.Timer SimulationTimer = new(Constants.OneSecondTimeout) { AutoReset = true };

        /// <summary>
        /// Set by UpdateData and cleared by the DroneTimer tick that consumes it; _droneStatus
        /// holds the value that tick will publish.
        /// </summary>
        private bool _droneStatusReceived;
        private DroneStatus _droneStatus;
        private bool _skyHubStatusReceived;

        [ObservableProperty]
        private QuamenexStatus _quamenex;

        [ObservableProperty]
        private DroneStatus _drone;

        [ObservableProperty]
        private SkyHubStatus _skyHub;

        [ObservableProperty]
        private GeneralStatus _generalState;

        /// <summary>
        /// Quamenex value saved by StartSimulation so that StopSimulation can put it back.
        /// </summary>
        private QuamenexStatus _actualQuamenexState;

        public ConnectionStatusViewModel()
        {
            DroneTimer.Elapsed += (_, _) =>
            {
                if (_droneStatusReceived)
                {
                    Drone = _droneStatus;
                    _droneStatusReceived = false;
                }
                else
                {
                    Drone = DroneStatus.AutopilotError;
                }
                // Any accepted UpdateData call counts as SkyHub contact, whatever the autopilot
                // value was.
                if (_skyHubStatusReceived)
                {
                    SkyHub = SkyHubStatus.Connected;
                    _skyHubStatusReceived = false;
                }
                else
                {
                    SkyHub = SkyHubStatus.Error;
                }
            };

            SimulationTimer.Elapsed += (s, e) => Simulate();

            DroneTimer.Start();
            // Activating runs OnActivated, which subscribes to demo mode messages; Dispose
            // deactivates again.
            this.IsActive = true;
        }

        protected override void OnActivated() =>
            this.Messenger.Register<ConnectionStatusViewModel, DemoModeChangedMessage>(this, static (r, m) =>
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

        protected override void OnDeactivated() =>
            this.Messenger.Unregister<DemoModeChangedMessage>(this);

        private void StartSimulation()
        {
            _actualQuamenexState = Quamenex;
            Quamenex = QuamenexStatus.Connected;
            SimulationTimer.Start();
        }

        private void StopSimulation()
        {
            SimulationTimer.Stop();
            Quamenex = _actualQuamenexState;
        }

        public void ResetTimer()
        {
            // Stopping and starting restarts the full interval, so the next watchdog tick comes
            // one whole period after this call.
            DroneTimer.Stop();
            DroneTimer.Start();
        }

        public void Simulate()
        {
            // Forces connected states and restarts the watchdog. As long as SimulationTimer's
            // interval is shorter than DroneTimer's, the watchdog does not fall back to error
            // states during the simulation.
            SkyHub = SkyHubStatus.Connected;
            Drone = DroneStatus.Connected;
            ResetTimer();
        }

        public void UpdateData(DataHolder data)
        {
            // Null data, a null Autopilot, or one not flagged valid leaves all state unchanged, so
            // the watchdog reports errors if nothing valid arrives.
            if (data?.Autopilot is not { IsValid: true })
            {
                return;
            }

            // Example: a valid DataReceived value sets Drone to Connected now, and lets the next
            // tick publish Connected again instead of AutopilotError.
            _droneStatusReceived = data.Autopilot != ConnectionStatus.NotConnected;
            if (_droneStatusReceived)
            {
                switch (data.Autopilot.Value)
                {
                    case ConnectionStatus.NotConnected:
                        _droneStatus = DroneStatus.NoDrone;
                        break;
                    case ConnectionStatus.NoData:
                        _droneStatus = DroneStatus.NoData;
                        break;
                    case ConnectionStatus.DataReceived:
                        _droneStatus = DroneStatus.Connected;
                        break;
                    default:
                        _droneStatus = DroneStatus.AutopilotError;
                        break;
                }
                Drone = _droneStatus;
            }

            _skyHubStatusReceived = true;
            SkyHub = SkyHubStatus.Connected;

            // Called only after both statuses have been taken from this sample.
            data.Autopilot.ResetIsValid();
        }

        public void Dispose()
        {
            // Deactivating unregisters the demo mode handler before the timers are released.
            IsActive = false;
            StopSimulation();
            SimulationTimer.Dispose();
            DroneTimer.Dispose();
        }
    }
}

/*
 * Base for widgets that follow an algorithm's status. Setting AlgorithmStatus raises a change
 * notification and then maps the status onto the shared WidgetState, which is shown as a
 * connection indicator. Subclasses supply EnableConfigure and EnableActivate, and may assign their
 * own Read, Configure and Activate commands and callbacks. IsConfigureEnabled can only be changed
 * from inside the class hierarchy.
 */
using CustomPayloadMonitor.Payloads.Vehicle;
using CustomPayloadMonitor.ViewModels;
using CustomPayloadMonitor.ViewModels.Settings.Widgets;
using ReactiveUI;

namespace CustomPayloadMonitor.Models.WidgetModels
{
    public abstract class AlgorithmWidget : WidgetModel<AlgorithmSettingsViewModel>
    {
        protected bool isReadOnStart;

        private AlgorithmStatus _algorithmStatus;
        private MissionState _missionState;
        private bool _isActivateEnabled;
        private bool _isCommandSending;
        private bool _isConfigureEnabled;

        protected ReactiveCommand Read { get; set; }
        protected ReactiveCommand Configure { get; set; }
        protected ReactiveCommand Activate { get; set; }

        /// <summary>
        /// Both callbacks start as empty lambdas, so invoking them does nothing until a subclass
        /// assigns its own, and no null check is needed.
        /// </summary>
        protected System.Action OnRead = () => { };
        protected System.Action OnActivate = () => { };

        protected abstract void EnableConfigure();
        protected abstract void EnableActivate();

        public AlgorithmWidget(string name) : base(name) { }

        public AlgorithmStatus AlgorithmStatus
        {
            get => _algorithmStatus;
            set
            {
                this.RaiseAndSetIfChanged(ref _algorithmStatus, value);
                // RaiseAndSetIfChanged does not end the setter, so this runs even when the value
                // is unchanged; setting the same status again just reapplies the same WidgetState.
                SetWidgetState(value);
            }
        }

        public MissionState MissionState
        {
            get => _missionState;
            set => this.RaiseAndSetIfChanged(ref _missionState, value);
        }

        public bool IsActivateEnabled
        {
            get => _isActivateEnabled;
            set => this.RaiseAndSetIfChanged(ref _isActivateEnabled, value);
        }

        public bool IsCommandSending
        {
            get => _isCommandSending;
            set => this.RaiseAndSetIfChanged(ref _isCommandSending, value);
        }

        public bool IsConfigureEnabled
        {
            get => _isConfigureEnabled;
            protected set => this.RaiseAndSetIfChanged(ref _isConfigureEnabled, value);
        }

        /// <summary>
        /// Statuses not named here leave WidgetState as it was. CONFIGURED and ACTIVATED both show
        /// as data received, so going from DISABLED to ACTIVATED turns NOT_CONNECTED into
        /// DATA_RECIEVED.
        /// </summary>
        private void SetWidgetState(AlgorithmStatus status)
        {
            switch (status)
            {
                case AlgorithmStatus.DISABLED:
                    WidgetState = ConnectionStatusViewModel.Status.NOT_CONNECTED;
                    break;
                case AlgorithmStatus.WAITING_CONFIGURE:
                    WidgetState = ConnectionStatusViewModel.Status.NO_DATA;
                    break;
                case AlgorithmStatus.CONFIGURED:
                case AlgorithmStatus.ACTIVATED:
                    WidgetState = ConnectionStatusViewModel.Status.DATA_RECIEVED;
                    break;
            }
        }

        /// <summary>
        /// Marks the widget as receiving data and restarts the status timer, so its countdown
        /// begins again from the full interval.
        /// </summary>
        public override void Simulate()
        {
            WidgetState = ConnectionStatusViewModel.Status.DATA_RECIEVED;
            ResetTimer();
        }
    }
}

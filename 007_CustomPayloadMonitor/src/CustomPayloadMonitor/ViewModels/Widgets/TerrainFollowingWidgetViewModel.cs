/*
 * Shows a vehicle's terrain-following status and lets the user activate the algorithm. Each valid
 * sample sets AlgorithmStatus and MissionState, maps the status to WidgetState and re-evaluates
 * whether ActivateCommand may run. A repeating simulation timer marks the widget as receiving data
 * while demo mode is on, either at Initialize or through DemoModeChangedMessage while the view
 * model is active. Initialize must run after construction: it attaches the timer handlers, and its
 * IsActive assignment triggers the messenger registration in OnActivated.
 */
#nullable disable

using System;
using Timer = System.Timers.Timer;
using System.Threading.Tasks;
using System.Timers;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Input;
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
using Stat.Common;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Widgets;

internal sealed partial class TerrainFollowingWidgetViewModel : BaseWidgetViewModel
{
    private readonly IServiceProvider _serviceProvider;
    private readonly LinkViewModel _linkViewModel;
    private readonly ICommandSenderService _commandSenderService;
    /// <summary>
    /// AutoReset keeps the timer firing until StopSimulation. System.Timers.Timer raises Elapsed on
    /// a thread-pool thread, so Simulate runs off the UI thread.
    /// </summary>
    private readonly Timer _simulationTimer = new(Constants.OneSecondTimeout) { AutoReset = true };

    private bool _disposed;

    /// <summary>
    /// The attribute makes every status change re-query CanActivate, so the button follows incoming
    /// data.
    /// </summary>
    [ObservableProperty]
#pragma warning disable MVVMTK0034
    [NotifyCanExecuteChangedFor(nameof(ActivateCommand))]
    private AlgorithmStatus _algorithmStatus;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ActivateCommand))]
    private MissionState _missionState;
#pragma warning restore MVVMTK0034

    public TerrainFollowingWidgetViewModel(IServiceProvider serviceProvider, INavigationService navigationService,
        IFactoryService factoryService, LinkViewModel linkViewModel, ICommandSenderService commandSenderService) : base(
        navigationService, factoryService)
    {
        _serviceProvider = Check.NotNull(serviceProvider);
        _linkViewModel = Check.NotNull(linkViewModel);
        _commandSenderService = Check.NotNull(commandSenderService);
    }

    internal override TerrainFollowingWidgetFileSettings WidgetFileSettings =>
        (TerrainFollowingWidgetFileSettings)base.WidgetFileSettings;

    public override void UpdateData(DataHolder data)
    {
        // This returns when data or TerrainFollowing is null or the sample is not valid, leaving
        // the displayed state unchanged.
        if (data?.TerrainFollowing is not { IsValid: true })
        {
            return;
        }

        AlgorithmStatus = data.TerrainFollowing.Value.Status;
        MissionState = data.TerrainFollowing.Value.State;

        SetWidgetState();
        ResetTimer();
        // Clearing the flag prevents the same sample from being applied again on a later
        // UpdateData call.
        data.TerrainFollowing.ResetIsValid();
    }

    public override void Simulate()
    {
        WidgetState = ConnectionStatus.DataReceived;
        ResetTimer();
    }

    internal void Initialize(TerrainFollowingWidgetFileSettings terrainFollowingWidgetFileSettings)
    {
        base.Initialize(terrainFollowingWidgetFileSettings);

        // If this timer elapses before the next sample calls ResetTimer, the widget shows
        // NotConnected.
        WidgetStateTimer.Elapsed += (_, _) => { WidgetState = ConnectionStatus.NotConnected; };
        WidgetStateTimer.Start();

        _simulationTimer.Elapsed += (_, _) => { Simulate(); };

        if (Messenger.Send<DemoModeRequestMessage>().Response)
        {
            StartSimulation();
        }

        // Setting IsActive runs OnActivated, which subscribes to demo-mode changes.
        IsActive = true;
    }

    protected override void OnActivated()
    {
        Messenger.Register<TerrainFollowingWidgetViewModel, DemoModeChangedMessage>(this, (r, m) =>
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

    protected override void OnDeactivated()
    {
        Messenger.Unregister<DemoModeChangedMessage>(this);
    }

    protected override void Dispose(bool disposing)
    {
        if (!_disposed)
        {
            if (disposing)
            {
                // Deactivating first unregisters the demo-mode handler, so no message can restart
                // the timer after it is stopped and disposed.
                IsActive = false;
                StopSimulation();
                _simulationTimer.Dispose();
            }

            _disposed = true;
        }

        base.Dispose(disposing);
    }

    private void StartSimulation()
    {
        _simulationTimer.Start();
    }

    private void StopSimulation()
    {
        _simulationTimer.Stop();
    }

    private void SetWidgetState()
    {
        // Example: WaitingConfigure maps to NoData. Unlisted statuses keep the current
        // WidgetState.
        WidgetState = AlgorithmStatus switch
        {
            AlgorithmStatus.Disabled => ConnectionStatus.NotConnected,
            AlgorithmStatus.WaitingConfigure => ConnectionStatus.NoData,
            AlgorithmStatus.Configured or AlgorithmStatus.Activated => ConnectionStatus.DataReceived,
            _ => WidgetState
        };

        // WidgetState feeds CanActivate but has no NotifyCanExecuteChangedFor attribute here, so
        // the command is notified explicitly.
        ActivateCommand.NotifyCanExecuteChanged();
    }

    private bool CanActivate()
    {
        // The command needs a selected vehicle and a connection. Beyond that, Configured is
        // enough; Activated also needs a mission in progress. Example: Activated with Running
        // gives true, while Activated with Completed gives false.
        return _linkViewModel.CurrentVehicleId.HasValue &&
               (WidgetState != ConnectionStatus.NotConnected && AlgorithmStatus == AlgorithmStatus.Activated &&
                   MissionState
                       is not (MissionState.NotStarted or MissionState.Completed or MissionState.Waiting)
                ||
                WidgetState != ConnectionStatus.NotConnected && AlgorithmStatus == AlgorithmStatus.Configured);
    }

    [RelayCommand(CanExecute = nameof(CanActivate))]
    private async Task ActivateAsync()
    {
        if (_linkViewModel.CurrentVehicleId is not { } vehicleId)
        {
            return;
        }

        // With a mission in progress, the in-mission variant is sent without asking for
        // confirmation.
        if (MissionState is MissionState.Running or MissionState.Resumed)
        {
            // Task.Run keeps the send off the UI thread, and ConfigureAwait(true) resumes on the
            // captured context.
            await Task.Run(() =>
                    _commandSenderService.SendCommand(LoggerName.TerrainFollowing.GetDescription(), vehicleId,
                        new SimpleCommand(Commands.Commands.ActivateTerrainFollowingInMission)))
                .ConfigureAwait(true);
            return;
        }

        // Short-circuit order means the confirmation dialog appears only when the mission is
        // neither Paused nor Interrupted. Declining it cancels the command.
        if (MissionState is not MissionState.Paused and not MissionState.Interrupted &&
            !await DialogsService.ShowTerrainFollowingConfirmationDialogAsync(_serviceProvider).ConfigureAwait(true))
        {
            return;
        }

        await Task.Run(() =>
                _commandSenderService.SendCommand(LoggerName.TerrainFollowing.GetDescription(), vehicleId,
                    new SimpleCommand(Commands.Commands.ActivateTerrainFollowing)))
            .ConfigureAwait(true);
    }
}

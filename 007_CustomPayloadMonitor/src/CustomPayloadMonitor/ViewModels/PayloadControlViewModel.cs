/*
 * Tracks and drives the payload's recording and power state for the UI. Incoming DataHolder
 * samples and demo-mode simulation ticks re-enable the buttons and restart a watchdog timer. If
 * the watchdog elapses with no fresh input, it disables both buttons on the UI thread. The two
 * relay commands send boolean commands for the current vehicle through the command sender service.
 * Each command disables its button until a later update re-enables it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Internal;
using CustomPayloadMonitor.Internal.Models.Logging;
using CustomPayloadMonitor.Internal.Models.Messages;
using CustomPayloadMonitor.Internal.Services;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Payloads.Implementations;
using CustomPayloadMonitor.ViewModels.Interfaces;
using CustomPayloadMonitor.ViewModels.Pages;
using Microsoft.Extensions.DependencyInjection;
using Stat.Common;
using Stat.Diagnostics;
using Timer = System.Timers.Timer;

namespace CustomPayloadMonitor.ViewModels;

internal sealed partial class PayloadControlViewModel : ViewModelBase, IDataDisplayable, IDisposable
{
    private readonly IServiceProvider _serviceProvider;
    private readonly LinkViewModel _linkViewModel;
    private readonly ICommandSenderService _commandSenderService;

    /// <summary>
    /// Watchdog that is restarted by every accepted update, so it only fires after a full interval
    /// with no valid data or simulation tick; AutoReset keeps it firing while input stays absent.
    /// </summary>
    private readonly Timer _payloadPowerTimer = new(Constants.FiveSecondsTimeout)
    {
        AutoReset = true
    };

    private readonly Timer _simulationTimer = new(Constants.OneSecondTimeout)
    {
        AutoReset = true
    };

    /// <summary>
    /// Constructor for the PayloadControlViewModel class.
    /// </summary>
    /// <param name="serviceProvider">Instance of <see cref="IServiceProvider" />.</param>
    /// <param name="linkViewModel">Instance of <see cref="LinkViewModel" />.</param>
    /// <param name="commandSenderService">Instance of <see cref="ICommandSenderService" />.</param>
    public PayloadControlViewModel(IServiceProvider serviceProvider, LinkViewModel linkViewModel,
        ICommandSenderService commandSenderService)
    {
        _serviceProvider = Check.NotNull(serviceProvider);
        _linkViewModel = Check.NotNull(linkViewModel);
        _commandSenderService = Check.NotNull(commandSenderService);

        // System.Timers raises Elapsed on a pool thread, so the bound properties are changed
        // through the UI dispatcher.
        _payloadPowerTimer.Elapsed += (_, _) =>
        {
            Dispatcher.UIThread.Post(() =>
            {
                IsPowerButtonEnabled = false;
                IsRecordEnabled = false;
            });
        };
        _payloadPowerTimer.Start();

        // Demo mode simulates the payload control as the widgets simulate themselves.
        _simulationTimer.Elapsed += (_, _) => Dispatcher.UIThread.Post(Simulate);
        // The static handler gets the recipient as r, so the lambda holds no reference to this
        // instance; true starts the simulation ticks and false stops them.
        WeakReferenceMessenger.Default.Register<PayloadControlViewModel, DemoModeChangedMessage>(this, static (r, m) =>
        {
            if (m.Value)
            {
                r._simulationTimer.Start();
            }
            else
            {
                r._simulationTimer.Stop();
            }
        });
    }

    /// <inheritdoc />
    public void Simulate()
    {
        // Only recording is re-enabled here; the power button is left as the watchdog set it, so
        // in demo mode it stays disabled after the first watchdog tick.
        IsRecordEnabled = true;
        ResetTimer();
    }

    /// <inheritdoc cref="IDataDisplayable.UpdateData" />
    /// <param name="data">Instance of <see cref="DataHolder" />.</param>
    public void UpdateData(DataHolder data)
    {
        // Skips null data, a missing DAQ flag, or a flag already consumed; ResetIsValid below
        // clears validity so each sample is applied once.
        if (data?.IsDaqEnabled is null || !data.IsDaqEnabled.IsValid)
        {
            return;
        }

        // Setting the enabled flags also re-queries both commands' CanExecute through the
        // NotifyCanExecuteChangedFor attributes.
        IsDaqEnabled = data.IsDaqEnabled;
        IsRecordEnabled = true;
        IsPowerButtonActive = data.IsPayloadPoweredOn;
        IsPowerButtonEnabled = true;

        data.IsDaqEnabled.ResetIsValid();
        ResetTimer();
    }

    /// <inheritdoc />
    public void Dispose()
    {
        _payloadPowerTimer.Dispose();
        _simulationTimer.Dispose();
    }

    bool CanExecuteRecord() => IsRecordEnabled;

    [RelayCommand(CanExecute = nameof(CanExecuteRecord))]
    private async Task RecordDaqAsync()
    {
        // In demo mode the flag is only toggled locally and no command is sent.
        if (_serviceProvider.GetRequiredService<PageStartViewModel>().DemoMode)
        {
            IsDaqEnabled = !IsDaqEnabled;
            return;
        }

        // With no selected vehicle nothing is sent and the button stays enabled.
        if (_linkViewModel.CurrentVehicleId is not { } id)
        {
            return;
        }

        // Disabled before sending, so further clicks wait until the next sample or simulation tick
        // re-enables it.
        IsRecordEnabled = false;

        // Sends the current IsDaqEnabled value to the Gpr logger off the UI thread; nothing after
        // the await needs the UI context.
        await Task.Run(() => _commandSenderService.SendCommand(
                LoggerName.Gpr.GetDescription(),
                id,
                new BoolCommand(Commands.Commands.EnabledDaq, IsDaqEnabled)))
            .ConfigureAwait(false);
    }

    bool CanExecuteSwitchPowerState() => IsPowerButtonEnabled;

    [RelayCommand(CanExecute = nameof(CanExecuteSwitchPowerState))]
    private async Task SwitchPowerStateAsync()
    {
        if (_linkViewModel.CurrentVehicleId is not { } id)
        {
            return;
        }

        // Only an active button asks for confirmation; ConfigureAwait(true) resumes on the UI
        // thread, so the property change below happens there.
        if (IsPowerButtonActive)
        {
            if (!await DialogsService.ShowPowerConfirmationDialogAsync(_serviceProvider).ConfigureAwait(true))
            {
                return;
            }
        }

        // Only UpdateData re-enables this button, and only after a valid sample arrives.
        IsPowerButtonEnabled = false;

        await Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), id,
            new BoolCommand(Commands.Commands.PayloadPower, IsPowerButtonActive))).ConfigureAwait(false);
    }

    /// <summary>
    /// Stop then Start restarts the full interval, which postpones the watchdog's next firing.
    /// </summary>
    private void ResetTimer()
    {
        _payloadPowerTimer.Stop();
        _payloadPowerTimer.Start();
    }

    #region Properties

    [ObservableProperty]
    private bool _isDaqEnabled;
    
    [ObservableProperty]
    private bool _isPowerButtonActive;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SwitchPowerStateCommand))]
    private bool _isPowerButtonEnabled;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RecordDaqCommand))]
    private bool _isRecordEnabled;

    #endregion
}

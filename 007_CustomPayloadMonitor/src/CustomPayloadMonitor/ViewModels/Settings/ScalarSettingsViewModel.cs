/*
 * Edits a scalar widget's display name, short name and measurement, and reads and writes its
 * vehicle-side settings by sending commands to the connected vehicle. Initialize loads the stored
 * and default file settings into the bound properties and starts a background loop. That loop
 * waits for a refresh, then writes default values for settings the vehicle never reported. Save
 * and Reset first persist the local fields, then send set commands, re-request missing values and
 * offer an app reload. Each setting's property changes re-evaluate the commands' enabled state
 * through a handler attached when the setting enters Settings.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Internal.Models.Logging;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Properties;
using Stat.Common;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Settings;

internal sealed partial class ScalarSettingsViewModel : BaseSettingsViewModel
{
    /// <summary>
    /// Polling interval of InitialCreateLoopAsync: each pass of the loop waits this long before
    /// checking state again.
    /// </summary>
    private static readonly TimeSpan s_initialCreateTimeout = TimeSpan.FromSeconds(5.0);
    private readonly IServiceProvider _serviceProvider;
    private readonly ISettingsService _settingsService;
    private readonly LinkViewModel _linkViewModel;
    private readonly ICommandSenderService _commandSenderService;
    /// <summary>
    /// Reset copies these default values into the current settings, and CanResetSettings compares
    /// the bound properties against them.
    /// </summary>
    private ScalarWidgetFileSettings _defaultScalarWidgetFileSettings = new ScalarWidgetFileSettings();
    /// <summary>
    /// Stored settings object that Save and Reset write into before the settings service persists
    /// it, and the baseline CanSaveSettings compares edits against.
    /// </summary>
    private ScalarWidgetFileSettings _currentScalarWidgetFileSettings = new ScalarWidgetFileSettings();
    /// <summary>
    /// Ends InitialCreateLoopAsync once defaults were sent or the vehicle already reported a
    /// non-singleton value.
    /// </summary>
    private bool _initialCreateExecuted;
    /// <summary>
    /// Set after any refresh completes, so the initial-create loop only acts once the vehicle has
    /// been queried at least once.
    /// </summary>
    private bool _refreshExecuted;

    /// <summary>
    /// Each of the three edited fields is required and non-empty, and every change re-queries
    /// whether Save and Reset can run.
    /// </summary>
    [ObservableProperty]
    [NotifyDataErrorInfo]
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "ErrorNameRequired", AllowEmptyStrings = false)]
    [NotifyCanExecuteChangedFor(nameof(SaveSettingsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetSettingsCommand))]
    private string _displayName = null!;

    [ObservableProperty]
    [NotifyDataErrorInfo]
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "ErrorShortNameRequired", AllowEmptyStrings = false)]
    [NotifyCanExecuteChangedFor(nameof(SaveSettingsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetSettingsCommand))]
    private string _displayShortName = null!;

    [ObservableProperty]
    [NotifyDataErrorInfo]
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "ErrorMeasurementRequired", AllowEmptyStrings = false)]
    [NotifyCanExecuteChangedFor(nameof(SaveSettingsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetSettingsCommand))]
    private string _measurement = null!;

    public ScalarSettingsViewModel(IServiceProvider serviceProvider,
                                   ISettingsService settingsService,
                                   LinkViewModel linkViewModel,
                                   ICommandSenderService commandSenderService)
    {
        _serviceProvider = Check.NotNull(serviceProvider);
        _settingsService = Check.NotNull(settingsService);
        _linkViewModel = Check.NotNull(linkViewModel);
        _commandSenderService = Check.NotNull(commandSenderService);
        // Settings added later get the handler attached and removed ones get it detached, so
        // enabled states follow each setting's DataReceived and value changes. Other actions, such
        // as Reset or Replace, are not handled here.
        Settings.CollectionChanged += (object? _,
                                       NotifyCollectionChangedEventArgs args) =>
        {
            switch (args?.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (args.NewItems != null)
                    {
                        foreach (BaseSettingViewModel setting in args.NewItems)
                        {
                            setting.PropertyChanged += OnSettingPropertyChanged;
                        }
                    }

                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (args.OldItems != null)
                    {
                        foreach (BaseSettingViewModel setting in args.OldItems)
                        {
                            setting.PropertyChanged -= OnSettingPropertyChanged;
                        }
                    }

                    break;
            }
        };
    }

    /// <summary>
    /// Any property change on a setting can alter CanBeSaved, CanBeReset or DataReceived, so all
    /// three dependent commands re-check CanExecute.
    /// </summary>
    private void OnSettingPropertyChanged(object? sender,
                                          PropertyChangedEventArgs args)
    {
        RefreshSettingsCommand.NotifyCanExecuteChanged();
        ResetSettingsCommand.NotifyCanExecuteChanged();
        SaveSettingsCommand.NotifyCanExecuteChanged();
    }

    /// <summary>
    /// Must run before the commands are used, because it replaces the placeholder settings objects
    /// that the Can* methods compare against.
    /// </summary>
    internal void Initialize(ScalarWidgetFileSettings scalarWidgetFileSettings,
                             ScalarWidgetFileSettings defaultScalarWidgetFileSettings)
    {
        _currentScalarWidgetFileSettings = Check.NotNull(scalarWidgetFileSettings);
        _defaultScalarWidgetFileSettings = Check.NotNull(defaultScalarWidgetFileSettings);
        // The display name comes from the identifier rather than from a field of the file
        // settings, matching where Save and Reset store it.
        Identifier = _currentScalarWidgetFileSettings.Identifier;
        DisplayName = Identifier.DisplayName;
        DisplayShortName = _currentScalarWidgetFileSettings.DisplayShortName;
        Measurement = _currentScalarWidgetFileSettings.Measurement;
        // Subsequent attempts to create initial combination of settings
        Task.Run(InitialCreateLoopAsync);
    }

    /// <summary>
    /// With allSettings true, every setting is cleared and requested again; with false, only
    /// settings still lacking data are requested. For example, with four settings and one missing,
    /// false sends a single GetSettingsCommand. Nothing is sent without a current vehicle id.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRefreshSettings))]
    private async Task RefreshSettingsAsync(bool allSettings)
    {
        int? id = _linkViewModel.CurrentVehicleId;
        if (!id.HasValue)
        {
            return;
        }

        if (allSettings)
        {
            foreach (BaseSettingViewModel setting in Settings)
            {
                setting.DataReceived = false;
            }

            // Requests run in parallel on pool threads, and the method resumes only after all
            // sends finish; ConfigureAwait(false) lets the continuation run off the UI thread.
            await Task.WhenAll(Settings.Select(setting => Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(),
                                                                                                           id.Value,
                                                                                                           new GetSettingsCommand(setting.CommandGroupName,
                                                                                                                                  setting.CommandSettingName)))))
                        .ConfigureAwait(false);

            _refreshExecuted = true;

            return;
        }

        await Task.WhenAll(Settings.Where(setting => !setting.DataReceived)
                                   .Select(setting => Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(),
                                                                                                       id.Value,
                                                                                                       new GetSettingsCommand(setting.CommandGroupName,
                                                                                                                              setting.CommandSettingName)))))
                    .ConfigureAwait(false);

        _refreshExecuted = true;
    }

    /// <summary>
    /// With allSettings false and every setting already received, the command is disabled because
    /// there would be nothing to request.
    /// </summary>
    private bool CanRefreshSettings(bool allSettings)
        => _linkViewModel.CurrentVehicleId.HasValue && (allSettings || Settings.Any(setting => !setting.DataReceived));

    /// <summary>
    /// Local fields are reset and saved before any vehicle check or confirmation, so they revert
    /// even when no vehicle is connected or the dialog is declined.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanResetSettings))]
    private async Task ResetSettingsAsync()
    {
        // Call with default values
        _currentScalarWidgetFileSettings.Identifier.DisplayName = _defaultScalarWidgetFileSettings.Identifier.DisplayName;
        _currentScalarWidgetFileSettings.DisplayShortName = _defaultScalarWidgetFileSettings.DisplayShortName;
        _currentScalarWidgetFileSettings.Measurement = _defaultScalarWidgetFileSettings.Measurement;
        _settingsService.SaveSettings();
        // Re-reads the just-reset values into the bound properties; this also starts another
        // initial-create loop.
        Initialize(_currentScalarWidgetFileSettings,
                   _defaultScalarWidgetFileSettings);
        int? id = _linkViewModel.CurrentVehicleId;
        if (!id.HasValue)
        {
            return;
        }

        // ConfigureAwait(true) keeps the continuation on the UI context, where the setting flags
        // and commands are touched afterwards.
        if (!await DialogsService.ShowResetSettingsConfirmationDialogAsync(_serviceProvider).ConfigureAwait(true))
        {
            return;
        }

        List<Task> tasks = new List<Task>();
        // Only settings reporting CanBeReset get their default value sent; clearing DataReceived
        // first lets the refresh below re-request them.
        foreach (BaseSettingViewModel setting in Settings.Where(setting => setting.CanBeReset))
        {
            setting.DataReceived = false;
            tasks.Add(Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(),
                                                                       id.Value,
                                                                       new SetSettingsCommand(setting.CommandGroupName,
                                                                                              setting.CommandSettingName,
                                                                                              setting.DefaultDataToString()))));
        }

        await Task.WhenAll(tasks).ConfigureAwait(true);

        // A partial refresh re-reads only the settings whose DataReceived was cleared, confirming
        // what the vehicle now holds.
        await RefreshSettingsCommand.ExecuteAsync(false).ConfigureAwait(true);

        // When no set commands were sent, the vehicle configuration did not change, so no reload
        // is offered.
        if (tasks.Count == 0)
        {
            return;
        }

        if (!await DialogsService.ShowReloadConfirmationDialogAsync(_serviceProvider).ConfigureAwait(true))
        {
            return;
        }

        await ReloadAsync().ConfigureAwait(true);
    }

    /// <summary>
    /// Enabled when any local field differs from its default, or when a vehicle is connected and
    /// some setting can be reset.
    /// </summary>
    private bool CanResetSettings()
        => DisplayName != _defaultScalarWidgetFileSettings.Identifier.DisplayName
        || DisplayShortName != _defaultScalarWidgetFileSettings.DisplayShortName
        || Measurement != _defaultScalarWidgetFileSettings.Measurement
        || (_linkViewModel.CurrentVehicleId.HasValue && Settings.Any(setting => setting.CanBeReset));

    [RelayCommand(CanExecute = nameof(CanSaveSettings))]
    private async Task SaveSettingsAsync()
    {
        // Validate.NotNull guards the copy into the stored settings; the Required attributes have
        // already blocked empty values through CanSaveSettings.
        _currentScalarWidgetFileSettings.Identifier.DisplayName = Validate.NotNull(DisplayName);
        _currentScalarWidgetFileSettings.DisplayShortName = Validate.NotNull(DisplayShortName);
        _currentScalarWidgetFileSettings.Measurement = Validate.NotNull(Measurement);
        // Persists the local fields before any vehicle work, so they are saved even when no
        // vehicle is connected.
        _settingsService.SaveSettings();
        int? id = _linkViewModel.CurrentVehicleId;
        if (!id.HasValue)
        {
            return;
        }

        List<Task> tasks = new List<Task>();
        // Only settings with CanBeSaved send their current value; DataReceived is cleared so the
        // following partial refresh reads each one back.
        foreach (BaseSettingViewModel setting in Settings.Where(setting => setting.CanBeSaved))
        {
            setting.DataReceived = false;
            tasks.Add(Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(),
                                                                       id.Value,
                                                                       new SetSettingsCommand(setting.CommandGroupName,
                                                                                              setting.CommandSettingName,
                                                                                              setting.DataToString()))));
        }

        await Task.WhenAll(tasks).ConfigureAwait(true);

        await RefreshSettingsCommand.ExecuteAsync(false).ConfigureAwait(true);

        if (tasks.Count == 0)
        {
            return;
        }

        if (!await DialogsService.ShowReloadConfirmationDialogAsync(_serviceProvider).ConfigureAwait(true))
        {
            return;
        }

        await ReloadAsync().ConfigureAwait(true);
    }

    /// <summary>
    /// Runs validation on every CanExecute query, which also surfaces error messages for the
    /// required fields in the view.
    /// </summary>
    private bool CanSaveSettings()
    {
        ValidateAllProperties();

        // Saving needs valid fields plus either a local field differing from the stored settings
        // or a connected vehicle with a savable setting.
        return !HasErrors
            && (DisplayName != _currentScalarWidgetFileSettings.Identifier.DisplayName
            || DisplayShortName != _currentScalarWidgetFileSettings.DisplayShortName
            || Measurement != _currentScalarWidgetFileSettings.Measurement
            || (_linkViewModel.CurrentVehicleId.HasValue && Settings.Any(setting => setting.CanBeSaved)));
    }

    /// <summary>
    /// Asks the vehicle to reload its app, which Save and Reset offer after changing vehicle
    /// settings; without a vehicle id nothing is sent.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanReload))]
    private async Task ReloadAsync()
    {
        int? id = _linkViewModel.CurrentVehicleId;
        if (!id.HasValue)
        {
            return;
        }

        await Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(),
                                                               id.Value,
                                                               new SimpleCommand(Commands.Commands.ReloadApp)))
                    .ConfigureAwait(true);
    }

    private bool CanReload()
        => _linkViewModel.CurrentVehicleId.HasValue;

    /// <summary>
    /// Runs on a pool thread, started by Task.Run in Initialize. Each pass sleeps five seconds and
    /// does nothing until a refresh has completed.
    /// </summary>
    private async Task InitialCreateLoopAsync()
    {
        while (!_initialCreateExecuted)
        {
            await Task.Delay(s_initialCreateTimeout).ConfigureAwait(false);
            if (!_refreshExecuted)
            {
                continue;
            }

            // If any non-singleton setting already reported data, the vehicle is taken to already
            // hold a configuration and no defaults are written.
            if (Settings.Any(s => !s.Singleton && s.DataReceived))
            {
                _initialCreateExecuted = true;

                break;
            }

            // Initial creation if vehicle is connected
            int? id = _linkViewModel.CurrentVehicleId;
            // Without a connected vehicle the loop keeps polling, so defaults are sent later once
            // a vehicle appears after a refresh.
            if (id.HasValue)
            {
                List<Task> tasks = new List<Task>();
                // For example, if a refresh ran and three non-singleton settings still lack data,
                // three SetSettingsCommand messages carrying default values are sent in parallel.
                foreach (BaseSettingViewModel setting in Settings.Where(s => !s.Singleton
                                                                              && !s.DataReceived))
                {
                    // The change is marshalled to the UI thread because its PropertyChanged
                    // handler notifies commands that the view observes.
                    Dispatcher.UIThread.Invoke(() => setting.DataReceived = false);
                    tasks.Add(Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(),
                                                                               id.Value,
                                                                               new SetSettingsCommand(setting.CommandGroupName,
                                                                                                      setting.CommandSettingName,
                                                                                                      setting.DefaultDataToString()))));
                }

                await Task.WhenAll(tasks).ConfigureAwait(false);
                // Post queues the partial refresh on the UI thread without waiting, so the loop
                // ends before those values are read back.
                Dispatcher.UIThread.Post(() => RefreshSettingsCommand.Execute(false));
                _initialCreateExecuted = true;
            }
        }
    }
}

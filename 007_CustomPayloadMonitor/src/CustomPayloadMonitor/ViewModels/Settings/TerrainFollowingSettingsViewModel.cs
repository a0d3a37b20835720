/*
 * Backs the terrain-following widget settings page. It edits the widget's display name and short
 * name, which live in file settings persisted through the settings service. It also drives the
 * vehicle-side settings in the inherited Settings collection by sending get and set commands to
 * the current vehicle. Initialize must run first: it loads the names and starts a background loop
 * that pushes default values to non-singleton settings when a refresh has run and none of them
 * reports data. Save and reset write the local names first, then send set commands, re-request
 * missing values and may offer a reload.
 */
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
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Avalonia.Threading;

namespace CustomPayloadMonitor.ViewModels.Settings;

internal sealed partial class TerrainFollowingSettingsViewModel : BaseSettingsViewModel
{
    private readonly IServiceProvider                  _serviceProvider;
    private readonly ISettingsService                  _settingsService;
    private readonly LinkViewModel                     _linkViewModel;
    private readonly ICommandSenderService             _commandSenderService;
    /// <summary>
    /// Set once InitialCreateLoopAsync finishes, either because data arrived or because defaults
    /// were pushed; it is that loop's exit condition.
    /// </summary>
    private          bool                              _initialCreateExecuted;
    /// <summary>
    /// Set after each refresh completes; until then the background loop keeps waiting without
    /// looking at the settings.
    /// </summary>
    private          bool                              _refreshExecuted;

    /// <summary>
    /// Required with empty strings disallowed, so clearing the field raises a validation error that
    /// disables save; each change re-queries both save and reset.
    /// </summary>
    [ObservableProperty]
    [NotifyDataErrorInfo]
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorNameRequired), AllowEmptyStrings = false)]
    [NotifyCanExecuteChangedFor(nameof(SaveSettingsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetSettingsCommand))]
    private string _displayName = default!;

    [ObservableProperty]
    [NotifyDataErrorInfo]
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorShortNameRequired), AllowEmptyStrings = false)]
    [NotifyCanExecuteChangedFor(nameof(SaveSettingsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetSettingsCommand))]
    private string _displayShortName = default!;

    /// <summary>
    /// Reset copies its names from here. This empty instance is replaced in Initialize, and
    /// CanResetSettings compares the edited names against it.
    /// </summary>
    private TerrainFollowingWidgetFileSettings _defaultTerrainFollowingWidgetFileSettings = new TerrainFollowingWidgetFileSettings();

    /// <summary>
    /// The instance that save and reset write into before the settings service persists it. Save
    /// stays enabled while the edited names differ from it.
    /// </summary>
    private TerrainFollowingWidgetFileSettings _currentTerrainFollowingWidgetFileSettings = new TerrainFollowingWidgetFileSettings();

    /// <summary>
    /// Interval between checks in InitialCreateLoopAsync; the first check happens only after one
    /// full interval.
    /// </summary>
    private static readonly TimeSpan s_initialCreateTimeout = TimeSpan.FromSeconds(5);


    public TerrainFollowingSettingsViewModel(IServiceProvider   serviceProvider,
                                             ISettingsService   settingsService,
                                             LinkViewModel      linkViewModel,
                                             ICommandSenderService commandSenderService)
    {
        _serviceProvider      = Check.NotNull(serviceProvider,      nameof(serviceProvider));
        _settingsService      = Check.NotNull(settingsService,      nameof(settingsService));
        _linkViewModel        = Check.NotNull(linkViewModel,        nameof(linkViewModel));
        _commandSenderService = Check.NotNull(commandSenderService, nameof(commandSenderService));
        // Added settings are subscribed and removed ones unsubscribed, so an edit to any vehicle
        // setting re-evaluates the save command; only Add and Remove actions are handled.
        Settings.CollectionChanged += (_, args) =>
        {
            switch (args.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add when
                    args.NewItems is not null:
                    if (args.NewItems != null)
                    {
                        foreach (var item in args.NewItems)
                        {
                            ((BaseSettingViewModel)item).PropertyChanged += OnSettingPropertyChanged;
                        }
                    }

                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove when args.OldItems is not null:
                    if (args.OldItems != null)
                    {
                        foreach (var item in args.OldItems)
                        {
                            ((BaseSettingViewModel)item).PropertyChanged -= OnSettingPropertyChanged;
                        }
                    }

                    break;
            }
        };
    }


    /// <summary>
    /// Raised for any property of any setting. It re-evaluates save and revalidates both names so
    /// their error state stays current.
    /// </summary>
    private void OnSettingPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        SaveSettingsCommand.NotifyCanExecuteChanged();
        ValidateProperty(DisplayName,      nameof(DisplayName));
        ValidateProperty(DisplayShortName, nameof(DisplayShortName));
    }


    /// <summary>
    /// Replaces both settings objects and copies the names into the bound properties, which fires
    /// validation and command updates. It then starts the background loop without awaiting it. Null
    /// arguments are rejected by Check.NotNull.
    /// </summary>
    internal void Initialize(TerrainFollowingWidgetFileSettings terrainFollowingWidgetFileSettings, TerrainFollowingWidgetFileSettings defaultTerrainFollowingWidgetFileSettings)
    {
        _currentTerrainFollowingWidgetFileSettings = Check.NotNull(terrainFollowingWidgetFileSettings,     nameof(terrainFollowingWidgetFileSettings));
        _defaultTerrainFollowingWidgetFileSettings = Check.NotNull(defaultTerrainFollowingWidgetFileSettings, nameof(defaultTerrainFollowingWidgetFileSettings));
        Identifier                                 = _currentTerrainFollowingWidgetFileSettings.Identifier;
        DisplayName                                = Identifier.DisplayName;
        DisplayShortName                           = _currentTerrainFollowingWidgetFileSettings.DisplayShortName;
        _ = Task.Run(InitialCreateLoopAsync);
    }


    /// <summary>
    /// Example: with a vehicle connected and every setting marked DataReceived, a partial refresh
    /// (false) is disabled while a full refresh (true) stays enabled; with no vehicle both are
    /// disabled.
    /// </summary>
    private bool CanRefreshSettings(bool allSettings) => _linkViewModel.CurrentVehicleId.HasValue && (allSettings || Settings.Any(static setting => !setting.DataReceived));

    [RelayCommand(CanExecute = nameof(CanRefreshSettings))]
    private async Task RefreshSettingsAsync(bool allSettings)
    {
        // The id is read once, so every command in this call targets the same vehicle.
        var vehicleId = _linkViewModel.CurrentVehicleId;
        if (!vehicleId.HasValue)
        {
            return;
        }

        if (allSettings)
        {
            // Flags are cleared first, so every setting counts as pending until new data arrives.
            foreach (var setting in Settings)
            {
                setting.DataReceived = false;
            }

            // One get command per setting, each run on the thread pool and awaited together.
            // Because of ConfigureAwait(false), the flag below may be set off the UI thread.
            await Task.WhenAll(Settings.Select(setting => Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), vehicleId.Value,
                                                                                                           new GetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName))))
                                       .ToArray())
                              .ConfigureAwait(false);
            _refreshExecuted = true;
        }
        else
        {
            // A partial refresh asks only for settings still missing data.
            await Task.WhenAll(Settings.Where(static setting => !setting.DataReceived)
                                       .Select(setting => Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), vehicleId.Value,
                                                                                                           new GetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName)))))
                              .ConfigureAwait(false);
            _refreshExecuted = true;
        }
    }


    /// <summary>
    /// Enabled when either name differs from the defaults, or when a vehicle is connected and at
    /// least one setting reports it can be reset.
    /// </summary>
    private bool CanResetSettings() => DisplayName      != _defaultTerrainFollowingWidgetFileSettings.Identifier.DisplayName || DisplayShortName != _defaultTerrainFollowingWidgetFileSettings.DisplayShortName
                                   || (_linkViewModel.CurrentVehicleId.HasValue && Settings.Any(static setting => setting.CanBeReset));

    [RelayCommand(CanExecute = nameof(CanResetSettings))]
    private async Task ResetSettingsAsync()
    {
        // The local names are reset and saved before any confirmation, so declining the dialog
        // below still keeps this part of the reset.
        _currentTerrainFollowingWidgetFileSettings.Identifier.DisplayName = _defaultTerrainFollowingWidgetFileSettings.Identifier.DisplayName;
        _currentTerrainFollowingWidgetFileSettings.DisplayShortName       = _defaultTerrainFollowingWidgetFileSettings.DisplayShortName;

        _settingsService.SaveSettings();
        // Pushes the reset names back into the bound properties. The loop this starts ends at once
        // if the initial push has already happened.
        Initialize(_currentTerrainFollowingWidgetFileSettings, _defaultTerrainFollowingWidgetFileSettings);

        var vehicleId = _linkViewModel.CurrentVehicleId;
        if (!vehicleId.HasValue)
        {
            return;
        }

        // The vehicle-side reset proceeds only if the user confirms. ConfigureAwait(true) keeps
        // later dialogs on the captured context.
        var dialogResult = await DialogsService.ShowResetSettingsConfirmationDialogAsync(_serviceProvider)
                                               .ConfigureAwait(true);

        if (!dialogResult)
        {
            return;
        }

        var tasks = new List<Task>();
        foreach (var setting in Settings.Where(static setting => setting.CanBeReset))
        {
            // Each reset setting is marked pending, so the partial refresh below re-reads its
            // value from the vehicle.
            setting.DataReceived = false;
            tasks.Add(Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), vehicleId.Value, new SetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName, setting.DefaultDataToString()))));
        }

        await Task.WhenAll(tasks)
                  .ConfigureAwait(true);

        // Fetches only settings still lacking data: those just reset plus any never received.
        await RefreshSettingsCommand.ExecuteAsync(false)
                                    .ConfigureAwait(true);

        // If nothing was sent to the vehicle, no reload is offered.
        if (tasks.Count == 0)

        {
            return;
        }

        var reloadResult = await DialogsService.ShowReloadConfirmationDialogAsync(_serviceProvider)
                                               .ConfigureAwait(true);

        if (!reloadResult)
        {
            return;
        }

        await ReloadAsync()
            .ConfigureAwait(true);
    }


    /// <summary>
    /// Runs full validation as a side effect whenever the command's state is queried, so name
    /// errors surface as soon as save is re-evaluated.
    /// </summary>
    private bool CanSaveSettings()
    {
        ValidateAllProperties();
        // Example: an empty display name sets HasErrors and disables save even if a vehicle
        // setting is ready to be saved.
        return !HasErrors && (DisplayName      != _currentTerrainFollowingWidgetFileSettings.Identifier.DisplayName || DisplayShortName != _currentTerrainFollowingWidgetFileSettings.DisplayShortName
                              || (_linkViewModel.CurrentVehicleId.HasValue && Settings.Any(static setting => setting.CanBeSaved)));
    }

    [RelayCommand(CanExecute = nameof(CanSaveSettings))]
    private async Task SaveSettingsAsync()
    {
        // The names are checked before being written into the file settings, which are then
        // persisted.
        _currentTerrainFollowingWidgetFileSettings.Identifier.DisplayName = Validate.NotNull(DisplayName,      nameof(DisplayName));
        _currentTerrainFollowingWidgetFileSettings.DisplayShortName       = Validate.NotNull(DisplayShortName, nameof(DisplayShortName));

        _settingsService.SaveSettings();

        // With no vehicle connected, only the names are saved.
        var vehicleId = _linkViewModel.CurrentVehicleId;
        if (!vehicleId.HasValue)
        {
            return;
        }

        var tasks     = new List<Task>();
        foreach (var setting in Settings.Where(static setting => setting.CanBeSaved))
        {
            // Marked pending, so the refresh below reads back the value the vehicle actually
            // holds.
            setting.DataReceived = false;
            // DataToString sends the edited value, where reset sends DefaultDataToString.
            tasks.Add(Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), vehicleId.Value, new SetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName, setting.DataToString()))));
        }

        await Task.WhenAll(tasks)
                  .ConfigureAwait(true);

        await RefreshSettingsCommand.ExecuteAsync(false)
                                    .ConfigureAwait(true);

        if (tasks.Count == 0)

        {
            return;
        }

        var dialogResult = await DialogsService.ShowReloadConfirmationDialogAsync(_serviceProvider)
                                               .ConfigureAwait(true);

        if (!dialogResult)
        {
            return;
        }

        await ReloadAsync()
            .ConfigureAwait(true);
    }


    /// <summary>
    /// Reload only needs a connected vehicle.
    /// </summary>
    private bool CanReload() => _linkViewModel.CurrentVehicleId.HasValue;

    [RelayCommand(CanExecute = nameof(CanReload))]
    private async Task ReloadAsync()
    {
        var vehicleId = _linkViewModel.CurrentVehicleId;
        if (!vehicleId.HasValue)
        {
            return;
        }

        // Sends a bare Reload command to the current vehicle from the thread pool.
        await Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), vehicleId.Value, new SimpleCommand(Commands.Commands.Reload)))
                  .ConfigureAwait(true);
    }

    /// <summary>
    /// Polls each interval until it completes once. It first waits for a refresh to have run. It
    /// stops if any non-singleton setting already has data; otherwise, when a vehicle is connected,
    /// it writes default values to each non-singleton setting still lacking data.
    /// </summary>
    private async Task InitialCreateLoopAsync()
    {
        while (!_initialCreateExecuted)
        {
            await Task.Delay(s_initialCreateTimeout)
                      .ConfigureAwait(false);

            if (!_refreshExecuted)
            {
                continue;
            }

            // Data reported by the vehicle ends the loop without pushing any defaults.
            if (Settings.Any(static s => !s.Singleton && s.DataReceived))
            {
                _initialCreateExecuted = true;
                break;
            }

            var vehicleId = _linkViewModel.CurrentVehicleId;
            // With no vehicle connected the loop keeps polling instead of finishing.
            if (!vehicleId.HasValue)
            {
                continue;
            }

            var tasks = new List<Task>();
            foreach (var setting in Settings.Where(static s => !s.Singleton && !s.DataReceived))
            {
                // The flag is written through the UI dispatcher because this loop runs on the
                // thread pool; Invoke blocks until the UI thread has applied it.
                Dispatcher.UIThread.Invoke(() => setting.DataReceived = false);
                tasks.Add(Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), vehicleId.Value, new SetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName, setting.DefaultDataToString()))));
            }

            await Task.WhenAll(tasks)
                      .ConfigureAwait(false);

            // The follow-up refresh is posted to the UI thread without waiting. The loop then
            // marks itself done, even when no defaults were sent.
            Dispatcher.UIThread.Post(() => RefreshSettingsCommand.Execute(false));
            _initialCreateExecuted = true;
        }
    }
}

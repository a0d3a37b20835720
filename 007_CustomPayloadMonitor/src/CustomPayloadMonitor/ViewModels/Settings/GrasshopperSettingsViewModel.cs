/*
 * This view model edits one Grasshopper widget file's display name and short name, and sends
 * setting values to the currently linked vehicle through the command sender service. Initialize
 * loads the current and default file settings and starts a background loop. A property change on
 * any setting in Settings makes all four commands re-check whether they can run. Save and reset
 * first store the names locally, then, only when a vehicle id is present, send set-commands for
 * eligible settings, re-request the settings that have no data yet, and offer a reload. The
 * background loop waits for a completed refresh, then writes default values for non-singleton
 * settings that still have no data.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Internal.Models.Logging;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Properties;
using Stat.Common;
using Stat.Diagnostics;
using Avalonia.Threading;
using Stat.Logging;
using System.Collections.Specialized;
using CommunityToolkit.Mvvm.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace CustomPayloadMonitor.ViewModels.Settings;

internal sealed partial class GrasshopperSettingsViewModel : BaseSettingsViewModel
{
    private readonly IServiceProvider _serviceProvider;
    private readonly ISettingsService _settingsService;
    private readonly LinkViewModel _linkViewModel;
    private readonly ICommandSenderService _commandSenderService;
    /// <summary>
    /// Set once the background loop has finished its work; any later loop started by Initialize
    /// then exits right after its first delay.
    /// </summary>
    private bool _initialCreateExecuted;
    /// <summary>
    /// Set after any refresh finishes sending its requests; the background loop does nothing until
    /// this is true.
    /// </summary>
    private bool _refreshExecuted;

    /// <summary>
    /// Required and non-empty; a change re-checks Save and Reset and updates the validation errors.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveSettingsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetSettingsCommand))]
    [Required(
        ErrorMessageResourceType = typeof(Resources),
        ErrorMessageResourceName = nameof(Resources.ErrorNameRequired),
        AllowEmptyStrings = false)]
    [NotifyDataErrorInfo]
    private string? _displayName;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveSettingsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetSettingsCommand))]
    [Required(
        ErrorMessageResourceType = typeof(Resources),
        ErrorMessageResourceName = nameof(Resources.ErrorShortNameRequired),
        AllowEmptyStrings = false)]
    [NotifyDataErrorInfo]
    private string? _displayShortName;

    /// <summary>
    /// Replaced by Initialize; Save and Reset write the edited names into the current instance
    /// before asking the settings service to save.
    /// </summary>
    private GrasshopperWidgetFileSettings _defaultGrasshopperWidgetFileSettings = new();
    private GrasshopperWidgetFileSettings _currentGrasshopperWidgetFileSettings = new();

    /// <summary>
    /// Delay before each check in the background loop, so the first check happens five seconds
    /// after Initialize.
    /// </summary>
    private static readonly TimeSpan s_initialCreateTimeout = TimeSpan.FromSeconds(5);

    public GrasshopperSettingsViewModel(IServiceProvider serviceProvider, ISettingsService settingsService, LinkViewModel linkViewModel, ICommandSenderService commandSenderService)
    {
        _serviceProvider = Check.NotNull(serviceProvider, nameof(serviceProvider));
        _settingsService = Check.NotNull(settingsService, nameof(settingsService));
        _linkViewModel = Check.NotNull(linkViewModel, nameof(linkViewModel));
        _commandSenderService = Check.NotNull(commandSenderService, nameof(commandSenderService));

        // Subscribes each added setting to OnSettingPropertyChanged and unsubscribes each removed
        // one; other collection actions leave the subscriptions as they are.
        Settings.CollectionChanged += (_, args) =>
        {
            switch (args?.Action)
            {
                case NotifyCollectionChangedAction.Add when args.NewItems is not null:
                    {
                        foreach (BaseSettingViewModel item in args.NewItems)
                        {
                            item.PropertyChanged += OnSettingPropertyChanged;
                        }

                        break;
                    }

                case NotifyCollectionChangedAction.Remove when args.OldItems is not null:
                    {
                        foreach (BaseSettingViewModel item in args.OldItems)
                        {
                            item.PropertyChanged -= OnSettingPropertyChanged;
                        }

                        break;
                    }
            }
        };
    }

    /// <summary>
    /// Runs again inside ResetSettingsAsync, and every call starts a new background loop that is
    /// not awaited.
    /// </summary>
    internal void Initialize (GrasshopperWidgetFileSettings grasshopperWidgetFileSettings,
        GrasshopperWidgetFileSettings defaultGrasshopperWidgetFileSettings)
    {
        _currentGrasshopperWidgetFileSettings = Check.NotNull(grasshopperWidgetFileSettings, nameof(grasshopperWidgetFileSettings));
        _defaultGrasshopperWidgetFileSettings = Check.NotNull(defaultGrasshopperWidgetFileSettings, nameof(defaultGrasshopperWidgetFileSettings));
        Identifier = _currentGrasshopperWidgetFileSettings.Identifier;
        DisplayName = Identifier.DisplayName;
        DisplayShortName = _currentGrasshopperWidgetFileSettings.DisplayShortName;
        _ = Task.Run(InitialCreateLoopAsync);
    }

    /// <summary>
    /// Needs a linked vehicle; with allSettings false it also needs at least one setting that has
    /// not received data.
    /// </summary>
    private bool CanRefreshSettings(bool allSettings)
    {
        return _linkViewModel.CurrentVehicleId.HasValue
               && (
                   allSettings
                   || Settings.Any(setting => !setting.DataReceived)
               );
    }

    /// <summary>
    /// Any property change on a setting may change what each command allows, so all four re-check.
    /// </summary>
    private void OnSettingPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        RefreshSettingsCommand.NotifyCanExecuteChanged();
        ResetSettingsCommand.NotifyCanExecuteChanged();
        SaveSettingsCommand.NotifyCanExecuteChanged();
        ReloadCommand.NotifyCanExecuteChanged();
    }

    [RelayCommand(CanExecute = nameof(CanRefreshSettings))]
    private async Task RefreshSettingsAsync (bool allSettings)
    {
        int? id = _linkViewModel.CurrentVehicleId;
        if (!id.HasValue)
        {
            return;
        }

        // A full refresh clears every DataReceived flag and then sends one GetSettingsCommand per
        // setting, each on its own Task.Run, all in parallel; with three settings this makes three
        // sends.
        if (allSettings)
        {
            foreach (BaseSettingViewModel setting in Settings)
            {
                setting.DataReceived = false;
            }

            await Task.WhenAll(Settings
                .Select(setting => Task.Run(() =>
                {
                    return _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(),
                        id.Value,
                        new GetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName));
                }))
                .ToArray()).ConfigureAwait(false);
            _refreshExecuted = true;
            return;
        }

        // A partial refresh requests only settings still lacking data, so settings that already
        // replied are not asked again.
        await Task.WhenAll(Settings
                .Where(setting => !setting.DataReceived)
                .Select(setting => Task.Run(() =>
                {
                    return _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(),
                        id.Value,
                        new GetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName));
                }))
                .ToArray()).ConfigureAwait(false);
        _refreshExecuted = true;
    }

    /// <summary>
    /// Enabled when either name differs from the defaults, or a vehicle is linked and some setting
    /// can be reset.
    /// </summary>
    private bool CanResetSettings()
    {
        return (DisplayName != _defaultGrasshopperWidgetFileSettings.Identifier.DisplayName ||
                DisplayShortName != _defaultGrasshopperWidgetFileSettings.DisplayShortName)
               || (_linkViewModel.CurrentVehicleId.HasValue
                   && Settings.Any(setting => setting.CanBeReset));
    }

    [RelayCommand(CanExecute = nameof(CanResetSettings))]
    private async Task ResetSettingsAsync()
    {
        // The names are reset and saved before the vehicle check and the dialog, so they stay
        // reset even if the user cancels the dialog or no vehicle is linked.
        _currentGrasshopperWidgetFileSettings.Identifier.DisplayName = _defaultGrasshopperWidgetFileSettings.Identifier.DisplayName;
        _currentGrasshopperWidgetFileSettings.DisplayShortName = _defaultGrasshopperWidgetFileSettings.DisplayShortName;
        _settingsService.SaveSettings();
        // Re-reads the reset names into the bound properties.
        Initialize(_currentGrasshopperWidgetFileSettings, _defaultGrasshopperWidgetFileSettings);

        int? id = _linkViewModel.CurrentVehicleId;
        if (!id.HasValue)
        {
            return;
        }

        if (!await DialogsService.ShowResetSettingsConfirmationDialogAsync(_serviceProvider).ConfigureAwait(true))
        {
            return;
        }

        List<Task> tasks = new();

        foreach (BaseSettingViewModel setting in Settings
                     .Where(setting => setting.CanBeReset))
        {
            // Clearing the flag makes the partial refresh below request this setting again, so its
            // value is read back after the default is written.
            setting.DataReceived = false;
            tasks.Add(Task.Run(() =>
            {
                return _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(),
                    id.Value,
                    new SetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName, setting.DefaultDataToString()));
            }));
        }

        // Waits for every set-command before the refresh, so the read-back follows the writes.
        await Task.WhenAll(tasks).ConfigureAwait(true);
        await RefreshSettingsCommand.ExecuteAsync(false).ConfigureAwait(true);

        // With nothing sent there is nothing on the vehicle to reload, so no reload prompt is
        // shown.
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
    /// Evaluating this also runs validation, so HasErrors is current when it is read; save is
    /// enabled when there are no errors and either a name differs from the stored one or a linked
    /// vehicle has a setting that can be saved.
    /// </summary>
    private bool CanSaveSettings()
    {
        ValidateAllProperties();
        return !HasErrors && ((DisplayName != _currentGrasshopperWidgetFileSettings.Identifier.DisplayName ||
                DisplayShortName != _currentGrasshopperWidgetFileSettings.DisplayShortName)
               || (_linkViewModel.CurrentVehicleId.HasValue
                   && Settings.Any(setting => setting.CanBeSaved)));
    }

    [RelayCommand(CanExecute = nameof(CanSaveSettings))]
    private async Task SaveSettingsAsync()
    {
        // The names are stored and saved locally whether or not a vehicle is linked.
        _currentGrasshopperWidgetFileSettings.Identifier.DisplayName = Validate.NotNull(DisplayName, nameof(DisplayName));
        _currentGrasshopperWidgetFileSettings.DisplayShortName = Validate.NotNull(DisplayShortName, nameof(DisplayShortName));
        _settingsService.SaveSettings();

        int? id = _linkViewModel.CurrentVehicleId;
        if (!id.HasValue)
        {
            return;
        }

        List<Task> tasks = new();

        foreach (BaseSettingViewModel setting in Settings
                                                  .Where(setting => setting.CanBeSaved))
        {
            // Cleared so the refresh below requests this setting again and shows the value the
            // vehicle now holds.
            setting.DataReceived = false;
            tasks.Add(Task.Run(() =>
            {
                return _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(),
                    id.Value,
                    new SetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName, setting.DataToString()));
            }));
        }

        await Task.WhenAll(tasks).ConfigureAwait(true);
        await RefreshSettingsCommand.ExecuteAsync(false).ConfigureAwait(true);

        // The reload prompt only appears after at least one setting was sent.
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

    private bool CanReload()
    {
        return _linkViewModel.CurrentVehicleId.HasValue;
    }

    [RelayCommand(CanExecute = nameof(CanReload))]
    private async Task ReloadAsync()
    {
        // Checked again because the vehicle link can drop between the can-execute check and the
        // run.
        int? id = _linkViewModel.CurrentVehicleId;
        if (!id.HasValue)
        {
            return;
        }

        await Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(),
            id.Value,
            new SimpleCommand(Commands.Commands.Reload))).ConfigureAwait(true);
    }

    private async Task InitialCreateLoopAsync()
    {
        // Runs on a background thread, checking every five seconds until one of its exits sets the
        // flag.
        while (!_initialCreateExecuted)
        {
            await Task.Delay(s_initialCreateTimeout).ConfigureAwait(false);

            // Waits until a refresh has run, so DataReceived reflects the vehicle's replies and
            // not only the initial flags.
            if (!_refreshExecuted)
            {
                continue;
            }

            // If any non-singleton setting already got data from the vehicle, nothing needs
            // writing and the loop ends.
            if (Settings.Any(s => !s.Singleton && s.DataReceived))
            {
                _initialCreateExecuted = true;
                break;
            }

            // Without a linked vehicle nothing can be sent, so the loop checks again after the
            // next delay.
            if (_linkViewModel.CurrentVehicleId is not { } lvm)
            {
                continue;
            }
            
            List<Task> tasks = [];
            
            foreach (BaseSettingViewModel setting in Settings
                         .Where(s => !s.Singleton && !s.DataReceived))
            {
                // The flag is set on the UI thread because its change raises PropertyChanged,
                // which leads to command can-execute updates; Invoke blocks until that is done.
                Dispatcher.UIThread.Invoke(() => setting.DataReceived = false);
                // Sends the setting's default value, one task per setting, all in parallel.
                tasks.Add(Task.Run(() =>
                {
                    return _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(),
                        lvm,
                        new SetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName, setting.DefaultDataToString()));
                }));
            }

            await Task.WhenAll(tasks).ConfigureAwait(false);
            // Post queues a partial refresh on the UI thread without waiting for it, so the loop
            // marks itself done before those requests are sent.
            Dispatcher.UIThread.Post(() => RefreshSettingsCommand.Execute(false));
            _initialCreateExecuted = true;
            break;
        }
    }
}

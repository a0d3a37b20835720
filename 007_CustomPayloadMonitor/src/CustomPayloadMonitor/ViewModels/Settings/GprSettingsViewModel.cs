/*
 * Edits one Gpr widget's display names and the settings of the connected vehicle, starting from
 * the current and default GprWidgetFileSettings passed to Initialize. Name edits are written into
 * the current file settings and persisted through ISettingsService. Setting values travel to the
 * vehicle as GetSettingsCommand and SetSettingsCommand objects through ICommandSenderService,
 * addressed by each setting's group and setting names. Each setting added to Settings is watched,
 * so any change re-evaluates the refresh, reset and save commands. Initialize must run first, and
 * it starts a background loop that writes defaults for non-singleton settings that report no data.
 * Saving or resetting vehicle settings can end with a vehicle reboot through ReloadAsync.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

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

/// <summary>
/// Gpr settings view model.
/// </summary>
internal sealed partial class GprSettingsViewModel
    : BaseSettingsViewModel
{
    private readonly IServiceProvider _serviceProvider;
    private readonly ISettingsService _settingsService;
    private readonly LinkViewModel _linkViewModel;
    private readonly ICommandSenderService _commandSenderService;

    /// <summary>
    /// Interval InitialCreateLoopAsync waits before each check.
    /// </summary>
    private static readonly TimeSpan s_initialCreateTimeout = TimeSpan.FromSeconds(5);
    /// <summary>
    /// Set once the initial loop has finished its work; it ends that loop, and loops started by
    /// later Initialize calls exit immediately.
    /// </summary>
    private bool _initialCreateExecuted;
    /// <summary>
    /// Set after each RefreshSettingsAsync run; the initial loop does nothing until then, so it
    /// only judges DataReceived after values were requested.
    /// </summary>
    private bool _refreshExecuted;

    /// <summary>
    /// Placeholders until Initialize replaces them; save and reset change the current object in
    /// place before SaveSettings persists it.
    /// </summary>
    private GprWidgetFileSettings _defaultGprWidgetFileSettings = new();
    private GprWidgetFileSettings _currentGprWidgetFileSettings = new();

    /// <summary>
    /// Required, so an empty string fails validation; each change re-queries Save and Reset so the
    /// buttons follow the edit.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorNameRequired), AllowEmptyStrings = false)]
    [NotifyCanExecuteChangedFor(nameof(SaveSettingsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetSettingsCommand))]
    [NotifyDataErrorInfo]
    [ObservableProperty]
    private string _displayName;

    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorShortNameRequired), AllowEmptyStrings = false)]
    [NotifyCanExecuteChangedFor(nameof(SaveSettingsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetSettingsCommand))]
    [NotifyDataErrorInfo]
    [ObservableProperty]
    private string _displayShortName;

    /// <summary>
    /// Initializes a new instance of the <see cref="GprSettingsViewModel"/> class.
    /// </summary>
    /// <param name="serviceProvider">The <see cref="IServiceProvider"/> object.</param>
    /// <param name="settingsService">The <see cref="ISettingsService"/> object.</param>
    /// <param name="linkViewModel">The <see cref="LinkViewModel"/> object.</param>
    /// <param name="commandSenderService">The <see cref="ICommandSenderService"/> object.</param>
    public GprSettingsViewModel(
        IServiceProvider serviceProvider,
        ISettingsService settingsService,
        LinkViewModel linkViewModel,
        ICommandSenderService commandSenderService)
    {
        _serviceProvider = Check.NotNull(serviceProvider, nameof(serviceProvider));
        _settingsService = Check.NotNull(settingsService, nameof(settingsService));
        _linkViewModel = Check.NotNull(linkViewModel, nameof(linkViewModel));
        _commandSenderService = Check.NotNull(commandSenderService, nameof(commandSenderService));

        // Only Add and Remove actions hook or unhook items, and each item is cast to
        // BaseSettingViewModel by the foreach.
        Settings.CollectionChanged += (_, args) =>
        {
            if (args is null)
            {
                return;
            }

            switch (args.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (args.NewItems is not null)
                    {
                        foreach (BaseSettingViewModel item in args.NewItems)
                        {
                            item.PropertyChanged += OnSettingPropertyChanged;
                        }
                    }

                    break;

                case NotifyCollectionChangedAction.Remove:
                    if (args.OldItems is not null)
                    {
                        foreach (BaseSettingViewModel item in args.OldItems)
                        {
                            item.PropertyChanged -= OnSettingPropertyChanged;
                        }
                    }

                    break;
            }
        };
    }

    /// <summary>
    /// Any property change on any setting, such as DataReceived flipping when a reply arrives,
    /// re-evaluates the three command states.
    /// </summary>
    private void OnSettingPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        RefreshSettingsCommand.NotifyCanExecuteChanged();
        ResetSettingsCommand.NotifyCanExecuteChanged();
        SaveSettingsCommand.NotifyCanExecuteChanged();
    }

    internal void Initialize(
        GprWidgetFileSettings gprWidgetFileSettings,
        GprWidgetFileSettings defaultGprWidgetFileSettings)
    {
        // ResetSettingsAsync calls this again to copy the reset names back into DisplayName and
        // DisplayShortName.
        _currentGprWidgetFileSettings = Check.NotNull(gprWidgetFileSettings, nameof(gprWidgetFileSettings));
        _defaultGprWidgetFileSettings = Check.NotNull(defaultGprWidgetFileSettings, nameof(defaultGprWidgetFileSettings));

        Identifier = _currentGprWidgetFileSettings.Identifier;
        DisplayName = Identifier.DisplayName;
        DisplayShortName = _currentGprWidgetFileSettings.DisplayShortName;

        // Fire-and-forget; a loop started after creation has finished sees _initialCreateExecuted
        // and exits at once.
        _ = Task.Run(InitialCreateLoopAsync);
    }

    /// <summary>
    /// Example: with a vehicle connected and allSettings false, three settings of which one has no
    /// data give true; with no vehicle the result is always false.
    /// </summary>
    private bool CanRefreshSettings(bool allSettings)
    {
        if (_linkViewModel.CurrentVehicleId.HasValue)
        {
            if (!allSettings)
            {
                return Settings.Any(setting => !setting.DataReceived);
            }

            return true;
        }

        return false;
    }

    [RelayCommand(CanExecute = nameof(CanRefreshSettings))]
    private async Task RefreshSettingsAsync(bool allSettings)
    {
        int? vehicleIdNullable = _linkViewModel.CurrentVehicleId;
        if (!vehicleIdNullable.HasValue)
        {
            return;
        }

        // A full refresh first clears every DataReceived so each setting shows as pending, then
        // requests all settings in parallel.
        if (allSettings)
        {
            foreach (BaseSettingViewModel setting in Settings)
            {
                setting.DataReceived = false;
            }

            await Task.WhenAll(
                Settings.Select(setting => Task.Run(() => _commandSenderService.SendCommand(
                    LoggerName.SkyHub.GetDescription(),
                    vehicleIdNullable.Value,
                    new GetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName)))))
                .ConfigureAwait(false);

            // Lets InitialCreateLoopAsync start judging which settings answered.
            _refreshExecuted = true;

            return;
        }

        // A partial refresh asks only for settings that have not reported yet, such as those whose
        // flags save or reset just cleared.
        await Task.WhenAll(
            Settings
                .Where(setting => !setting.DataReceived)
                .Select(setting => Task.Run(() => _commandSenderService.SendCommand(
                    LoggerName.SkyHub.GetDescription(),
                    vehicleIdNullable.Value,
                    new GetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName)))))
            .ConfigureAwait(false);

        _refreshExecuted = true;
    }

    private bool CanResetSettings()
    {
        // Names that differ from the defaults allow a reset even without a vehicle connection.
        if ((DisplayName != _defaultGprWidgetFileSettings.Identifier.DisplayName)
            || (DisplayShortName != _defaultGprWidgetFileSettings.DisplayShortName))
        {
            return true;
        }

        if (_linkViewModel.CurrentVehicleId.HasValue)
        {
            return Settings.Any(setting => setting.CanBeReset);
        }

        return false;
    }

    [RelayCommand(CanExecute = nameof(CanResetSettings))]
    private async Task ResetSettingsAsync()
    {
        // Names are reset and saved before the vehicle check, so this part also works with no
        // vehicle.
        _currentGprWidgetFileSettings.Identifier.DisplayName = _defaultGprWidgetFileSettings.Identifier.DisplayName;
        _currentGprWidgetFileSettings.DisplayShortName = _defaultGprWidgetFileSettings.DisplayShortName;

        _settingsService.SaveSettings();

        Initialize(_currentGprWidgetFileSettings, _defaultGprWidgetFileSettings);

        int? vehicleIdNullable = _linkViewModel.CurrentVehicleId;
        if (!vehicleIdNullable.HasValue)
        {
            return;
        }

        // Vehicle settings are only overwritten after the user confirms.
        bool isConfirmed = await DialogsService.ShowResetSettingsConfirmationDialogAsync(_serviceProvider)
            .ConfigureAwait(true);
        if (!isConfirmed)
        {
            return;
        }

        List<Task> tasks = [];
        // Each resettable setting gets its default value, and its cleared DataReceived makes the
        // following partial refresh read it back.
        foreach (BaseSettingViewModel setting in Settings.Where(setting => setting.CanBeReset))
        {
            setting.DataReceived = false;
            tasks.Add(Task.Run(() => _commandSenderService.SendCommand(
                LoggerName.SkyHub.GetDescription(),
                vehicleIdNullable.Value,
                new SetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName, setting.DefaultDataToString()))));
        }

        await Task.WhenAll(tasks).ConfigureAwait(true);

        // false refreshes only settings still without data, which here are the ones just written.
        await RefreshSettingsCommand.ExecuteAsync(false).ConfigureAwait(true);

        // When nothing was written to the vehicle, no reboot is offered.
        if (tasks.Count == 0)
        {
            return;
        }

        bool isConfirmedReload = await DialogsService.ShowReloadConfirmationDialogAsync(_serviceProvider)
            .ConfigureAwait(true);

        if (!isConfirmedReload)
        {
            return;
        }

        await ReloadAsync().ConfigureAwait(true);
    }

    private bool CanSaveSettings()
    {
        // Validation runs on each CanExecute query, so a blank name sets HasErrors and disables
        // saving.
        ValidateAllProperties();

        if (HasErrors)
        {
            return false;
        }

        // Compares against the current file settings rather than the defaults, so unchanged names
        // alone do not enable saving.
        if ((DisplayName != _currentGprWidgetFileSettings.Identifier.DisplayName)
            || (DisplayShortName != _currentGprWidgetFileSettings.DisplayShortName))
        {
            return true;
        }

        if (_linkViewModel.CurrentVehicleId.HasValue)
        {
            return Settings.Any(setting => setting.CanBeSaved);
        }

        return false;
    }

    [RelayCommand(CanExecute = nameof(CanSaveSettings))]
    private async Task SaveSettingsAsync()
    {
        // Validate.NotNull guards the nullable backing values before they are stored in the file
        // settings.
        _currentGprWidgetFileSettings.Identifier.DisplayName = Validate.NotNull(DisplayName);
        _currentGprWidgetFileSettings.DisplayShortName = Validate.NotNull(DisplayShortName);

        _settingsService.SaveSettings();

        int? vehicleIdNullable = _linkViewModel.CurrentVehicleId;
        if (!vehicleIdNullable.HasValue)
        {
            return;
        }

        List<Task> tasks = [];
        // Sends each changed setting's value from DataToString and clears its DataReceived so the
        // partial refresh after it reads the value back.
        foreach (BaseSettingViewModel setting in Settings.Where(setting => setting.CanBeSaved))
        {
            setting.DataReceived = false;
            tasks.Add(Task.Run(() => _commandSenderService.SendCommand(
                LoggerName.SkyHub.GetDescription(),
                vehicleIdNullable.Value,
                new SetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName, setting.DataToString()))));
        }

        await Task.WhenAll(tasks).ConfigureAwait(true);

        await RefreshSettingsCommand.ExecuteAsync(false).ConfigureAwait(true);

        if (tasks.Count == 0)
        {
            return;
        }

        // The reboot prompt appears only when at least one setting was sent.
        bool isConfirmed = await DialogsService.ShowReloadConfirmationDialogAsync(_serviceProvider)
            .ConfigureAwait(true);

        if (!isConfirmed)
        {
            return;
        }

        await ReloadAsync().ConfigureAwait(true);
    }

    /// <summary>
    /// Rebooting needs a connected vehicle.
    /// </summary>
    private bool CanReload() => _linkViewModel.CurrentVehicleId.HasValue;

    [RelayCommand(CanExecute = nameof(CanReload))]
    private async Task ReloadAsync()
    {
        int? vehicleIdNullable = _linkViewModel.CurrentVehicleId;
        if (!vehicleIdNullable.HasValue)
        {
            return;
        }

        // Sends the vehicle reboot command on a worker thread.
        await Task.Run(() => _commandSenderService.SendCommand(
            LoggerName.SkyHub.GetDescription(),
            vehicleIdNullable.Value,
            new SimpleCommand(Commands.Commands.VehicleReboot))).ConfigureAwait(true);
    }

    /// <summary>
    /// Example: a pass before any refresh just waits again; after a refresh, if any non-singleton
    /// setting has data the loop ends without sending; otherwise each non-singleton setting without
    /// data gets its default value written once.
    /// </summary>
    private async Task InitialCreateLoopAsync()
    {
        List<Task> tasks;
        while (!_initialCreateExecuted)
        {
            await Task.Delay(s_initialCreateTimeout).ConfigureAwait(false);

            if (!_refreshExecuted)
            {
                continue;
            }

            if (Settings.Any(s => !s.Singleton && s.DataReceived))
            {
                _initialCreateExecuted = true;

                break;
            }

            // With no vehicle the loop keeps waiting instead of finishing.
            int? vehicleId = _linkViewModel.CurrentVehicleId;
            if (!vehicleId.HasValue)
            {
                continue;
            }

            tasks = [];
            foreach (BaseSettingViewModel setting in Settings.Where(s => !s.Singleton && !s.DataReceived))
            {
                // The loop runs off the UI thread, so this flag change, which raises
                // PropertyChanged and command updates, is marshalled to the UI thread.
                Dispatcher.UIThread.Invoke(() => setting.DataReceived = false);

                tasks.Add(Task.Run(() => _commandSenderService.SendCommand(
                    LoggerName.SkyHub.GetDescription(),
                    vehicleId.Value,
                    new SetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName, setting.DefaultDataToString()))));
            }

            await Task.WhenAll(tasks).ConfigureAwait(false);

            // Posted to the UI thread to re-read the written settings; the loop is marked done
            // whether or not they answer.
            Dispatcher.UIThread.Post(() => RefreshSettingsCommand.Execute(false));

            _initialCreateExecuted = true;
        }
    }
}

/*
 * Backs a settings page for an obstacle-avoidance widget that combines two locally stored display
 * names with a collection of per-setting view models read from and written to the currently linked
 * vehicle through the command sender service. Initialize must run first: it binds the current and
 * default file settings, copies the names into bindable properties and starts a background loop
 * that, after the first refresh, pushes default values for non-singleton settings that never
 * reported data. Refresh, reset, save and reload are relay commands whose vehicle-side work is
 * skipped when no vehicle id is known. Reset and save persist the names first, send set commands
 * in parallel, re-query unreceived settings and may then ask to reload the payload.
 */
using System.ComponentModel;
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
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

internal sealed partial class ObstacleAvoidanceSettingsViewModel
    : BaseSettingsViewModel
{
    #region Private fields

    /// <summary>
    /// Poll interval of InitialCreateLoopAsync; each pass waits this long before checking anything,
    /// so the first check happens about five seconds after Initialize.
    /// </summary>
    private static readonly TimeSpan s_initialCreateTimeout = TimeSpan.FromSeconds( 5 );
    private readonly IServiceProvider _serviceProvider;
    private readonly ISettingsService _settingsService;
    private readonly LinkViewModel _linkViewModel;
    private readonly ICommandSenderService _commandSenderService;
    /// <summary>
    /// Initialize replaces both objects; these instances give the can-execute checks and the reset
    /// and save commands something to read before that call.
    /// </summary>
    private ObstacleAvoidanceWidgetFileSettings _defaultObstacleAvoidanceWidgetFileSettings = new();
    private ObstacleAvoidanceWidgetFileSettings _currentObstacleAvoidanceWidgetFileSettings = new();
    /// <summary>
    /// Set by the loop once initial creation is settled; the while condition reads it, so setting
    /// it ends the loop.
    /// </summary>
    private bool _initialCreateExecuted;
    /// <summary>
    /// Set after either branch of a refresh completes; the loop does nothing until it is true.
    /// </summary>
    private bool _refreshExecuted;
    #endregion

    public ObstacleAvoidanceSettingsViewModel(
        IServiceProvider serviceProvider,
        ISettingsService settingsService,
        LinkViewModel linkViewModel,
        ICommandSenderService commandSenderService )
    {
        _serviceProvider = Check.NotNull( serviceProvider );
        _settingsService = Check.NotNull( settingsService );
        _linkViewModel = Check.NotNull( linkViewModel );
        _commandSenderService = Check.NotNull( commandSenderService );
        // Keeps each setting in the collection wired to SettingViewModelOnPropertyChanged so any
        // edit re-evaluates the commands; only Add and Remove notifications are handled here.
        Settings.CollectionChanged +=
            ( _, args ) =>
            {
                switch( args?.Action )
                {
                    case NotifyCollectionChangedAction.Add when args.NewItems is not null :
                    {
                        foreach( BaseSettingViewModel settingViewModel in args.NewItems )
                        {
                            settingViewModel.PropertyChanged += SettingViewModelOnPropertyChanged;
                        }

                        break;
                    }

                    case NotifyCollectionChangedAction.Remove when args.OldItems is not null :
                    {
                        foreach( BaseSettingViewModel settingViewModel in args.OldItems )
                        {
                            settingViewModel.PropertyChanged -= SettingViewModelOnPropertyChanged;
                        }

                        break;
                    }
                }
            };
    }

    #region Commands

    /// <summary>
    /// The generated DisplayName property validates as required and re-queries Save and Reset on
    /// each change, so clearing the field immediately disables saving.
    /// </summary>
    [Required( ErrorMessageResourceName = nameof( Resources.ErrorNameRequired ),
        ErrorMessageResourceType = typeof( Resources ) )]
    [NotifyDataErrorInfo]
    [NotifyCanExecuteChangedFor( nameof( SaveSettingsCommand ) )]
    [NotifyCanExecuteChangedFor( nameof( ResetSettingsCommand ) )]
    [ObservableProperty]
    // ReSharper disable once UnusedMember.Global, UnassignedField.Global, FieldCanBeMadeReadOnly.Global, NotAccessedField.Global
    private string? _displayName;

    [Required( ErrorMessageResourceName = nameof( Resources.ErrorShortNameRequired ),
        ErrorMessageResourceType = typeof( Resources ) )]
    [NotifyDataErrorInfo]
    [NotifyCanExecuteChangedFor( nameof( SaveSettingsCommand ) )]
    [NotifyCanExecuteChangedFor( nameof( ResetSettingsCommand ) )]
    [ObservableProperty]
    // ReSharper disable once UnusedMember.Global, UnassignedField.Global, FieldCanBeMadeReadOnly.Global, NotAccessedField.Global
    private string? _displayShortName;

    /// <summary>
    /// Any property change on any setting may alter DataReceived, CanBeSaved or CanBeReset, which
    /// the can-execute checks read, so all four commands are re-queried.
    /// </summary>
    private void SettingViewModelOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        RefreshSettingsCommand.NotifyCanExecuteChanged();
        ResetSettingsCommand.NotifyCanExecuteChanged();
        SaveSettingsCommand.NotifyCanExecuteChanged();
        ReloadCommand.NotifyCanExecuteChanged();
    }

    /// <summary>
    /// With allSettings true, every setting is marked unreceived and queried; with false, only
    /// settings still lacking data are queried. Example: five settings of which two have data, a
    /// false refresh sends three GetSettingsCommand requests.
    /// </summary>
    [RelayCommand( CanExecute = nameof( CanRefreshSettings ) )]
    private async Task RefreshSettingsAsync( bool allSettings )
    {
        int? vehicleId = _linkViewModel.CurrentVehicleId;

        if( vehicleId is null )
        {
            return;
        }

        if( allSettings )
        {
            foreach( BaseSettingViewModel settingViewModel in Settings )
            {
                settingViewModel.DataReceived = false;
            }

            // Each request runs on the thread pool and all are awaited together;
            // ConfigureAwait(false) means the flag below may be set off the UI thread.
            _ = await Task
                .WhenAll(
                    Settings
                        .Select( setting => Task.Run(
                            () =>
                                _commandSenderService.SendCommand(
                                    LoggerName.SkyHub.GetDescription(),
                                    vehicleId.Value,
                                    new GetSettingsCommand(
                                        setting.CommandGroupName,
                                        setting.CommandSettingName ) ) ) )
                        .ToArray() )
                .ConfigureAwait( false );
            _refreshExecuted = true;

            return;
        }

        _ = await Task
            .WhenAll(
                Settings
                    .Where( setting => !setting.DataReceived )
                    .Select( setting => Task.Run(
                        () =>
                            _commandSenderService.SendCommand(
                                LoggerName.SkyHub.GetDescription(),
                                vehicleId.Value,
                                new GetSettingsCommand(
                                    setting.CommandGroupName,
                                    setting.CommandSettingName ) ) ) )
                    .ToArray() )
            .ConfigureAwait( false );
        _refreshExecuted = true;
    }

    /// <summary>
    /// A full refresh needs only a vehicle id; a partial one also needs at least one setting
    /// without data, otherwise it would send nothing.
    /// </summary>
    private bool CanRefreshSettings( bool allSettings )
    {
        if( _linkViewModel.CurrentVehicleId is null )
        {
            return false;
        }

        return
            allSettings
            || Settings.Any( setting => !setting.DataReceived );
    }

    [RelayCommand( CanExecute = nameof( CanResetSettings ) )]
    private async Task ResetSettingsAsync()
    {
        // Names return to their defaults and are persisted before any vehicle check, so the local
        // part of a reset happens even with no vehicle or a declined dialog.
        _currentObstacleAvoidanceWidgetFileSettings.Identifier.DisplayName
            = _defaultObstacleAvoidanceWidgetFileSettings.Identifier.DisplayName;
        _currentObstacleAvoidanceWidgetFileSettings.DisplayShortName
            = _defaultObstacleAvoidanceWidgetFileSettings.DisplayShortName;
        _settingsService.SaveSettings();
        // Re-reads the names into the bound properties and starts another initial-create loop.
        Initialize( _currentObstacleAvoidanceWidgetFileSettings, _defaultObstacleAvoidanceWidgetFileSettings );
        int? vehicleId = _linkViewModel.CurrentVehicleId;

        if( vehicleId is null )
        {
            return;
        }

        // The confirmation only guards the vehicle-side reset below.
        if( !await DialogsService.ShowResetSettingsConfirmationDialogAsync( _serviceProvider ).ConfigureAwait( true ) )
        {
            return;
        }

        List<Task> tasks = new();

        // Resettable settings get their default value; clearing DataReceived makes the partial
        // refresh that follows re-query exactly these settings.
        foreach( BaseSettingViewModel setting in Settings.Where( setting => setting.CanBeReset ) )
        {
            setting.DataReceived = false;
            tasks.Add(
                Task.Run(
                    () =>
                        _commandSenderService.SendCommand(
                            LoggerName.SkyHub.GetDescription(),
                            vehicleId.Value,
                            new SetSettingsCommand(
                                setting.CommandGroupName,
                                setting.CommandSettingName,
                                setting.DefaultDataToString() ) ) ) );
        }

        await Task.WhenAll( tasks ).ConfigureAwait( true );
        await RefreshSettingsCommand.ExecuteAsync( false ).ConfigureAwait( true );

        // When no setting was sent there is nothing for the payload to pick up, so the reload
        // prompt is skipped.
        if( tasks.Count == 0 )
        {
            return;
        }

        if( !await DialogsService.ShowReloadConfirmationDialogAsync( _serviceProvider ).ConfigureAwait( true ) )
        {
            return;
        }

        await ReloadAsync().ConfigureAwait( true );
    }

    /// <summary>
    /// Enabled when either name differs from its default, or when a vehicle is linked and some
    /// setting can be reset.
    /// </summary>
    private bool CanResetSettings()
    {
        return
            DisplayName != _defaultObstacleAvoidanceWidgetFileSettings.Identifier.DisplayName
            || DisplayShortName != _defaultObstacleAvoidanceWidgetFileSettings.DisplayShortName
            || ( _linkViewModel.CurrentVehicleId is not null
                 && Settings.Any( setting => setting.CanBeReset ) );
    }

    [RelayCommand( CanExecute = nameof( CanSaveSettings ) )]
    private async Task SaveSettingsAsync()
    {
        // CanSaveSettings rejects null names through the Required validation, so these checks
        // expect non-null values here.
        _currentObstacleAvoidanceWidgetFileSettings.Identifier.DisplayName = Validate.NotNull( DisplayName );
        _currentObstacleAvoidanceWidgetFileSettings.DisplayShortName = Validate.NotNull( DisplayShortName );
        _settingsService.SaveSettings();
        int? vehicleId = _linkViewModel.CurrentVehicleId;

        if( vehicleId is null )
        {
            return;
        }

        List<Task> tasks = new();

        // Only settings reporting CanBeSaved send their current value via DataToString.
        foreach( BaseSettingViewModel setting in Settings.Where( setting => setting.CanBeSaved ) )
        {
            setting.DataReceived = false;
            tasks.Add(
                Task.Run(
                    () =>
                        _commandSenderService.SendCommand(
                            LoggerName.SkyHub.GetDescription(),
                            vehicleId.Value,
                            new SetSettingsCommand(
                                setting.CommandGroupName,
                                setting.CommandSettingName,
                                setting.DataToString() ) ) ) );
        }

        await Task.WhenAll( tasks ).ConfigureAwait( true );
        await RefreshSettingsCommand.ExecuteAsync( false ).ConfigureAwait( true );

        if( tasks.Count == 0 )
        {
            return;
        }

        if( !await DialogsService.ShowReloadConfirmationDialogAsync( _serviceProvider ).ConfigureAwait( true ) )
        {
            return;
        }

        await ReloadAsync().ConfigureAwait( true );
    }

    /// <summary>
    /// ValidateAllProperties runs on every evaluation, so error messages refresh as a side effect.
    /// Example: DisplayName cleared to null raises a Required error, HasErrors becomes true and
    /// saving stays disabled whatever else changed.
    /// </summary>
    private bool CanSaveSettings()
    {
        ValidateAllProperties();

        return
            HasErrors == false
            && (
                DisplayName != _currentObstacleAvoidanceWidgetFileSettings.Identifier.DisplayName
                || DisplayShortName != _currentObstacleAvoidanceWidgetFileSettings.DisplayShortName
                || ( _linkViewModel.CurrentVehicleId is not null
                     && Settings.Any( setting => setting.CanBeSaved ) )
            );
    }

    [RelayCommand( CanExecute = nameof( CanReload ) )]
    private async Task ReloadAsync()
    {
        int? vehicleId = _linkViewModel.CurrentVehicleId;

        if( vehicleId is null )
        {
            return;
        }

        // Sends a single reload command to the linked vehicle; the result of SendCommand is
        // discarded.
        _ = await Task.Run(
                () =>
                    _commandSenderService.SendCommand(
                        LoggerName.SkyHub.GetDescription(),
                        vehicleId.Value,
                        new SimpleCommand( Commands.Commands.ReloadPayload ) ) )
            .ConfigureAwait( true );
    }

    private bool CanReload()
    {
        return _linkViewModel.CurrentVehicleId is not null;
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Runs off the UI thread until creation is settled, checking once per interval.
    /// </summary>
    private async Task InitialCreateLoopAsync()
    {
        while( _initialCreateExecuted is false )
        {
            await Task.Delay( s_initialCreateTimeout )
                .ConfigureAwait( false );

            if( _refreshExecuted is false )
            {
                continue;
            }

            // If any non-singleton setting already reported data, the vehicle is taken to hold
            // these settings and nothing is sent.
            if( Settings.Any( s => s is { Singleton: false, DataReceived: true } ) )
            {
                _initialCreateExecuted = true;

                break;
            }

            int? vehicleId = _linkViewModel.CurrentVehicleId;

            // Without a vehicle the loop retries on the next interval instead of finishing.
            if( vehicleId is null )
            {
                continue;
            }

            List<Task> tasks = new();

            // Non-singleton settings without data receive their default values; DataReceived is
            // written through the UI dispatcher because its change notification reaches the
            // command objects.
            foreach( BaseSettingViewModel setting in Settings.Where( s => s is { Singleton: false, DataReceived: false } ) )
            {
                _ = Dispatcher.UIThread.Invoke( () => setting.DataReceived = false );
                tasks.Add(
                    Task.Run(
                        () =>
                            _commandSenderService.SendCommand(
                                LoggerName.SkyHub.GetDescription(),
                                vehicleId.Value,
                                new SetSettingsCommand(
                                    setting.CommandGroupName,
                                    setting.CommandSettingName,
                                    setting.DefaultDataToString() ) ) ) );
            }

            await Task.WhenAll( tasks ).ConfigureAwait( false );

            // The refresh is posted to the UI thread, and the loop ends after this single attempt
            // whatever the sends returned.
            Dispatcher.UIThread.Post(
                () => RefreshSettingsCommand.Execute( false ) );

            _initialCreateExecuted = true;
        }
    }

    #endregion

    /// <summary>
    /// Both arguments must be non-null; the call may be repeated, as the reset command does, and
    /// each call starts a new loop.
    /// </summary>
    internal void Initialize(
        ObstacleAvoidanceWidgetFileSettings obstacleAvoidanceWidgetFileSettings,
        ObstacleAvoidanceWidgetFileSettings defaultObstacleAvoidanceWidgetFileSettings )
    {
        _currentObstacleAvoidanceWidgetFileSettings = Check.NotNull( obstacleAvoidanceWidgetFileSettings );
        _defaultObstacleAvoidanceWidgetFileSettings = Check.NotNull( defaultObstacleAvoidanceWidgetFileSettings );
        Identifier = _currentObstacleAvoidanceWidgetFileSettings.Identifier;
        DisplayName = Identifier.DisplayName;
        DisplayShortName = _currentObstacleAvoidanceWidgetFileSettings.DisplayShortName;
        // The loop is started without awaiting, so Initialize returns at once and the loop runs
        // independently of the caller.
        _ = Task.Run( InitialCreateLoopAsync );
    }
}

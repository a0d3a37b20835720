/*
 * Edits the file-stored options of a scalar min/max widget and the per-vehicle settings in
 * Settings, sending the vehicle settings to the current vehicle over the SkyHub logger channel.
 * Initialize copies a current and a default ScalarMinMaxWidgetFileSettings into validated
 * observable properties and starts a background loop. The save, reset, refresh and reload commands
 * then write those properties back through the settings service and send Get, Set or ReloadWidgets
 * commands for the vehicle id taken from LinkViewModel. When no vehicle id is set, each command
 * sends nothing. Any change to a property or to an item in Settings re-evaluates the commands'
 * CanExecute.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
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

internal sealed partial class ScalarMinMaxSettingsViewModel : BaseSettingsViewModel {
  /// <summary>
  /// Pause between passes of InitialCreateLoopAsync. The first check runs 5 seconds after
  /// Initialize, and later checks follow every 5 seconds while no refresh has run or no vehicle is
  /// set.
  /// </summary>
  private static readonly TimeSpan s_initialCreateTimeout = TimeSpan.FromSeconds( 5 );

  private readonly IServiceProvider _serviceProvider;
  private readonly ISettingsService _settingsService;
  private readonly LinkViewModel _linkViewModel;
  private readonly ICommandSenderService _commandSenderService;

  /// <summary>
  /// Values that ResetSettingsAsync copies in and CanResetSettings compares against. It is an empty
  /// instance until Initialize replaces it.
  /// </summary>
  private ScalarMinMaxWidgetFileSettings _defaultScalarMinMaxWidgetFileSettings = new();

  /// <summary>
  /// The object the properties were loaded from. SaveSettingsAsync and ResetSettingsAsync write
  /// into it before the settings service persists it, and CanSaveSettings compares the edited
  /// properties against it.
  /// </summary>
  private ScalarMinMaxWidgetFileSettings _currentScalarMinMaxWidgetFileSettings = new();

  /// <summary>
  /// Set once InitialCreateLoopAsync has either found vehicle data for a non-singleton setting or
  /// pushed defaults. It ends that loop, and a loop started later by Initialize skips its body
  /// entirely.
  /// </summary>
  private bool _initialCreateExecuted;
  /// <summary>
  /// Set after a refresh with a vehicle present. The initial loop waits for it so that DataReceived
  /// is checked only after values were actually requested.
  /// </summary>
  private bool _refreshExecuted;

  /// <summary>
  /// Mirrors Identifier.DisplayName. Required with AllowEmptyStrings false makes null or empty text
  /// an error, which disables saving through HasErrors; each edit re-evaluates save and reset.
  /// </summary>
  [ObservableProperty]
  [NotifyDataErrorInfo]
  [Required( ErrorMessageResourceType = typeof( Resources ), ErrorMessageResourceName = nameof( Resources.ErrorNameRequired ), AllowEmptyStrings = false )]
  [NotifyCanExecuteChangedFor( nameof( SaveSettingsCommand ) )]
  [NotifyCanExecuteChangedFor( nameof( ResetSettingsCommand ) )]
  private string? _displayName;

  /// <summary>
  /// Same Required rule as DisplayName: null or empty text is an error.
  /// </summary>
  [ObservableProperty]
  [NotifyDataErrorInfo]
  [Required( ErrorMessageResourceType = typeof( Resources ), ErrorMessageResourceName = nameof( Resources.ErrorShortNameRequired ), AllowEmptyStrings = false )]
  [NotifyCanExecuteChangedFor( nameof( SaveSettingsCommand ) )]
  [NotifyCanExecuteChangedFor( nameof( ResetSettingsCommand ) )]
  private string? _displayShortName;

  /// <summary>
  /// Same Required rule as DisplayName: null or empty text is an error.
  /// </summary>
  [ObservableProperty]
  [NotifyDataErrorInfo]
  [Required( ErrorMessageResourceType = typeof( Resources ), ErrorMessageResourceName = nameof( Resources.ErrorMeasurementRequired ), AllowEmptyStrings = false )]
  [NotifyCanExecuteChangedFor( nameof( SaveSettingsCommand ) )]
  [NotifyCanExecuteChangedFor( nameof( ResetSettingsCommand ) )]
  private string? _measurement;

  /// <summary>
  /// Nullable so that a cleared input can be held. Required flags null, and SaveSettingsAsync
  /// unwraps the value only after CanSaveSettings has passed.
  /// </summary>
  [ObservableProperty]
  [NotifyDataErrorInfo]
  [Required( ErrorMessageResourceType = typeof( Resources ), ErrorMessageResourceName = nameof( Resources.ErrorMinDataValueRequired ) )]
  [NotifyCanExecuteChangedFor( nameof( SaveSettingsCommand ) )]
  [NotifyCanExecuteChangedFor( nameof( ResetSettingsCommand ) )]
  private decimal? _minDataValue;

  /// <summary>
  /// Same rule as MinDataValue: null is a validation error.
  /// </summary>
  [ObservableProperty]
  [NotifyDataErrorInfo]
  [Required( ErrorMessageResourceType = typeof( Resources ), ErrorMessageResourceName = nameof( Resources.ErrorMaxDataValueRequired ) )]
  [NotifyCanExecuteChangedFor( nameof( SaveSettingsCommand ) )]
  [NotifyCanExecuteChangedFor( nameof( ResetSettingsCommand ) )]
  private decimal? _maxDataValue;

  [ObservableProperty]
  private decimal _minPrecision;

  [ObservableProperty]
  private decimal _minMinValue;

  [ObservableProperty]
  private decimal _minMaxValue;

  [ObservableProperty]
  private decimal _maxPrecision;

  [ObservableProperty]
  private decimal _maxMinValue;

  [ObservableProperty]
  private decimal _maxMaxValue;

  public ScalarMinMaxSettingsViewModel( IServiceProvider serviceProvider,
                                        ISettingsService settingsService,
                                        LinkViewModel linkViewModel,
                                        ICommandSenderService commandSenderService ) {
    _serviceProvider = Check.NotNull( serviceProvider, nameof( serviceProvider ) );
    _settingsService = Check.NotNull( settingsService, nameof( settingsService ) );
    _linkViewModel = Check.NotNull( linkViewModel, nameof( linkViewModel ) );
    _commandSenderService = Check.NotNull( commandSenderService, nameof( commandSenderService ) );

    // Subscribes each setting added to Settings and unsubscribes each one removed. A change inside
    // any setting, such as DataReceived, therefore re-evaluates the commands' CanExecute.
    Settings.CollectionChanged += ( _, args ) => {
      switch ( args?.Action ) {
        case NotifyCollectionChangedAction.Add when args.NewItems is not null: {
          foreach ( object? item in args.NewItems ) {
            ((BaseSettingViewModel)item!).PropertyChanged += BaseSettingViewModel_PropertyChanged;
          }
          break;
        }
        case NotifyCollectionChangedAction.Remove when args.OldItems is not null: {
          foreach ( object? item in args.OldItems ) {
            ((BaseSettingViewModel)item!).PropertyChanged -= BaseSettingViewModel_PropertyChanged;
          }
          break;
        }
      }
    };
  }

  /// <summary>
  /// Loads both settings objects and copies the current values into the bound properties; each
  /// assignment triggers validation and CanExecute notifications. ResetSettingsAsync also calls
  /// this, and every call starts InitialCreateLoopAsync.
  /// </summary>
  internal void Initialize( ScalarMinMaxWidgetFileSettings scalarMinMaxWidgetFileSettings, ScalarMinMaxWidgetFileSettings defaultScalarMinMaxWidgetFileSettings ) {
    _currentScalarMinMaxWidgetFileSettings = Check.NotNull( scalarMinMaxWidgetFileSettings, nameof( scalarMinMaxWidgetFileSettings ) );
    _defaultScalarMinMaxWidgetFileSettings = Check.NotNull( defaultScalarMinMaxWidgetFileSettings, nameof( defaultScalarMinMaxWidgetFileSettings ) );

    Identifier = _currentScalarMinMaxWidgetFileSettings.Identifier;

    DisplayName = Identifier.DisplayName;
    DisplayShortName = _currentScalarMinMaxWidgetFileSettings.DisplayShortName;
    Measurement = _currentScalarMinMaxWidgetFileSettings.Measurement;
    MinDataValue = _currentScalarMinMaxWidgetFileSettings.MinDataValue;
    MaxDataValue = _currentScalarMinMaxWidgetFileSettings.MaxDataValue;

    // The task is discarded rather than awaited, so Initialize returns at once while the loop runs
    // on the thread pool.
    _ = Task.Run( InitialCreateLoopAsync );
  }

  /// <summary>
  /// Ignores which property changed and re-queries all four commands.
  /// </summary>
  private void BaseSettingViewModel_PropertyChanged( object? sender, PropertyChangedEventArgs e ) {
    RefreshSettingsCommand.NotifyCanExecuteChanged();
    ResetSettingsCommand.NotifyCanExecuteChanged();
    SaveSettingsCommand.NotifyCanExecuteChanged();
    ReloadCommand.NotifyCanExecuteChanged();
  }

  /// <summary>
  /// Requests current values from the vehicle. With allSettings true it requests every setting;
  /// otherwise only those with DataReceived false. Each request runs as its own thread-pool task,
  /// and all are awaited together.
  /// </summary>
  [RelayCommand( CanExecute = nameof( CanRefreshSettings ) )]
  private async Task RefreshSettingsAsync( bool allSettings ) {
    int? currentVehicleId = _linkViewModel.CurrentVehicleId;

    if ( !currentVehicleId.HasValue ) {
      return;
    }

    // Clearing DataReceived first makes every setting count as pending until its reply arrives.
    if ( allSettings ) {
      foreach ( BaseSettingViewModel setting in Settings ) {
        setting.DataReceived = false;
      }

      _ = await Task.WhenAll( Settings.Select( setting => Task.Run( () => _commandSenderService.SendCommand( LoggerName.SkyHub.GetDescription(),
                                                                                                            currentVehicleId.Value,
                                                                                                            new GetSettingsCommand( setting.CommandGroupName,
                                                                                                                                    setting.CommandSettingName ) ) ) ).ToArray() ).ConfigureAwait( false );

      // Unblocks InitialCreateLoopAsync. Because of ConfigureAwait(false), this line may run off
      // the UI thread.
      _refreshExecuted = true;

      return;
    }

    // If nothing is pending, the selection is empty and WhenAll completes at once, yet
    // _refreshExecuted is still set.
    _ = await Task.WhenAll( Settings.Where( setting => !setting.DataReceived )
                                    .Select( setting => Task.Run( () => _commandSenderService.SendCommand( LoggerName.SkyHub.GetDescription(),
                                                                                                           currentVehicleId.Value,
                                                                                                           new GetSettingsCommand( setting.CommandGroupName,
                                                                                                                                   setting.CommandSettingName ) ) ) ).ToArray() ).ConfigureAwait( false );

    _refreshExecuted = true;
  }

  /// <summary>
  /// Example: with vehicle 3 set and every setting received, the result is true for allSettings
  /// true and false for false. With no vehicle it is false either way.
  /// </summary>
  private bool CanRefreshSettings( bool allSettings ) {
    return _linkViewModel.CurrentVehicleId.HasValue && (allSettings || Settings.Any( setting => !setting.DataReceived ));
  }

  /// <summary>
  /// Defaults are written and persisted locally first, so a missing vehicle or a declined dialog
  /// still leaves the file-level reset done. Only then are vehicle settings that CanBeReset set to
  /// their default data.
  /// </summary>
  [RelayCommand( CanExecute = nameof( CanResetSettings ) )]
  private async Task ResetSettingsAsync() {
    _currentScalarMinMaxWidgetFileSettings.Identifier.DisplayName = _defaultScalarMinMaxWidgetFileSettings.Identifier.DisplayName;
    _currentScalarMinMaxWidgetFileSettings.DisplayShortName = _defaultScalarMinMaxWidgetFileSettings.DisplayShortName;
    _currentScalarMinMaxWidgetFileSettings.Measurement = _defaultScalarMinMaxWidgetFileSettings.Measurement;
    _currentScalarMinMaxWidgetFileSettings.MinDataValue = _defaultScalarMinMaxWidgetFileSettings.MinDataValue;
    _currentScalarMinMaxWidgetFileSettings.MaxDataValue = _defaultScalarMinMaxWidgetFileSettings.MaxDataValue;

    _settingsService.SaveSettings();

    // Reloads the bound properties from the now-default object and starts another
    // InitialCreateLoopAsync.
    Initialize( _currentScalarMinMaxWidgetFileSettings, _defaultScalarMinMaxWidgetFileSettings );

    int? currentVehicleId = _linkViewModel.CurrentVehicleId;

    if ( !currentVehicleId.HasValue ) {
      return;
    }

    // ConfigureAwait(true) keeps the continuation on the UI thread, where the later dialog and the
    // Settings updates run.
    if ( !await DialogsService.ShowResetSettingsConfirmationDialogAsync( _serviceProvider ).ConfigureAwait( true ) ) {
      return;
    }

    List<Task> tasks = new();

    foreach ( BaseSettingViewModel setting in Settings.Where( setting => setting.CanBeReset ) ) {
      setting.DataReceived = false;

      tasks.Add( Task.Run( () => _commandSenderService.SendCommand( LoggerName.SkyHub.GetDescription(),
                                                                    currentVehicleId.Value,
                                                                    new SetSettingsCommand( setting.CommandGroupName,
                                                                                            setting.CommandSettingName,
                                                                                            setting.DefaultDataToString() ) ) ) );
    }

    await Task.WhenAll( tasks ).ConfigureAwait( true );

    // Re-requests only the settings whose DataReceived was cleared above, so the vehicle reports
    // the values it now holds.
    await RefreshSettingsCommand.ExecuteAsync( false ).ConfigureAwait( true );

    // Nothing was sent, so no widget reload is offered.
    if ( tasks.Count == 0 ) {
      return;
    }

    if ( !await DialogsService.ShowReloadConfirmationDialogAsync( _serviceProvider ).ConfigureAwait( true ) ) {
      return;
    }

    await ReloadAsync().ConfigureAwait( true );
  }

  /// <summary>
  /// True when any bound value differs from the defaults, or when a vehicle is set and some setting
  /// CanBeReset. For example, DisplayName "Alt" against a default of "Altitude" enables reset even
  /// with no vehicle.
  /// </summary>
  private bool CanResetSettings() {
    return DisplayName != _defaultScalarMinMaxWidgetFileSettings.Identifier.DisplayName ||
           DisplayShortName != _defaultScalarMinMaxWidgetFileSettings.DisplayShortName ||
           Measurement != _defaultScalarMinMaxWidgetFileSettings.Measurement ||
           MinDataValue != _defaultScalarMinMaxWidgetFileSettings.MinDataValue ||
           MaxDataValue != _defaultScalarMinMaxWidgetFileSettings.MaxDataValue ||
           (_linkViewModel.CurrentVehicleId.HasValue &&
            Settings.Any( static setting => setting.CanBeReset ));
  }

  /// <summary>
  /// Writes the edited values into the current settings object and persists it. It then sends each
  /// setting that CanBeSaved to the vehicle with its current data, refreshes those settings and
  /// offers a widget reload.
  /// </summary>
  [RelayCommand( CanExecute = nameof( CanSaveSettings ) )]
  private async Task SaveSettingsAsync() {
    // Validate.NotNull yields the checked value. The command is enabled only when validation
    // reports no errors, so the Required properties hold values here.
    _currentScalarMinMaxWidgetFileSettings.Identifier.DisplayName = Validate.NotNull( DisplayName, nameof( DisplayName ) );
    _currentScalarMinMaxWidgetFileSettings.DisplayShortName = Validate.NotNull( DisplayShortName, nameof( DisplayShortName ) );
    _currentScalarMinMaxWidgetFileSettings.Measurement = Validate.NotNull( Measurement, nameof( Measurement ) );
    // .Value unwraps the nullable decimal after the null check.
    _currentScalarMinMaxWidgetFileSettings.MinDataValue = Validate.NotNull( MinDataValue, nameof( MinDataValue ) ).Value;
    _currentScalarMinMaxWidgetFileSettings.MaxDataValue = Validate.NotNull( MaxDataValue, nameof( MaxDataValue ) ).Value;

    _settingsService.SaveSettings();

    int? currentVehicleId = _linkViewModel.CurrentVehicleId;

    if ( !currentVehicleId.HasValue ) {
      return;
    }

    List<Task> tasks = new();

    foreach ( BaseSettingViewModel setting in Settings.Where( setting => setting.CanBeSaved ) ) {
      // Cleared so that the follow-up refresh with allSettings false re-requests this setting.
      setting.DataReceived = false;

      tasks.Add( Task.Run( () => _commandSenderService.SendCommand( LoggerName.SkyHub.GetDescription(),
                                                                    currentVehicleId.Value,
                                                                    new SetSettingsCommand( setting.CommandGroupName,
                                                                                            setting.CommandSettingName,
                                                                                            setting.DataToString() ) ) ) );
    }

    await Task.WhenAll( tasks ).ConfigureAwait( true );

    await RefreshSettingsCommand.ExecuteAsync( false ).ConfigureAwait( true );

    // No setting was sent to the vehicle, so the reload dialog is skipped.
    if ( tasks.Count == 0 ) {
      return;
    }

    if ( !await DialogsService.ShowReloadConfirmationDialogAsync( _serviceProvider ).ConfigureAwait( true ) ) {
      return;
    }

    await ReloadAsync().ConfigureAwait( true );
  }

  /// <summary>
  /// ValidateAllProperties runs first so HasErrors covers every Required rule, even for untouched
  /// properties, and raises their errors for the view. Saving then also needs a difference from the
  /// stored values, or a vehicle setting that CanBeSaved.
  /// </summary>
  private bool CanSaveSettings() {
    ValidateAllProperties();

    return !HasErrors &&
           (DisplayName != _currentScalarMinMaxWidgetFileSettings.Identifier.DisplayName ||
            DisplayShortName != _currentScalarMinMaxWidgetFileSettings.DisplayShortName ||
            Measurement != _currentScalarMinMaxWidgetFileSettings.Measurement ||
            MinDataValue != _currentScalarMinMaxWidgetFileSettings.MinDataValue ||
            MaxDataValue != _currentScalarMinMaxWidgetFileSettings.MaxDataValue ||
            (_linkViewModel.CurrentVehicleId.HasValue &&
             Settings.Any( static setting => setting.CanBeSaved )));
  }

  /// <summary>
  /// Sends a single ReloadWidgets command to the current vehicle. Save and reset call it after the
  /// user confirms.
  /// </summary>
  [RelayCommand( CanExecute = nameof( CanReload ) )]
  private async Task ReloadAsync() {
    int? currentVehicleId = _linkViewModel.CurrentVehicleId;

    if ( !currentVehicleId.HasValue ) {
      return;
    }

    _ = await Task.Run( () => _commandSenderService.SendCommand( LoggerName.SkyHub.GetDescription(),
                                                                 currentVehicleId.Value,
                                                                 new SimpleCommand( Commands.Commands.ReloadWidgets ) ) ).ConfigureAwait( true );
  }

  private bool CanReload() {
    return _linkViewModel.CurrentVehicleId.HasValue;
  }

  /// <summary>
  /// Waits in 5-second steps until a refresh has run. If some non-singleton setting already has
  /// data, it stops. Otherwise, once a vehicle is set, it sends default data for each non-singleton
  /// setting still lacking data, posts a refresh and stops; with no vehicle it keeps polling.
  /// </summary>
  private async Task InitialCreateLoopAsync() {
    while ( !_initialCreateExecuted ) {
      await Task.Delay( s_initialCreateTimeout ).ConfigureAwait( false );

      if ( !_refreshExecuted ) {
        continue;
      }

      // One received non-singleton setting is enough to skip pushing defaults.
      if ( Settings.Any( static s => !s.Singleton && s.DataReceived ) ) {
        _initialCreateExecuted = true;

        break;
      }

      int? currentVehicleId = _linkViewModel.CurrentVehicleId;

      if ( !currentVehicleId.HasValue ) {
        continue;
      }

      List<Task> tasks = new();

      foreach ( BaseSettingViewModel setting in Settings.Where( static s => !s.Singleton && !s.DataReceived ) ) {
        // The loop runs on the thread pool, so this property change, which raises PropertyChanged
        // and the command notifications, is marshalled to the UI thread.
        _ = Dispatcher.UIThread.Invoke( () => setting.DataReceived = false );

        tasks.Add( Task.Run( () => _commandSenderService.SendCommand( LoggerName.SkyHub.GetDescription(),
                                                                      currentVehicleId.Value,
                                                                      new SetSettingsCommand( setting.CommandGroupName,
                                                                                              setting.CommandSettingName,
                                                                                              setting.DefaultDataToString() ) ) ) );
      }

      // ConfigureAwait(false) keeps the loop on the thread pool, which is why the refresh below is
      // posted to the UI thread.
      await Task.WhenAll( tasks ).ConfigureAwait( false );

      Dispatcher.UIThread.Post( () => RefreshSettingsCommand.Execute( false ) ); // trigger the refresh in UI thread

      // Set after one push attempt whether or not any setting was sent, so this loop sends
      // defaults at most once.
      _initialCreateExecuted = true;
    }
  }
}

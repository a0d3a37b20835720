/*
 * Coordinates a collection of setting view models with the current vehicle through the command
 * sender. It reads values with get commands and writes defaults or edits with set commands. After
 * a write it can send a follow-up command once the user confirms. Every setting's property changes
 * re-query the four commands' availability. InitialCreate starts a background loop that waits for
 * a first refresh. If no non-singleton setting has data by then, the loop writes their defaults
 * once. The loop and the refresh command share two flags.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.Input;
using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Internal.Models.Logging;
using CustomPayloadMonitor.Internal.Services;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using SimpleCommand = CustomPayloadMonitor.Commands.SimpleCommand;
using Stat.Common;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Settings;

internal sealed partial class SettingsViewModel : BaseSettingsViewModel
{
    /// <summary>
    /// Delay before each pass of the initial-create loop.
    /// </summary>
    private static readonly TimeSpan s_initialCreateTimeout = TimeSpan.FromSeconds(5);
    
    private readonly IServiceProvider _serviceProvider;
    private readonly LinkViewModel _linkViewModel;
    private readonly ICommandSenderService _commandSenderService;

    /// <summary>
    /// Ends the initial-create loop once set.
    /// </summary>
    private bool _initialCreateExecuted;
    /// <summary>
    /// Set by RefreshSettingsAsync after its sends complete; the initial-create loop waits for it.
    /// </summary>
    private bool _refreshExecuted;
    
    public SettingsViewModel(LinkViewModel linkViewModel, IServiceProvider serviceProvider, ICommandSenderService commandSenderService)
    {
        _linkViewModel = Check.NotNull(linkViewModel, nameof(linkViewModel));
        _serviceProvider = Check.NotNull(serviceProvider, nameof(serviceProvider));
        _commandSenderService = Check.NotNull(commandSenderService, nameof(commandSenderService));

        // Only settings added after this subscription get the property-changed hook.
        Settings.CollectionChanged += SettingsOnCollectionChanged;
        
        return;
        
        void SettingsOnCollectionChanged(object _, NotifyCollectionChangedEventArgs args)
        {
            if(args == null) return;
            // Only Add and Remove adjust subscriptions; other actions leave handlers as they are.
            switch (args.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if(args.NewItems == null)
                        break;
                    foreach (var item in args.NewItems)
                        ((BaseSettingViewModel)item).PropertyChanged += SettingOnPropertyChanged;
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if(args.OldItems == null)
                        break;
                    foreach (var item in args.OldItems)
                        ((BaseSettingViewModel)item).PropertyChanged -= SettingOnPropertyChanged;
                    break;
            }
        }
    }
    
    internal void InitialCreate()
    {
        // Fire-and-forget: returns at once while the loop runs on the thread pool.
        Task.Run(InitialCreateLoopAsync);
    }
    
    /// <summary>
    /// All four can-execute predicates read setting state, so any change on any setting re-queries
    /// every one of them.
    /// </summary>
    private void SettingOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        RefreshSettingsCommand.NotifyCanExecuteChanged();
        ResetSettingsCommand.NotifyCanExecuteChanged();
        SaveSettingsCommand.NotifyCanExecuteChanged();
        ReloadCommand.NotifyCanExecuteChanged();
    }

    [RelayCommand(CanExecute = nameof(CanRefreshSettings))]
    private async Task RefreshSettingsAsync(bool allSettings)
    {
        var id = _linkViewModel.CurrentVehicleId;
        if(id == null) return;
        
        // True re-requests every setting; false asks only for settings without received data.
        if (allSettings) // all
        {
            // Marking every setting unknown before sending means only fresh responses make them
            // known again.
            foreach (var setting in Settings)
                setting.DataReceived = false;
            
            // One pool task per setting, all awaited together. The flag below is set only after
            // every send returns.
            await Task.WhenAll(Settings.Select(setting => Task.Run(()
                    => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), id.Value, new GetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName)))).ToArray())
                .ConfigureAwait(false);
            
            _refreshExecuted = true;
        }
        else // only unknown
        {
            // With no unknown settings the empty WhenAll completes at once, and the flag is still
            // set.
            await Task.WhenAll(Settings.Where(setting => !setting.DataReceived).Select(setting => Task.Run(()
                    => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), id.Value, new GetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName)))).ToArray())
                .ConfigureAwait(false);
            
            _refreshExecuted = true;
        }
    }
    
    [RelayCommand(CanExecute = nameof(CanResetSettings))]
    private async Task ResetSettingsAsync()
    {
        var id = _linkViewModel.CurrentVehicleId;
        if(id == null) return;
        
        // Cancelling the confirmation returns without sending anything.
        if(!await DialogsService.ShowResetSettingsConfirmationDialogAsync(_serviceProvider).ConfigureAwait(true)) return;
        
        var tasks = new List<Task>();
        // Each setting's CanBeReset is checked before its own DataReceived is cleared inside the
        // loop.
        foreach (var setting in Settings.Where(setting => setting.CanBeReset))
        {
            // Clearing this makes the following refresh with false re-request this setting.
            setting.DataReceived = false;
            tasks.Add(Task.Run(() =>
                _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), id.Value,
                    new SetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName, setting.DefaultDataToString()))));
        }
        
        await Task.WhenAll(tasks).ConfigureAwait(true);
        // False re-requests only unknown settings, which include those just written.
        await RefreshSettingsCommand.ExecuteAsync(false).ConfigureAwait(true);
        
        // If nothing was written, the user is not asked about the follow-up command.
        if(tasks.Count == 0) return;
        
        if(!await DialogsService.ShowReloadConfirmationDialogAsync(_serviceProvider).ConfigureAwait(true)) return;
            
        // Called directly rather than through ReloadCommand, so CanReload is not consulted;
        // ReloadAsync checks the id itself.
        await ReloadAsync().ConfigureAwait(true);
    }

    [RelayCommand(CanExecute = nameof(CanSaveSettings))]
    private async Task SaveSettingsAsync()
    {
        var id = _linkViewModel.CurrentVehicleId;
        if(id == null) return;

        var tasks = new List<Task>();
        // Same flow as reset, but writes each changed setting's current value from DataToString.
        foreach (var setting in Settings.Where(setting => setting.CanBeSaved))
        {
            setting.DataReceived = false;
            tasks.Add(Task.Run(() =>
                _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), id.Value,
                    new SetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName, setting.DataToString()))));
        }

        await Task.WhenAll(tasks).ConfigureAwait(true);
        await RefreshSettingsCommand.ExecuteAsync(false).ConfigureAwait(true);
        
        if(tasks.Count == 0) return;
        
        if(!await DialogsService.ShowReloadConfirmationDialogAsync(_serviceProvider).ConfigureAwait(true)) return;
        
        await ReloadAsync().ConfigureAwait(true);
    }

    [RelayCommand(CanExecute = nameof(CanReload))]
    private async Task ReloadAsync()
    {
        var id = _linkViewModel.CurrentVehicleId;
        if(id == null) return;
        
        // Sends one SimpleCommand to the current vehicle.
        await Task.Run(()
                => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), id.Value,
                    new SimpleCommand(Commands.Commands.Error1_Sig_Rst)))
            .ConfigureAwait(true);
    }

    private bool CanReload()
    {
        return _linkViewModel.CurrentVehicleId != null;
    }

    private async Task InitialCreateLoopAsync()
    {
        while(!_initialCreateExecuted)
        {
            // Waiting comes first in each pass, so nothing happens until at least 5 seconds after
            // InitialCreate.
            await Task.Delay(s_initialCreateTimeout).ConfigureAwait(false);

            // Nothing is decided until a refresh has completed at least once.
            if(_refreshExecuted == false) continue;
            // If any non-singleton setting already has data, the loop ends without writing.
            if (Settings.Any(s => s is { Singleton: false, DataReceived: true }))
            {
                _initialCreateExecuted = true;
                break;
            }

            var id = _linkViewModel.CurrentVehicleId;
            if(id == null) continue;
            
            var tasks = new List<Task>();
            // Otherwise every unknown non-singleton setting gets its default; three such settings
            // send three set commands, followed by one refresh.
            foreach (var setting in Settings.Where(s => s is { Singleton: false, DataReceived: false }))
            {
                // The loop runs on a pool thread, so the property write goes through the UI
                // dispatcher.
                Dispatcher.UIThread.Invoke(() => setting.DataReceived = false);
                tasks.Add(Task.Run(() =>
                    _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), id.Value,
                        new SetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName, setting.DefaultDataToString()))));
            }

            await Task.WhenAll(tasks).ConfigureAwait(false);
            // The refresh is queued without waiting for it, and the loop ends whatever that
            // refresh does.
            Dispatcher.UIThread.Post(() => RefreshSettingsCommand.Execute(false));
            _initialCreateExecuted = true;
        }
    }

    private bool CanRefreshSettings(bool allSettings)
    {
        if (_linkViewModel.CurrentVehicleId == null)
            return false;
        // True is allowed whenever a vehicle is present; false only when some setting still lacks
        // data.
        return allSettings switch // all
        {
            true => true,
            false => Settings.Any(setting => !setting.DataReceived) // only unknown
        };
    }

    private bool CanResetSettings()
    {
        return _linkViewModel.CurrentVehicleId != null && Settings.Any(setting => setting.CanBeReset);
    }
    
    private bool CanSaveSettings()
    {
        // Validation runs on every can-execute query, and any error blocks saving.
        ValidateAllProperties();

        return !HasErrors && _linkViewModel.CurrentVehicleId != null && Settings.Any(setting => setting.CanBeSaved);
    }
}

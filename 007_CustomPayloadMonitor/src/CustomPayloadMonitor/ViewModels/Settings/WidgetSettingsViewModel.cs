/*
 * Holds two independent lists of setting view models, Settings and ExtendedSettings, each with its
 * own refresh, reset and save commands. Each command sends get or set commands through the command
 * sender service for the link's current vehicle id, using the SkyHub logger name description.
 * Items added to either list get a property-changed handler that makes that list's three commands
 * query CanExecute again. Save and reset clear DataReceived on the items they touch, send the set
 * commands in parallel, and then run that list's refresh with false. That refresh requests again
 * only the items still marked as not received. Every command returns early when no vehicle id is
 * current.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using CommunityToolkit.Mvvm.Input;

using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Internal.Models.Logging;
using CustomPayloadMonitor.Internal.Services;
using CustomPayloadMonitor.Internal.Services.Interfaces;

using Stat.Common;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Settings;

internal sealed partial class WidgetSettingsViewModel : ViewModelBase
{
	#region Fields

	/// <summary>
	/// Used here only to show the reset confirmation dialog.
	/// </summary>
	private readonly IServiceProvider    _serviceProvider;
	/// <summary>
	/// Its CurrentVehicleId enables the commands and is the target of every command sent.
	/// </summary>
	private readonly LinkViewModel       _linkViewModel;
	private readonly ICommandSenderService _commandSenderService;

	#endregion

	#region Properties

	internal ObservableCollection<BaseSettingViewModel> Settings { get; } = new ObservableCollection<BaseSettingViewModel>();

	internal ObservableCollection<BaseSettingViewModel> ExtendedSettings { get; } = new ObservableCollection<BaseSettingViewModel>();

	#endregion

	#region Constructors

	public WidgetSettingsViewModel(IServiceProvider serviceProvider, LinkViewModel linkViewModel, ICommandSenderService commandSenderService)
	{
		_serviceProvider = Check.NotNull(serviceProvider, nameof(serviceProvider));
		_linkViewModel = Check.NotNull(linkViewModel, nameof(linkViewModel));
		_commandSenderService = Check.NotNull(commandSenderService, nameof(commandSenderService));

		// Add attaches the handler to each new item and Remove detaches it. Other collection
		// actions change no subscriptions.
		Settings.CollectionChanged += (_, args) =>
		{
			if (args != null)
			{
				switch (args.Action)
				{
					case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
						if (args.NewItems != null)
						{
							foreach (BaseSettingViewModel add in args.NewItems)
							{
								add.PropertyChanged += OnSettingPropertyChanged;
							}
						}

						break;

					case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
						if (args.OldItems != null)
						{
							foreach (BaseSettingViewModel remove in args.OldItems)
							{
								remove.PropertyChanged -= OnSettingPropertyChanged;
							}
						}

						break;
				}
			}
		};

		// This mirrors the Settings wiring, but it drives the extended-settings commands.
		ExtendedSettings.CollectionChanged += (_, args) =>
		{
			if (args != null)
			{
				switch (args.Action)
				{
					case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
						if (args.NewItems != null)
						{
							foreach (BaseSettingViewModel add in args.NewItems)
							{
								add.PropertyChanged += OnExtendedSettingPropertyChanged;
							}
						}

						break;

					case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
						if (args.OldItems != null)
						{
							foreach (BaseSettingViewModel remove in args.OldItems)
							{
								remove.PropertyChanged -= OnExtendedSettingPropertyChanged;
							}
						}

						break;
				}
			}
		};
	}

	#endregion

	#region Commands

	#region RefreshSettings

	private bool CanRefreshSettings(bool allSettings)
	{
		// With allSettings true, the command is enabled whenever a vehicle is current. With false,
		// it also needs at least one item whose DataReceived is false. For example, if all three
		// items have received data, refresh(false) is disabled.
		return _linkViewModel.CurrentVehicleId.HasValue && (allSettings || Settings.Any(setting => !setting.DataReceived));
	}

	// Use asynchronous command to keep list rendered until commands will be executed.
	// Prevent background thread issue (other thread owns TAP task).
	private void OnSettingPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		// Item properties such as DataReceived, CanBeReset and CanBeSaved feed these predicates,
		// so any item change must make them run again.
		RefreshSettingsCommand.NotifyCanExecuteChanged();
		ResetSettingsCommand.NotifyCanExecuteChanged();
		SaveSettingsCommand.NotifyCanExecuteChanged();
	}

	private void OnExtendedSettingPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		RefreshExtendedSettingsCommand.NotifyCanExecuteChanged();
		ResetExtendedSettingsCommand.NotifyCanExecuteChanged();
		SaveExtendedSettingsCommand.NotifyCanExecuteChanged();
	}

	/// <summary>
	/// The toolkit generates RefreshSettingsCommand from this method, and CanRefreshSettings
	/// receives the same bool argument.
	/// </summary>
	[RelayCommand(CanExecute = nameof(CanRefreshSettings))]
	private async Task RefreshSettingsAsync(bool allSettings)
	{
		// The id is read once and captured, so every command in this run targets the same vehicle.
		int? id = _linkViewModel.CurrentVehicleId;
		if (!id.HasValue)
		{
			return;
		}

		// Clearing every flag first marks all items as pending. A later refresh(false) will then
		// also cover any item whose reply has not arrived.
		if (allSettings)
		{
			foreach (BaseSettingViewModel setting in Settings)
			{
				setting.DataReceived = false;
			}

			// Each send runs on the thread pool and all are awaited together. An empty list
			// completes at once. Nothing runs after this await, so not resuming on the caller's
			// context is harmless.
			await Task.WhenAll(Settings.Select(setting => Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), id.Value, new GetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName))))
							   .ToArray())
					.ConfigureAwait(false);
		}
		else
		{
			// Only pending items are requested; when none is pending, no command is sent.
			await Task.WhenAll(Settings.Where(setting => !setting.DataReceived)
							   .Select(setting => Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), id.Value, new GetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName))))
							   .ToArray())
					.ConfigureAwait(false);
		}
	}

	#endregion

	#region ResetSettings

	private bool CanResetSettings()
	{
		// Enabled only when at least one item reports CanBeReset.
		return _linkViewModel.CurrentVehicleId.HasValue && Settings.Any(setting => setting.CanBeReset);
	}

	[RelayCommand(CanExecute = nameof(CanResetSettings))]
	private async Task ResetSettingsAsync()
	{
		int? id = _linkViewModel.CurrentVehicleId;
		if (!id.HasValue)
		{
			return;
		}

		// Resuming on the captured context keeps the item updates and the follow-up command on the
		// caller's thread.
		bool isConfirmed = await DialogsService.ShowResetSettingsConfirmationDialogAsync(_serviceProvider).ConfigureAwait(true);
		if (!isConfirmed)
		{
			return;
		}

		var tasks = new List<Task>();
		foreach (BaseSettingViewModel setting in Settings.Where(setting => setting.CanBeReset))
		{
			// Marking the item as pending before sending makes the later refresh(false) read the
			// item's new value back.
			setting.DataReceived = false;

			// The item's default value, not its current one, is written.
			tasks.Add(Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), id.Value, new SetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName, setting.DefaultDataToString()))));
		}

		await Task.WhenAll(tasks).ConfigureAwait(true);
		// Runs only after all set commands finish. For example, with five items, two of them
		// resettable and all marked received, the refresh sends two get commands.
		await RefreshSettingsCommand.ExecuteAsync(false).ConfigureAwait(true);
	}

	#endregion

	#region SaveSettings

	private bool CanSaveSettings()
	{
		// Validation runs every time CanExecute is queried, so a validation error disables saving.
		ValidateAllProperties();

		// At least one item must report CanBeSaved.
		return !HasErrors && _linkViewModel.CurrentVehicleId.HasValue && Settings.Any(setting => setting.CanBeSaved);
	}

	[RelayCommand(CanExecute = nameof(CanSaveSettings))]
	private async Task SaveSettingsAsync()
	{
		int? id = _linkViewModel.CurrentVehicleId;
		if (!id.HasValue)
		{
			return;
		}

		var tasks = new List<Task>();
		foreach (BaseSettingViewModel setting in Settings.Where(setting => setting.CanBeSaved))
		{
			setting.DataReceived = false;

			// Unlike reset, this writes the item's current value from DataToString.
			tasks.Add(Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), id.Value, new SetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName, setting.DataToString()))));
		}

		await Task.WhenAll(tasks).ConfigureAwait(true);
		// This re-reads the saved items, plus any other item that was already pending.
		await RefreshSettingsCommand.ExecuteAsync(false).ConfigureAwait(true);
	}

	#endregion

	#region RefreshExtendedSettings

	private bool CanRefreshExtendedSettings(bool allSettings)
	{
		// Same rule as CanRefreshSettings, applied to ExtendedSettings.
		return _linkViewModel.CurrentVehicleId.HasValue && (allSettings || ExtendedSettings.Any(setting => !setting.DataReceived));
	}

	// Use asynchronous command to keep list rendered until commands will be executed.
	// Prevent background thread issue (other thread owns TAP task).
	[RelayCommand(CanExecute = nameof(CanRefreshExtendedSettings))]
	private async Task RefreshExtendedSettingsAsync(bool allSettings)
	{
		int? id = _linkViewModel.CurrentVehicleId;
		if (!id.HasValue)
		{
			return;
		}

		if (allSettings)
		{
			foreach (BaseSettingViewModel setting in ExtendedSettings)
			{
				setting.DataReceived = false;
			}

			// Same parallel fan-out as the Settings refresh, over ExtendedSettings.
			await Task.WhenAll(ExtendedSettings.Select(setting => Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), id.Value, new GetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName))))
							   .ToArray())
					.ConfigureAwait(false);
		}
		else
		{
			await Task.WhenAll(ExtendedSettings.Where(setting => !setting.DataReceived)
							   .Select(setting => Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), id.Value, new GetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName))))
							   .ToArray())
					.ConfigureAwait(false);
		}
	}

	#endregion

	#region ResetExtendedSettings

	private bool CanResetExtendedSettings()
	{
		// Uses the same CanBeReset rule as the Settings list, applied to ExtendedSettings.
		return _linkViewModel.CurrentVehicleId.HasValue && ExtendedSettings.Any(setting => setting.CanBeReset);
	}

	[RelayCommand(CanExecute = nameof(CanResetExtendedSettings))]
	private async Task ResetExtendedSettingsAsync()
	{
		int? id = _linkViewModel.CurrentVehicleId;
		if (!id.HasValue)
		{
			return;
		}

		// Both lists share the same confirmation dialog.
		bool isConfirmed = await DialogsService.ShowResetSettingsConfirmationDialogAsync(_serviceProvider).ConfigureAwait(true);
		if (!isConfirmed)
		{
			return;
		}

		var tasks = new List<Task>();
		foreach (BaseSettingViewModel setting in ExtendedSettings.Where(setting => setting.CanBeReset))
		{
			setting.DataReceived = false;

			tasks.Add(Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), id.Value, new SetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName, setting.DefaultDataToString()))));
		}

		await Task.WhenAll(tasks).ConfigureAwait(true);
		// Only the extended list is refreshed; the Settings list is left alone.
		await RefreshExtendedSettingsCommand.ExecuteAsync(false).ConfigureAwait(true);
	}

	#endregion

	#region SaveExtendedSettings

	private bool CanSaveExtendedSettings()
	{
		ValidateAllProperties();

		// ValidateAllProperties checks the whole view model, so an error blocks saving in both
		// lists.
		return !HasErrors && _linkViewModel.CurrentVehicleId.HasValue && ExtendedSettings.Any(setting => setting.CanBeSaved);
	}

	[RelayCommand(CanExecute = nameof(CanSaveExtendedSettings))]
	private async Task SaveExtendedSettingsAsync()
	{
		int? id = _linkViewModel.CurrentVehicleId;
		if (!id.HasValue)
		{
			return;
		}

		var tasks = new List<Task>();
		foreach (BaseSettingViewModel setting in ExtendedSettings.Where(setting => setting.CanBeSaved))
		{
			setting.DataReceived = false;

			tasks.Add(Task.Run(() => _commandSenderService.SendCommand(LoggerName.SkyHub.GetDescription(), id.Value, new SetSettingsCommand(setting.CommandGroupName, setting.CommandSettingName, setting.DataToString()))));
		}

		await Task.WhenAll(tasks).ConfigureAwait(true);
		// The refresh covers the saved extended items and any that were already pending.
		await RefreshExtendedSettingsCommand.ExecuteAsync(false).ConfigureAwait(true);
	}

	#endregion

	#endregion
}

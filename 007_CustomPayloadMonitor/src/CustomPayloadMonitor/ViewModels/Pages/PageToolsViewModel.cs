/*
 * Shows three tool view models, chosen by name, and runs a background loop that opens a test SSH
 * connection to SkyHub. IsWifiOrEthernetConnected holds whether it succeeded, and every change to
 * it enables or disables every tool. The loop starts in the constructor and runs until
 * DisposeAsync cancels it and waits for it to end.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CustomPayloadMonitor.Internal;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.ViewModels.Tools;
using Renci.SshNet;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Pages;

/// <summary>
/// View model of the tools page.
/// </summary>
internal sealed partial class PageToolsViewModel : ViewModelBase, IAsyncDisposable
{
    private readonly CancellationTokenSource _sshPingCancellationTokenSource;
    private readonly Task _sshPingTask;
    private readonly ISettingsService _settingsService;
    private readonly Collection<ViewModelToolBase> _tools;

    [ObservableProperty]
    [NotNull]
    private string? _selectedTool;

    [ObservableProperty]
    private bool _isWifiOrEthernetConnected;

    [ObservableProperty]
    private ViewModelToolBase _displayedTool = new ViewModelToolBase();

    /// <summary>
    /// Initializes a new instance of the <see cref="PageToolsViewModel"/> class.
    /// </summary>
    /// <param name="settingsService">Settings managment service.</param>
    /// <param name="navigationService">Navigation service.</param>
    /// <param name="manageLogsViewModel">Log management view model.</param>
    /// <param name="skyHubViewModel">SkyHub management view model.</param>
    /// <param name="licenseToolViewModel">License management view model.</param>
    public PageToolsViewModel(ISettingsService settingsService,
                              INavigationService navigationService,
                              ManageLogsViewModel manageLogsViewModel,
                              SkyHubViewModel skyHubViewModel,
                              LicenseToolViewModel licenseToolViewModel)
    {
        _settingsService = Check.NotNull(settingsService);
        NavigationService = Check.NotNull(navigationService);
        // Order matters: it sets ToolsList order and makes the first tool the default selection.
        _tools = new Collection<ViewModelToolBase>
        {
            Check.NotNull(manageLogsViewModel),
            Check.NotNull(skyHubViewModel),
            Check.NotNull(licenseToolViewModel)
        };

        ToolsList = _tools.Select(x => x.Name).ToList();
        _sshPingCancellationTokenSource = new CancellationTokenSource();
        // The probe loop runs on the thread pool from construction until DisposeAsync.
        _sshPingTask = Task.Run(SendPingAsync);
        // Setting SelectedTool runs OnSelectedToolChanged, which sets DisplayedTool and refreshes
        // it.
        SelectedTool = _tools[0].Name;
    }

    internal INavigationService NavigationService { get; }

    internal IReadOnlyCollection<string> ToolsList { get; }

    public async ValueTask DisposeAsync()
    {
        // Cancel first, then wait for the loop; cancellation exceptions from it are expected and
        // ignored before disposal.
        await _sshPingCancellationTokenSource.CancelAsync().ConfigureAwait(false);
        try
        {
            await _sshPingTask.ConfigureAwait(false);
        }
        catch (TaskCanceledException)
        {
            // Nothing special to do, we want to stop in every case
        }
        catch (AggregateException ex) when (ex.InnerExceptions.Count == 1 && ex.InnerExceptions[0] is TaskCanceledException)
        {
            // Nothing special to do, we want to stop in every case
        }

        _sshPingCancellationTokenSource.Dispose();
        _sshPingTask.Dispose();
    }

    private async Task SendPingAsync()
    {
        while (!_sshPingCancellationTokenSource.IsCancellationRequested)
        {
            try
            {
                // Settings are read again on each pass, so changes apply to the next probe.
                SkyHubSettings? skyHubSettings = _settingsService.GetSettings<SkyHubSettings>(Properties.Resources.LabelSkyHubSettingsName);
                Validate.NotNull(skyHubSettings);

                using (SshClient ssh = new SshClient(skyHubSettings.IpAddress, skyHubSettings.Port, skyHubSettings.User, skyHubSettings.Password))
                {
                    try
                    {
                        // Each connection attempt may take at most one second.
                        ssh.ConnectionInfo.Timeout = Constants.OneSecondTimeout;
                        await ssh.ConnectAsync(_sshPingCancellationTokenSource.Token).ConfigureAwait(false);
                        // A successful connect counts as reachable; the session is closed at once
                        // and any failure sets the flag false.
                        IsWifiOrEthernetConnected = true;
                        ssh.Disconnect();
                    }
                    catch
                    {
                        IsWifiOrEthernetConnected = false;
                    }
                }

                if (!_sshPingCancellationTokenSource.IsCancellationRequested)
                {
                    // Five seconds between probes; cancelling during the wait throws, the outer
                    // catch sets the flag false, and the loop condition then ends it.
                    await Task.Delay(Constants.FiveSecondsTimeout, _sshPingCancellationTokenSource.Token).ConfigureAwait(false);
                }
            }
            catch
            {
                IsWifiOrEthernetConnected = false;
            }
        }
    }

    partial void OnSelectedToolChanged(string value)
    {
        // Single throws unless exactly one tool has the name, so tool names must be unique.
        DisplayedTool = _tools.Single(x => x.Name == value);
        DisplayedTool.Refresh();
    }

    partial void OnIsWifiOrEthernetConnectedChanged(bool value)
    {
        // Every tool is enabled exactly when the last probe succeeded.
        foreach (var tool in _tools)
        {
            tool.SetEnabled(value);
        }
    }
}

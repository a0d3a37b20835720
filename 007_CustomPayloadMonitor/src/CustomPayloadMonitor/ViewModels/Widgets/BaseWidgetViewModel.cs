/*
 * Common base for dashboard widgets. It holds the navigation and factory services, the widget's
 * persisted file settings, and a connection-state timer. Subclasses attach a handler to that timer
 * and start it themselves. They receive data through UpdateData or Simulate and call ResetTimer to
 * postpone the next tick. Dispose stops and releases the timer once.
 */
using System;
using Timer = System.Timers.Timer;
using System.Timers;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CustomPayloadMonitor.Internal;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Payloads.Implementations;
using CustomPayloadMonitor.ViewModels.Interfaces;
using CustomPayloadMonitor.ViewModels.Settings;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Widgets;

internal abstract partial class BaseWidgetViewModel : ObservableRecipient, IDataDisplayable, IDisposable
{
    private bool _disposed;
    /// <summary>
    /// Starts as a default instance so WidgetFileSettings is non-null before Initialize replaces
    /// it.
    /// </summary>
    private WidgetFileSettings _widgetFileSettings;

    protected BaseWidgetViewModel(INavigationService navigationService, IFactoryService factoryService)
    {
        _widgetFileSettings = new WidgetFileSettings();

        NavigationService = Check.NotNull(navigationService);
        FactoryService = Check.NotNull(factoryService);

        PayloadSettingDefinitionId = String.Empty;

        // Created here but neither started nor given a handler; derived widgets attach Elapsed and
        // start it.
        WidgetStateTimer = new Timer(Constants.FiveSecondsTimeout)
        {
            AutoReset = true
        };
    }

    #region Properties

    internal INavigationService NavigationService { get; }

    internal IFactoryService FactoryService { get; }

    [ObservableProperty] private ConnectionStatus _widgetState;

    internal string PayloadSettingDefinitionId { get; set; }

    /// <summary>
    /// Virtual so derived widgets can expose a more specific settings type over the same stored
    /// instance.
    /// </summary>
    internal virtual WidgetFileSettings WidgetFileSettings => _widgetFileSettings;

    internal WidgetSettingsViewModel Settings { get; set; }

    protected Timer WidgetStateTimer { get; }

    #endregion

    #region IDisposable

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion

    internal void Initialize(WidgetFileSettings widgetFileSettings)
    {
        _widgetFileSettings = Check.NotNull(widgetFileSettings);
    }

    /// <inheritdoc />
    public abstract void UpdateData(DataHolder data);

    public abstract void Simulate();

    /// <summary>
    /// Stop then Start restarts the full interval, so the timer only fires after a quiet period
    /// with no data.
    /// </summary>
    internal void ResetTimer()
    {
        WidgetStateTimer.Stop();
        WidgetStateTimer.Start();
    }

    protected virtual void Dispose(bool disposing)
    {
        // Guards against double disposal, so repeated calls do nothing.
        if (_disposed)
        {
            return;
        }

        if (disposing)
        {
            WidgetStateTimer.Stop();
            WidgetStateTimer.Dispose();
        }

        _disposed = true;
    }

    [RelayCommand]
    private void Hide()
    {
        // Toggles visibility and then persists the added widgets so the hidden state is saved.
        WidgetFileSettings.Hided = !WidgetFileSettings.Hided;
        FactoryService.SaveAddedWidgets();
    }
}

/*
 * Defines the abstract shape of one setting: names used to address it in commands, observable
 * display texts, a DataReceived flag whose changes also notify CanBeReset and CanBeSaved, and
 * abstract members that convert its data to and from strings.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace CustomPayloadMonitor.ViewModels.Settings;

/// <summary>
/// Base class for setting view model.
/// </summary>
internal abstract partial class BaseSettingViewModel
    : ViewModelBase
{
    internal string CommandGroupName { get; set; } = string.Empty;

    internal string CommandSettingName { get; set; } = string.Empty;

    internal string Id { get; set; } = string.Empty;

    /// <summary>
    /// Singleton settings are skipped by the Gpr settings view model's initial default-writing
    /// loop.
    /// </summary>
    internal bool Singleton { get; set; }

    [ObservableProperty]
    private string _displayName = string.Empty;

    [ObservableProperty]
    private string _measurement = string.Empty;

    [ObservableProperty]
    private string _help = string.Empty;

    [NotifyPropertyChangedFor(nameof(CanBeReset))]
    [NotifyPropertyChangedFor(nameof(CanBeSaved))]
    [ObservableProperty]
    private bool _dataReceived;

    internal abstract bool CanBeReset { get; }

    internal abstract bool CanBeSaved { get; }

    internal abstract string DataToString();

    internal abstract string DefaultDataToString();

    internal abstract void SetData(string data);

    protected BaseSettingViewModel()
    {
    }
}

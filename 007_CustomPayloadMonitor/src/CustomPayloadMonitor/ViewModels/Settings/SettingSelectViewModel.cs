/*
 * Models one setting picked from a list of options. It tracks the default value, the value last
 * passed to SetData and the current selection. SetData takes a received value as both the
 * selection and the baseline. CanBeReset and CanBeSaved compare the default and the selection
 * against that baseline, and only once data has been received.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CustomPayloadMonitor.Commands;
using Stat.Common;
using Stat.Diagnostics;
#pragma warning disable MVVMTK0045

namespace CustomPayloadMonitor.ViewModels.Settings;

internal sealed partial class SettingSelectViewModel : BaseSettingViewModel
{
    [ObservableProperty]
    private ObservableCollection<string> _dataValues = [];

    [ObservableProperty, NotifyPropertyChangedFor(nameof(CanBeReset))]
    private string _defaultSelectedDataValue = string.Empty;

    [ObservableProperty, NotifyPropertyChangedFor(nameof(CanBeReset)), NotifyPropertyChangedFor(nameof(CanBeSaved))]
    private string _lastSelectedDataValue;

    [ObservableProperty, NotifyPropertyChangedFor(nameof(CanBeSaved))]
    private string _selectedDataValue;

    /// <summary>
    /// Resetting is offered only when the received value differs from the default; for example,
    /// default "A" and received "B" makes this true.
    /// </summary>
    internal override bool CanBeReset => DataReceived && DefaultSelectedDataValue != LastSelectedDataValue;

    /// <summary>
    /// A null selection or one equal to the received value gives nothing to save. So right after
    /// SetData this is false until the user picks another option.
    /// </summary>
    internal override bool CanBeSaved => DataReceived && SelectedDataValue != null && SelectedDataValue != LastSelectedDataValue;

    internal override string DefaultDataToString() => DefaultSelectedDataValue;
    /// <summary>
    /// Produces the value sent by a save; CanBeSaved has already required a non-null selection.
    /// </summary>
    internal override string DataToString() => Validate.NotNull(SelectedDataValue, nameof(SelectedDataValue));

    internal override void SetData(string data)
    {
        SelectedDataValue = data;
        DataReceived = true;
        // This is assigned after DataReceived, so the CanBeReset and CanBeSaved notifications it
        // raises are evaluated with DataReceived already true.
        LastSelectedDataValue = SelectedDataValue;
    }
}

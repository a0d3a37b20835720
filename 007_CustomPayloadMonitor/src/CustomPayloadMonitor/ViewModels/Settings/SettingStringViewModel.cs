/*
 * Models one free-text setting with the same baseline scheme as the list-based one. SetData
 * records the received text as both the edited value and the last received value. Reset and save
 * are offered only when the default, or the edited text, differs from that baseline.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CustomPayloadMonitor.Commands;
using Stat.Common;
using Stat.Diagnostics;
#pragma warning disable MVVMTK0045

namespace CustomPayloadMonitor.ViewModels.Settings;

internal sealed partial class SettingStringViewModel : BaseSettingViewModel
{
    [ObservableProperty, NotifyPropertyChangedFor(nameof(CanBeReset)), NotifyPropertyChangedFor(nameof(CanBeSaved))]
    private string _lastReceivedData;

    [ObservableProperty, NotifyPropertyChangedFor(nameof(CanBeReset))]
    private string _defaultData = string.Empty;

    [ObservableProperty, NotifyPropertyChangedFor(nameof(CanBeSaved))]
    private string _data;

    internal override bool CanBeReset => DataReceived && DefaultData != LastReceivedData;

    /// <summary>
    /// Editing the text back to the received value turns saving off again.
    /// </summary>
    internal override bool CanBeSaved => DataReceived && Data != null && Data != LastReceivedData;

    internal override string DefaultDataToString() => DefaultData;
    internal override string DataToString() => Validate.NotNull(Data, nameof(Data));
    internal override void SetData(string data)
    {
        Data = data;
        DataReceived = true;
        // Setting the baseline last makes its CanBeReset and CanBeSaved notifications see
        // DataReceived as true.
        LastReceivedData = Data;
    }
}

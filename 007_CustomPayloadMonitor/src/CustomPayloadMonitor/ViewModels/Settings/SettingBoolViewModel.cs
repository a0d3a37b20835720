/*
 * Holds a boolean setting: SetData turns received text into a value and records it as both the
 * edited and the last received value. DefaultDataToString and DataToString write values back as
 * "true" or "false". CanBeReset and CanBeSaved compare the default, the last received value and
 * the current edit, and neither can be true before SetData has run.
 */
using CommunityToolkit.Mvvm.ComponentModel;

using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Settings;

internal sealed partial class SettingBoolViewModel : BaseSettingViewModel
{
    //---------------    Constants     ---------------

    private const string TrueValueRepresentation = "true";
    private const string FalseValueRepresentation = "false";

    //--------------- Fields properties ---------------

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanBeReset))]
    private bool _defaultData;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanBeReset))]
    [NotifyPropertyChangedFor(nameof(CanBeSaved))]
    private bool? _lastReceivedData;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanBeSaved))]
    private bool? _data;

    //---------------   Base Properties   ---------------

    internal override bool CanBeReset => DataReceived && DefaultData != LastReceivedData;

    internal override bool CanBeSaved => DataReceived && Data.HasValue && Data != LastReceivedData;

    //--------------- Base Methods ---------------

    internal override string DefaultDataToString()
    {
        return DefaultData is false ? FalseValueRepresentation : TrueValueRepresentation;
    }

    internal override string DataToString()
    {
        return Validate.NotNull(Data).Value is false ? FalseValueRepresentation : TrueValueRepresentation;
    }

    internal override void SetData(string data)
    {
        // Only "false", in any letter case, gives false, so "FALSE" is false while "0", "no" or an
        // empty string all give true.
        Data = !string.Equals(data, FalseValueRepresentation, StringComparison.OrdinalIgnoreCase);
        DataReceived = true;
        LastReceivedData = Data;
    }
}

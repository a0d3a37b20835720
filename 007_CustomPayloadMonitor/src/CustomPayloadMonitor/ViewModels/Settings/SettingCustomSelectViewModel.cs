/*
 * Holds a setting picked from a list of pairs, where the pair whose Value is "Custom" lets the
 * user type a free value instead. The private _data field holds the value that will be saved.
 * SetData sets it together with the selection and the custom text, and the two change handlers
 * keep it in step as the user picks a pair or edits the text.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

using CommunityToolkit.Mvvm.ComponentModel;

using CustomPayloadMonitor.Internal.Models;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Settings;

internal sealed partial class SettingCustomSelectViewModel : BaseSettingViewModel
{
    //--------------- Fields properties ---------------

    internal const string CustomItem = "Custom";

    private string? _data;

    [ObservableProperty]
    private ObservableCollection<Pair> _dataValues = [];

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanBeReset))]
    private string _defaultData = string.Empty;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanBeReset))]
    [NotifyPropertyChangedFor(nameof(CanBeSaved))]
    private string? _lastReceivedData;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CustomDataEnabled))]
    [NotifyPropertyChangedFor(nameof(CanBeSaved))]
    private Pair? _selectedData = null!;

    internal bool CustomDataEnabled => SelectedData?.Value is CustomItem;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanBeSaved))]
    private string _customData = string.Empty;

    //---------------   Base Properties   ---------------

    internal override bool CanBeReset => DataReceived && DefaultData != LastReceivedData;

    internal override bool CanBeSaved => DataReceived && _data != null && _data != LastReceivedData;

    //--------------- Base Methods ---------------

    internal override string DefaultDataToString()
    {
        return DefaultData;
    }

    internal override string DataToString()
    {
        return Validate.NotNull(_data);
    }

    internal override void SetData(string data)
    {
        // SingleOrDefault throws if two pairs share the received value; a value matching no pair
        // is shown as custom text instead.
        Pair? foundPair = DataValues.SingleOrDefault(dv => dv.Value == data);
        if (foundPair is null)
        {
            // This path needs exactly one "Custom" pair in DataValues, or Single throws.
            SelectedData = DataValues.Single(dv => dv.Value == CustomItem);
            CustomData = data;
        }
        else
        {
            SelectedData = foundPair;
            CustomData = string.Empty;
        }
        _data = data;
        LastReceivedData = data;
        DataReceived = true;
    }

    partial void OnSelectedDataChanged(Pair? value)
    {
        // Choosing the Custom pair reloads the typed text, so switching away and back restores it;
        // a null selection leaves _data unchanged.
        if(value is not null && value.Value is not CustomItem)
        {
            _data = value.Value;
        }
        else if (value is not null && value.Value is CustomItem)
        {
            _data = CustomData;
        }
    }

    partial void OnCustomDataChanged(string value)
    {
        // Typed text only counts while Custom or nothing is selected; otherwise the chosen pair's
        // value stays in _data.
        if (SelectedData == null || SelectedData.Value == CustomItem)
        {
            _data = value;
        }
    }
}

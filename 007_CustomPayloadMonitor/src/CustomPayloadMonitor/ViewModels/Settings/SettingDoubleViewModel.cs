/*
 * Holds a decimal setting with a precision, a range and a display format. SetData parses the
 * received text with the invariant culture and records it as both the edit and the last received
 * value. DefaultDataToString and DataToString format values back with FormatStringConverter, and
 * CanBeSaved only allows saving a value that differs from the last one received.
 */
using System.Globalization;

using CommunityToolkit.Mvvm.ComponentModel;

using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Settings;

internal sealed partial class SettingDoubleViewModel : BaseSettingViewModel
{
    /// <summary>
    /// With "0.0", one decimal is written, so 2.36 becomes "2.4" and 3 becomes "3.0"; any further
    /// decimals are dropped from the text.
    /// </summary>
    private const string DefaultFormatStringConverter = "0.0";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanBeReset))]
    private decimal _defaultData;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanBeReset))]
    [NotifyPropertyChangedFor(nameof(CanBeSaved))]
    private decimal? _lastReceivedData;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanBeSaved))]
    private decimal? _data;

    [ObservableProperty]
    private decimal _precision;

    [ObservableProperty]
    private decimal _minValue;

    [ObservableProperty]
    private decimal _maxValue;

    [ObservableProperty]
    private string _formatStringConverter = DefaultFormatStringConverter;

    //---------------   Base Properties   ---------------

    internal override bool CanBeReset => DataReceived && DefaultData != LastReceivedData;

    internal override bool CanBeSaved => DataReceived && Data.HasValue && Data != LastReceivedData;

    //--------------- Base Methods ---------------

    internal override string DefaultDataToString()
    {
        return DefaultData.ToString(FormatStringConverter, CultureInfo.InvariantCulture);
    }

    internal override string DataToString()
    {
        return Validate.NotNull(Data).Value.ToString(FormatStringConverter, CultureInfo.InvariantCulture);
    }

    internal override void SetData(string data)
    {
        // Non-numeric text such as "abc" makes Parse throw a FormatException before any field
        // changes, so Data, DataReceived and LastReceivedData keep their old values.
        Data = decimal.Parse(data, CultureInfo.InvariantCulture);
        DataReceived = true;
        LastReceivedData = Data;
    }
}

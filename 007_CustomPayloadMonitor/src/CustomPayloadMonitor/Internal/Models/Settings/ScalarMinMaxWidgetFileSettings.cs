/*
 * Adds scalar display settings with a data range to WidgetFileSettings, each property
 * JSON-serialized and change-notifying. It has three flags (SettingsVisible, HistoryPlotVisible,
 * LimitsVisible), an Inverse flag, a Measurement string and decimal bounds.
 */
using System.Text.Json.Serialization;

namespace CustomPayloadMonitor.Internal.Models.Settings;

internal sealed class ScalarMinMaxWidgetFileSettings : WidgetFileSettings
{
    [JsonInclude]
    internal bool SettingsVisible
    {
        get => _settingsVisible;
        set => this.SetProperty(ref _settingsVisible, value);
    }

    [JsonInclude]
    internal bool HistoryPlotVisible
    {
        get => _historyPlotVisible;
        set => this.SetProperty(ref _historyPlotVisible, value);
    }

    [JsonInclude]
    internal bool LimitsVisible
    {
        get => _limitsVisible;
        set => this.SetProperty(ref _limitsVisible, value);
    }

    [JsonInclude]
    internal bool Inverse
    {
        get => _inverse;
        set => this.SetProperty(ref _inverse, value);
    }

    [JsonInclude]
    internal string Measurement
    {
        get => _measurement;
        set => this.SetProperty(ref _measurement, value);
    }

    [JsonInclude]
    internal decimal MinDataValue
    {
        get => _minDataValue;
        set => this.SetProperty(ref _minDataValue, value);
    }

    [JsonInclude]
    internal decimal MaxDataValue
    {
        get => _maxDataValue;
        set => this.SetProperty(ref _maxDataValue, value);
    }

    private bool _settingsVisible;
    private bool _historyPlotVisible;
    private bool _limitsVisible;
    private bool _inverse;
    /// <summary>
    /// Empty and not null, so a new instance serializes a string value.
    /// </summary>
    private string _measurement = string.Empty;
    /// <summary>
    /// The range defaults to 0 through 1000. The setters store any value, and nothing here keeps
    /// MinDataValue below MaxDataValue.
    /// </summary>
    private decimal _minDataValue;
    private decimal _maxDataValue = 1000;
}

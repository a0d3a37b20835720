/*
 * Same flags and Measurement string as the min-max variant, but without data bounds. The flags
 * start false and Measurement starts empty. Each property is written to JSON and raises change
 * notifications through SetProperty.
 */
using System.Text.Json.Serialization;

namespace CustomPayloadMonitor.Internal.Models.Settings;

internal sealed class ScalarWidgetFileSettings : WidgetFileSettings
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

    private bool _settingsVisible;
    private bool _historyPlotVisible;
    private bool _limitsVisible;
    private bool _inverse;
    /// <summary>
    /// Empty and not null, so a new instance serializes a string value.
    /// </summary>
    private string _measurement = string.Empty;
}

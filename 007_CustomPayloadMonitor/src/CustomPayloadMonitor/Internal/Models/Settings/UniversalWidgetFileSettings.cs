/*
 * Widget settings stored as JSON: a measurement label, minimum and maximum data limits, a payload
 * message id, and display flags. The defaults are "Units", 0 to 100000, and id 192. [JsonInclude]
 * lets System.Text.Json read and write the internal properties. Every setter goes through the
 * inherited SetProperty.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace CustomPayloadMonitor.Internal.Models.Settings;

[Localizable(false)]
internal sealed class UniversalWidgetFileSettings : WidgetFileSettings
{
    private decimal _minDataValue;
    private decimal _maxDataValue = 100000m;
    private ushort _payloadMessageId = 192;
    private bool _historyPlotVisible;
    private bool _limitsVisible;
    private bool _inverse;
    private string _measurement = "Units";

    [JsonInclude]
    internal string Measurement { get => _measurement; set => SetProperty(ref _measurement, value); }
    [JsonInclude]
    internal decimal MinDataValue { get => _minDataValue; set => SetProperty(ref _minDataValue, value); }
    [JsonInclude]
    internal decimal MaxDataValue { get => _maxDataValue; set => SetProperty(ref _maxDataValue, value); }
    [JsonInclude]
    internal ushort PayloadMessageId { get => _payloadMessageId; set => SetProperty(ref _payloadMessageId, value); }
    [JsonInclude]
    internal bool HistoryPlotVisible { get => _historyPlotVisible; set => SetProperty(ref _historyPlotVisible, value); }
    [JsonInclude]
    internal bool LimitsVisible { get => _limitsVisible; set => SetProperty(ref _limitsVisible, value); }
    [JsonInclude]
    internal bool Inverse { get => _inverse; set => SetProperty(ref _inverse, value); }
}

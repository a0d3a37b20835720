/*
 * Base settings for any widget: a short display name, empty by default, and a hidden flag. Both
 * are serialized despite being internal, and both are set through SetProperty.
 */
using System.Text.Json.Serialization;

namespace CustomPayloadMonitor.Internal.Models.Settings;

internal class WidgetFileSettings : Base
{
    private string _displayShortName = string.Empty;
    private bool _hided;

    [JsonInclude]
    internal string DisplayShortName { get => _displayShortName; set => SetProperty(ref _displayShortName, value); }
    [JsonInclude]
    internal bool Hided { get => _hided; set => SetProperty(ref _hided, value); }
}

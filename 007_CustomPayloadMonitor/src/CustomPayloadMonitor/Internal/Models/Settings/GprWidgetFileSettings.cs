/*
 * Adds three flags to WidgetFileSettings: SettingsVisible, AutoScale and ImageChosen. Each is
 * written to JSON, raises change notifications through SetProperty and starts false.
 */
using System.Text.Json.Serialization;

namespace CustomPayloadMonitor.Internal.Models.Settings;

internal sealed class GprWidgetFileSettings : WidgetFileSettings
{
    [JsonInclude]
    internal bool SettingsVisible
    {
        get => _settingsVisible;
        set => this.SetProperty(ref _settingsVisible, value);
    }

    [JsonInclude]
    internal bool AutoScale
    {
        get => _autoScale;
        set => this.SetProperty(ref _autoScale, value);
    }

    [JsonInclude]
    internal bool ImageChosen
    {
        get => _imageChosen;
        set => this.SetProperty(ref _imageChosen, value);
    }

    private bool _settingsVisible;
    private bool _autoScale;
    private bool _imageChosen;
}

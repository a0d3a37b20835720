/*
 * Adds one flag to WidgetFileSettings: SettingsVisible, which is JSON-serialized, raises change
 * notifications and is false by default.
 */
using System.Text.Json.Serialization;

namespace CustomPayloadMonitor.Internal.Models.Settings;

internal sealed class TerrainFollowingWidgetFileSettings : WidgetFileSettings
{
    [JsonInclude]
    internal bool SettingsVisible
    {
        get => _settingsVisible;
        set => this.SetProperty(ref _settingsVisible, value);
    }

    private bool _settingsVisible;
}

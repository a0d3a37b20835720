/*
 * Base type of the settings entries, giving each one an observable Identifier. Each
 * JsonDerivedType line maps one class to a type discriminator equal to its class name. This lets a
 * list typed as Base, such as ApplicationSettings.Settings, serialize and deserialize back to the
 * concrete types. A settings class missing from this list is not written or read as its own type.
 */
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.ComponentModel;

namespace CustomPayloadMonitor.Internal.Models.Settings;

[JsonDerivedType(typeof(Base), nameof(Base))]
[JsonDerivedType(typeof(WidgetsList), nameof(WidgetsList))]
[JsonDerivedType(typeof(ApplicationWindow), nameof(ApplicationWindow))]
[JsonDerivedType(typeof(ManageLogsSettings), nameof(ManageLogsSettings))]
[JsonDerivedType(typeof(SkyHubSettings), nameof(SkyHubSettings))]
[JsonDerivedType(typeof(QuamenexSettings), nameof(QuamenexSettings))]
[JsonDerivedType(typeof(GprWidgetFileSettings), nameof(GprWidgetFileSettings))]
[JsonDerivedType(typeof(GrasshopperWidgetFileSettings), nameof(GrasshopperWidgetFileSettings))]
[JsonDerivedType(typeof(ObstacleAvoidanceWidgetFileSettings), nameof(ObstacleAvoidanceWidgetFileSettings))]
[JsonDerivedType(typeof(ScalarWidgetFileSettings), nameof(ScalarWidgetFileSettings))]
[JsonDerivedType(typeof(ScalarMinMaxWidgetFileSettings), nameof(ScalarMinMaxWidgetFileSettings))]
[JsonDerivedType(typeof(TerrainFollowingWidgetFileSettings), nameof(TerrainFollowingWidgetFileSettings))]
[JsonDerivedType(typeof(UniversalWidgetFileSettings), nameof(UniversalWidgetFileSettings))]
internal class Base : ObservableObject
{
    [JsonInclude]
    internal Identifier Identifier
    {
        get => _identifier;
        set => this.SetProperty(ref _identifier, value);
    }

    /// <summary>
    /// Defaults to a new Identifier, so an instance has one before a subclass constructor or
    /// deserialization replaces it.
    /// </summary>
    private Identifier _identifier = new();
}

/*
 * Adds two string lists of setting definitions to the base widget definition. Because the lists
 * are internal, JsonInclude lets JSON fill them, and they stay empty rather than null when the
 * JSON omits them.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace CustomPayloadMonitor.Internal.Models.Metadata;

/// <summary>
/// Not sealed, because WidgetDefinitionScalarExtended and WidgetDefinitionTerrainFollowing derive
/// from it.
/// </summary>
internal class WidgetDefinitionWithSettings : WidgetDefinitionBase
{
    // ========================== Serialized Members ====================================================================
    /// <summary>
    ///     Setting definitions.
    /// </summary>
    [JsonInclude]
    internal IEnumerable<string> SettingDefinitions { get; init; } = System.Array.Empty<string>();

    /// <summary>
    ///     Extended setting definitions.
    /// </summary>
    [JsonInclude]
    internal IEnumerable<string> ExtendedSettingDefinitions { get; init; } = System.Array.Empty<string>();
}

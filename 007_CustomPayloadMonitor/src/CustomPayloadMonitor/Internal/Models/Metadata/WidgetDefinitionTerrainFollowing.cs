/*
 * Declares no members of its own and only inherits the two setting lists from
 * WidgetDefinitionWithSettings.
 */
namespace CustomPayloadMonitor.Internal.Models.Metadata;

internal sealed class WidgetDefinitionTerrainFollowing : WidgetDefinitionWithSettings
{

}

/*
 * Looks up settings and widget definitions by display name or id. Also lists every setting
 * definition and widget name, and maps widget display names to payload setting ids.
 */
using CustomPayloadMonitor.Internal.Models.Metadata;
using System.Collections.Generic;

namespace CustomPayloadMonitor.Internal.Services.Interfaces;
internal interface IMetadataProviderService
{
    SettingsDefinition GetSettingsDefinition(string displayName);
    IReadOnlyList<SettingsDefinition> GetSettingsDefinitionsNotWidgetPart();

    SettingDefinitionBase GetSettingDefinition(string id);
    IEnumerable<SettingDefinitionBase> GetAllSettingDefinitions();
    IEnumerable<string> GetWidgetDefinitionDisplayNames();
    WidgetDefinitionBase GetWidgetDefinition(string displayName);
    Dictionary<string, string> GetWidgetDisplayNameToPayloadSettingIdMap();
}

/*
 * Describes, as JSON-readable classes, the metadata a payload exposes: several kinds of setting
 * definitions, several kinds of widget definitions and named groups of settings, all collected
 * under Definition. System.Text.Json builds the matching subclass from a type discriminator equal
 * to the class name. [JsonInclude] lets the serializer reach these internal properties, and init
 * accessors keep them fixed once read. Collections and strings default to empty, so a member
 * missing from the JSON yields no items or an empty string instead of null.
 */
using CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;
using System.Text.Json.Serialization;

namespace CustomPayloadMonitor.Internal.Models.Metadata;

internal sealed class Definition
{
    [JsonInclude]
    internal IEnumerable<SettingDefinitionBase> SettingDefinitions { get; init; } = [];

    [JsonInclude]
    internal IEnumerable<WidgetDefinitionBase> WidgetDefinitions { get; init; } = [];

    [JsonInclude]
    internal IEnumerable<SettingsDefinition> SettingsDefinitions { get; init; } = [];
}

/// <summary>
/// Each discriminator comes from nameof, so renaming one of these classes changes the value the
/// JSON must carry, and stored JSON using the old name no longer matches. The base class is listed
/// too, so plain base instances get a discriminator of their own.
/// </summary>
[JsonDerivedType(typeof(SettingDefinitionBase), typeDiscriminator: nameof(SettingDefinitionBase))]
[JsonDerivedType(typeof(SettingDefinitionBool), typeDiscriminator: nameof(SettingDefinitionBool))]
[JsonDerivedType(typeof(SettingDefinitionDouble), typeDiscriminator: nameof(SettingDefinitionDouble))]
[JsonDerivedType(typeof(SettingDefinitionString), typeDiscriminator: nameof(SettingDefinitionString))]
[JsonDerivedType(typeof(SettingDefinitionSelect), typeDiscriminator: nameof(SettingDefinitionSelect))]
[JsonDerivedType(typeof(SettingDefinitionCustomSelect), typeDiscriminator: nameof(SettingDefinitionCustomSelect))]
internal class SettingDefinitionBase
{
    [JsonInclude]
    internal string Id { get; init; } = string.Empty;

    [JsonInclude]
    internal string DisplayName { get; init; } = string.Empty;

    [JsonInclude]
    internal bool Singleton { get; init; }

    [JsonInclude]
    internal string Measurement { get; init; } = string.Empty;

    [JsonInclude]
    internal string CommandGroupName { get; set; } = string.Empty;

    [JsonInclude]
    internal string CommandSettingName { get; init; } = string.Empty;

    [JsonInclude]
    internal string Help { get; init; } = string.Empty;
}

internal sealed class SettingDefinitionBool : SettingDefinitionBase
{
    [JsonInclude]
    internal bool DefaultValue { get; init; }
}

internal sealed class SettingDefinitionCustomSelect : SettingDefinitionBase
{
    [JsonInclude]
    internal IEnumerable<Pair> DataValues { get; init; } = [];

    [JsonInclude]
    internal string DefaultSelectedDataValue { get; init; } = string.Empty;
}

internal sealed class SettingDefinitionDouble : SettingDefinitionBase
{
    /// <summary>
    /// Becomes the FormatStringConverter value whenever the JSON omits that member.
    /// </summary>
    private const string DefaultFormatStringConverter = "0.0";

    /// <summary>
    /// Uses decimal, not double, so these values keep their exact decimal digits after reading.
    /// </summary>
    [JsonInclude]
    internal decimal DefaultValue { get; init; }

    [JsonInclude]
    internal decimal Precision { get; init; }

    [JsonInclude]
    internal decimal MinValue { get; init; }

    [JsonInclude]
    internal decimal MaxValue { get; init; }

    [JsonInclude]
    internal string FormatStringConverter { get; init; } = DefaultFormatStringConverter;
}

internal sealed class SettingDefinitionSelect : SettingDefinitionBase
{
    [JsonInclude]
    internal IEnumerable<string> DataValues { get; init; } = [];

    [JsonInclude]
    internal string DefaultSelectedDataValue { get; init; } = string.Empty;
}

internal sealed class SettingDefinitionString : SettingDefinitionBase
{
    [JsonInclude]
    internal string DefaultValue { get; init; } = string.Empty;
}

internal sealed class SettingsDefinition
{
    [JsonInclude]
    internal string DisplayName { get; init; } = string.Empty;

    [JsonInclude]
    internal IEnumerable<string> SettingDefinitions { get; init; } = [];

    [JsonInclude]
    internal bool WidgetPart { get; init; }
}

/// <summary>
/// Works like the setting list above: the class name is the discriminator, so renaming any listed
/// widget class breaks existing JSON.
/// </summary>
[JsonDerivedType(typeof(WidgetDefinitionBase), typeDiscriminator: nameof(WidgetDefinitionBase))]
[JsonDerivedType(typeof(WidgetDefinitionWithSettings), typeDiscriminator: nameof(WidgetDefinitionWithSettings))]
[JsonDerivedType(typeof(WidgetDefinitionObstacleAvoidance), typeDiscriminator: nameof(WidgetDefinitionObstacleAvoidance))]
[JsonDerivedType(typeof(WidgetDefinitionTerrainFollowing), typeDiscriminator: nameof(WidgetDefinitionTerrainFollowing))]
[JsonDerivedType(typeof(WidgetDefinitionGrasshopper), typeDiscriminator: nameof(WidgetDefinitionGrasshopper))]
[JsonDerivedType(typeof(WidgetDefinitionGpr), typeDiscriminator: nameof(WidgetDefinitionGpr))]
[JsonDerivedType(typeof(WidgetDefinitionScalar), typeDiscriminator: nameof(WidgetDefinitionScalar))]
[JsonDerivedType(typeof(WidgetDefinitionScalarExtended), typeDiscriminator: nameof(WidgetDefinitionScalarExtended))]
[JsonDerivedType(typeof(WidgetDefinitionUniversal), typeDiscriminator: nameof(WidgetDefinitionUniversal))]
internal class WidgetDefinitionBase
{
    [JsonInclude]
    internal string DisplayName { get; init; } = string.Empty;

    [JsonInclude]
    internal string DisplayShortName { get; init; } = string.Empty;

    [JsonInclude]
    internal bool Singleton { get; init; }

    [JsonInclude]
    internal string PayloadSettingDefinitionId { get; init; } = string.Empty;
}

/// <summary>
/// These widget kinds add no members and differ from their base only by type, which the
/// discriminator records.
/// </summary>
internal sealed class WidgetDefinitionGpr : WidgetDefinitionWithSettings;
internal sealed class WidgetDefinitionGrasshopper : WidgetDefinitionWithSettings;
internal sealed class WidgetDefinitionObstacleAvoidance : WidgetDefinitionWithSettings;

internal sealed class WidgetDefinitionScalar : WidgetDefinitionWithSettings
{
    [JsonInclude]
    internal SimulatorType SimulatorType { get; init; }

    [JsonInclude]
    internal string Measure { get; init; } = string.Empty;

    /// <summary>
    /// Two parallel groups follow, Min* and Max*, each with default, precision and lower and upper
    /// bounds, the same four numbers SettingDefinitionDouble has for a single value.
    /// </summary>
    [JsonInclude]
    internal decimal MinDefaultValue { get; init; }

    [JsonInclude]
    internal decimal MinPrecision { get; init; }

    [JsonInclude]
    internal decimal MinMinValue { get; init; }

    [JsonInclude]
    internal decimal MinMaxValue { get; init; }

    [JsonInclude]
    internal decimal MaxDefaultValue { get; init; }

    [JsonInclude]
    internal decimal MaxPrecision { get; init; }

    [JsonInclude]
    internal decimal MaxMinValue { get; init; }

    [JsonInclude]
    internal decimal MaxMaxValue { get; init; }

    [JsonInclude]
    internal string PayloadMessageIdSettingDefinitionId { get; init; } = string.Empty;
}

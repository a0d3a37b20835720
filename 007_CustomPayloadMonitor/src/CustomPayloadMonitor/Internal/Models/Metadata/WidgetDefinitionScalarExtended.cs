using System.Text.Json.Serialization;

namespace CustomPayloadMonitor.Internal.Models.Metadata;

/// <summary>
///     Scalar data field with extended features.
/// </summary>
internal sealed class WidgetDefinitionScalarExtended : WidgetDefinitionWithSettings
{
    // ========================== Serialized Members ====================================================================

    /// <summary>
    ///     Simulator type.
    ///     May include only required/used simulators.
    /// </summary>
    [JsonInclude]
    internal SimulatorType SimulatorType { get; init; }

    /// <summary>
    ///     This widget operates with user-defined MessageId.
    ///     Use <b>WidgetDefinitionWithSettings.SettingDefinitions</b> to define settings list.
    /// </summary>
    [JsonInclude]
    internal string PayloadMessageIdSettingDefinitionId { get; init; } = string.Empty;

    /// <summary>
    ///     Setting containing minimal dependable field value.
    /// </summary>
    [JsonInclude]
    internal string MinValueSettingDefinitionId { get; init; } = string.Empty;

    /// <summary>
    ///     Setting containing maximum dependable field value.
    /// </summary>
    [JsonInclude]
    internal string MaxValueSettingDefinitionId { get; init; } = string.Empty;

    /// <summary>
    ///     Measure: decibels, meters, degrees LLA...
    /// </summary>
    [JsonInclude]
    internal string Measure { get; init; } = string.Empty;
}

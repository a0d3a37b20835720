using System.Text.Json.Serialization;

namespace CustomPayloadMonitor.Internal.Models.Metadata;

/// <summary>
///     Metadata describing the single message data headers structures that define CPM "rendering" of widgets.
/// </summary>
internal sealed class WidgetDefinitionUniversal : WidgetDefinitionBase
{
    // ========================== Serialized Members ====================================================================
    /// <summary>
    ///     Simulator type.
    ///     May include only required/used simulators.
    /// </summary>
    [JsonInclude]
    internal SimulatorType SimulatorType { get; init; }
}

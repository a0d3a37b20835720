/*
 * JSON-serialized pairing of a stored value string with its display name, both empty by default.
 */
using System.Text.Json.Serialization;

namespace CustomPayloadMonitor.Internal.Models;

internal sealed class Pair
{
    [JsonInclude]
    internal string Value { get; set; } = string.Empty;

    [JsonInclude]
    internal string DisplayName { get; set; } = string.Empty;
}

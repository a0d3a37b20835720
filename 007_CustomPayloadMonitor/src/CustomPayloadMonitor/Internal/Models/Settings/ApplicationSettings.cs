/*
 * Root JSON object: a list of settings entries typed through the polymorphic Base.
 */
using System.Text.Json.Serialization;

namespace CustomPayloadMonitor.Internal.Models.Settings;

internal sealed class ApplicationSettings
{
    [JsonInclude]
    internal IList<Base> Settings { get; init; } = null!;
}

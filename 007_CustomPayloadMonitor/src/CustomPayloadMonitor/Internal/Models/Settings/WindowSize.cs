/*
 * Saved window size. It defaults to 640 high and 364 wide.
 */
using System.Text.Json.Serialization;

namespace CustomPayloadMonitor.Internal.Models.Settings;

internal sealed class WindowSize
{
    [JsonInclude]
    internal double Height { get; init; } = 640;
    [JsonInclude]
    internal double Width { get; init; } = 364;
}

/*
 * Saved window position. It defaults to -100 on both axes.
 */
using System.Text.Json.Serialization;

namespace CustomPayloadMonitor.Internal.Models.Settings;

internal sealed class WindowPosition
{
    [JsonInclude]
    internal int PositionX { get; init; } = -100;
    [JsonInclude]
    internal int PositionY { get; init; } = -100;
}

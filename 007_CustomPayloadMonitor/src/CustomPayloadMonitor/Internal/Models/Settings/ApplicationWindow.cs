/*
 * Settings entry holding a window size and position, each a new instance by default; the
 * constructor sets the entry's Identifier Id and display name to the class name.
 */
using System.Text.Json.Serialization;

namespace CustomPayloadMonitor.Internal.Models.Settings;

internal sealed class ApplicationWindow : Base
{
    [JsonInclude]
    internal WindowSize WindowSize { get; init; } = new();

    [JsonInclude]
    internal WindowPosition WindowPosition { get; init; } = new();

    public ApplicationWindow()
    {
        Identifier = new Identifier { DisplayName = nameof(ApplicationWindow), Id = nameof(ApplicationWindow) };
    }
}

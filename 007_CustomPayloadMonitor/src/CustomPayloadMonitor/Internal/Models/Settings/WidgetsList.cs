/*
 * A serializable list of widget identifiers. Its own identifier is fixed to the class name.
 */
using System.Text.Json.Serialization;

namespace CustomPayloadMonitor.Internal.Models.Settings;

internal sealed class WidgetsList : Base
{
    [JsonInclude]
    internal IList<Identifier> Widgets { get; init; } = new List<Identifier>();

    public WidgetsList() => Identifier = new Identifier { DisplayName = nameof(WidgetsList), Id = nameof(WidgetsList) };
}

/*
 * Observable key for a settings entry, written to JSON as its Id, optional InstanceIndex and
 * change-notifying DisplayName.
 */
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.ComponentModel;

namespace CustomPayloadMonitor.Internal.Models;

internal sealed class Identifier : ObservableObject
{
    [JsonInclude]
    internal string Id { get; init; } = string.Empty;

    [JsonInclude]
    internal int? InstanceIndex { get; init; }

    [JsonInclude]
    internal string DisplayName
    {
        get => _displayName;
        set => this.SetProperty(ref _displayName, value);
    }

    /// <summary>
    /// Value equality holds for the same reference, or for two non-null instances with equal Id,
    /// InstanceIndex and DisplayName. Two identifiers that share an Id but differ in DisplayName
    /// compare unequal.
    /// </summary>
    public static bool operator ==(Identifier? left, Identifier? right)
    {
        if (ReferenceEquals(left, right))
        {
            return true;
        }

        return left is not null
            && right is not null
            && left.Id == right.Id
            && left.InstanceIndex == right.InstanceIndex
            && left.DisplayName == right.DisplayName;
    }

    public static bool operator !=(Identifier? left, Identifier? right)
    {
        return !(left == right);
    }

    /// <inheritdoc/>
    public override bool Equals(object? obj)
    {
        // Defers to the == operator, so Equals and == give the same answer.
        return obj is Identifier id && this == id;
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Hashes the same three members that equality compares, so equal instances get equal hash
        // codes.
        return HashCode.Combine(Id, InstanceIndex, DisplayName);
    }

    private string _displayName = string.Empty;
}

/*
 * Plain holder naming a command group, a setting within it and a value string, all empty by
 * default.
 */
namespace CustomPayloadMonitor.Internal.Models;

internal sealed class SettingValuePair
{
    internal string CommandGroupName { get; set; } = string.Empty;

    internal string CommandSettingName { get; set; } = string.Empty;

    internal string Value { get; set; } = string.Empty;
}

/*
 * Builds a settings command from a group, a name and a value, packing them into a Base64 payload
 * that the constructor stores in Data. The three strings travel as length-prefixed UTF-8 after a
 * two-byte command code.
 */
using System;
using System.Linq;
using System.Text;

namespace CustomPayloadMonitor.Commands;

public class ApplySettingsCommand : SkyHubCommand
{
    public ApplySettingsCommand(string group, string name, string value)
    {
        Command = Commands.ApplySettings;
        Group = group;
        Name = name;
        Value = value;
        // This must run after the three properties are assigned, because the encoder reads them.
        Data = ConvertToCommandData();
    }

    public string Group { get; }
    public string Name { get; }
    public string Value { get; }
    public string MessageData { get; }

    protected override string ConvertToCommandData()
    {
        var group = Encoding.UTF8.GetBytes(Group);
        var name = Encoding.UTF8.GetBytes(Name);
        var value = Encoding.UTF8.GetBytes(Value);
        byte[] groupLength = {(byte)group.Length};
        byte[] nameLength = {(byte)name.Length};
        byte[] valueLength = {(byte)value.Length};
        // The layout is a two-byte code whose high byte is zero, then each field as a one-byte
        // length and its UTF-8 bytes, so each field must stay within 255 bytes. For example, group
        // "a", name "b" and an empty value give 2+2+2+1 = 7 bytes.
        var bytes = BitConverter.GetBytes((ushort)(byte)Command).Concat(groupLength).Concat(group).Concat(nameLength).Concat(name).Concat(valueLength).Concat(value).ToArray();
        return Convert.ToBase64String(bytes);
    }

    public override string CommandInfo()
    {
        return $"{CommandName()}, Group: {Group}, ContextMenuName: {Name}, DebFileExtension: {Value}";
    }
}

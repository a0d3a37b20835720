/*
 * Sets a named setting in a group to a text value. The command is built either from the three
 * strings or from raw, already-decoded payload bytes, and after parsing Data is rebuilt from the
 * fields that were read.
 */
using System;
using System.Linq;
using System.Text;

namespace CustomPayloadMonitor.Commands;

public class SetSettingsCommand : SkyHubCommand
{
    public SetSettingsCommand(string group, string name, string value)
    {
        Command = Commands.SetSettings;
        Group = group;
        Name = name;
        Value = value;
        Data = ConvertToCommandData();
    }

    public SetSettingsCommand(byte[] commandData)
    {
        var o = 0;
        // The low byte of the host-order code becomes the command, and the high byte is dropped.
        Command = (Commands)(byte)BitConverter.ToUInt16(commandData, o);
        o += 2;
        var lgroup = commandData[o];
        o += 1;
        Group = Encoding.UTF8.GetString(commandData, o, lgroup);
        o += lgroup;
        var lname = Convert.ToInt32(commandData[o++]);
        Name = Encoding.UTF8.GetString(commandData, o, lname);
        o += lname;
        // Each length byte moves the offset past itself and its text. A length that runs past the
        // end of the array makes GetString throw.
        var lvalue = Convert.ToInt32(commandData[o++]);
        Value = Encoding.UTF8.GetString(commandData, o, lvalue);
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
        // This writes the same layout the byte-array constructor reads: the code, then
        // length-prefixed UTF-8 group, name and value, each at most 255 bytes.
        var bytes = BitConverter.GetBytes((ushort)(byte)Command).Concat(groupLength).Concat(group).Concat(nameLength).Concat(name).Concat(valueLength).Concat(value).ToArray();
        return Convert.ToBase64String(bytes);
    }

    public override string CommandInfo()
    {
        return $"{CommandName()}, Group: {Group}, ContextMenuName: {Name}, DebFileExtension: {Value}";
    }
}

/*
 * Requests a setting by group and name. The command can be built from those strings or parsed from
 * the raw bytes of a decoded payload, and both paths then encode Data the same way.
 */
using System;
using System.Linq;
using System.Text;

namespace CustomPayloadMonitor.Commands;

public class GetSettingsCommand : SkyHubCommand
{
    public GetSettingsCommand(string group, string name)
    {
        Command = Commands.GetSettings;
        Group = group;
        Name = name;
        Data = ConvertToCommandData();
    }

    public GetSettingsCommand(byte[] commandData)
    {
        var o = 0;
        // Only the low byte of the two-byte code is kept, which matches how the encoder writes it.
        Command = (Commands)(byte)BitConverter.ToUInt16(commandData, o);
        o += 2;
        var lgroup = commandData[o];
        o += 1;
        Group = Encoding.UTF8.GetString(commandData, o, lgroup);
        o += lgroup;
        // For example, group "ab" and name "c" arrive as code (2 bytes), 2, "ab", 1, "c", which is
        // 7 bytes in all.
        var lname = Convert.ToInt32(commandData[o++]);
        Name = Encoding.UTF8.GetString(commandData, o, lname);
        Data = ConvertToCommandData();
    }

    public string Group { get; }
    public string Name { get; }
    public string MessageData { get; }

    protected override string ConvertToCommandData()
    {
        var group = Encoding.UTF8.GetBytes(Group);
        var name = Encoding.UTF8.GetBytes(Name);
        byte[] groupLength = {(byte)group.Length};
        byte[] nameLength = {(byte)name.Length};
        var bytes = BitConverter.GetBytes((ushort)(byte)Command).Concat(groupLength).Concat(group).Concat(nameLength).Concat(name).ToArray();
        return Convert.ToBase64String(bytes);
    }

    public override string CommandInfo()
    {
        return $"{CommandName()}, Group: {Group}, Name: {Name}";
    }
}

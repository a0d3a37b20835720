/*
 * A command without arguments, whose payload is only its two-byte code. That code is taken from
 * the low byte of the enum value.
 */
using System;

namespace CustomPayloadMonitor.Commands;

public class SimpleCommand : SkyHubCommand
{
    public SimpleCommand(Commands command)
    {
        Command = command;
        Data = ConvertToCommandData();
    }

    public SimpleCommand(byte[] commandData)
    {
        var o = 0;
        Command = (Commands)(byte)BitConverter.ToUInt16(commandData, o);
    }

    protected override string ConvertToCommandData()
    {
        // Two bytes with a zero high byte encode to four Base64 characters.
        return Convert.ToBase64String(BitConverter.GetBytes((ushort)(byte)Command));
    }

    public override string CommandInfo()
    {
        return CommandName();
    }
}

/*
 * Sends a chosen command with a single flag, packed into three bytes and Base64-encoded in the
 * constructor.
 */
using System;

namespace CustomPayloadMonitor.Commands;

public class BoolCommand : SkyHubCommand
{
    public bool Value { get; set; }

    public BoolCommand(Commands command, bool value)
    {
        Command = command;
        Value = value;
        Data = ConvertToCommandData();
    }

    protected override string ConvertToCommandData()
    {
        return Convert.ToBase64String(new[]
        {
            (byte)((byte)Command & 0xFF), (byte)((byte)Command >> 8 & 0xFF), (byte)(!Value ? 0x01 : 0x00)
        });
    }

    public override string CommandInfo()
    {
        return $"{CommandName()}, DebFileExtension: {Value}";
    }
}

/*
 * Wraps a caller-supplied string as command data unchanged, with no Base64 packing.
 */
using System.Text;

namespace CustomPayloadMonitor.Commands;

public class BigDataCommand : SkyHubCommand
{
    public BigDataCommand(string data)
    {
        Command = Commands.BigDataCommand;
        Data = data;
    }

    public override string CommandInfo()
    {
        // Data of 1024 ASCII bytes or more is logged by its size only.
        return CommandName() + " " + (Encoding.ASCII.GetByteCount(Data) < 1024 ? Data : $"(Large command, size={Data.Length})");
    }

    protected override string ConvertToCommandData()
    {
        return "";
    }
}

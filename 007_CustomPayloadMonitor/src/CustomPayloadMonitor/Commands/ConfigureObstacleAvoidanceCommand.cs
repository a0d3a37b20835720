/*
 * Carries one safe-distance value as a Base64 payload, which the constructor builds and stores in
 * Data.
 */
using System;
using System.Linq;

namespace CustomPayloadMonitor.Commands;

public class ConfigureObstacleAvoidanceCommand : SkyHubCommand
{
    public double SafeDistance { get; }

    public ConfigureObstacleAvoidanceCommand(double safeDistance)
    {
        Command = Commands.ConfigureObstacleAvoidance;
        SafeDistance = safeDistance;
        Data = ConvertToCommandData();
    }

    protected override string ConvertToCommandData()
    {
        // The payload is the two-byte command code followed by the distance as an 8-byte double,
        // in host byte order. That is 10 bytes, which encode to 16 Base64 characters.
        return Convert.ToBase64String(
                                      BitConverter.GetBytes((short)(byte)Command).
                                          Concat(BitConverter.GetBytes(SafeDistance)).
                                          ToArray());
    }

    public override string CommandInfo()
    {
        return $"{CommandName()}, Safe Distance: {SafeDistance}";
    }
}

/*
 * Packs terrain-following settings into a Base64 payload that is built once in the constructor and
 * stored in Data. These settings are two altitudes, a speed and an altitude source, and all
 * properties are read-only.
 */
using System;
using System.Linq;

namespace CustomPayloadMonitor.Commands;

public class ConfgureTerrainFollowingCommand : SkyHubCommand
{
    public double SafeAltitude { get; }
    public double TargetAltitude { get; }
    public double Speed { get; }
    public AltitudeSource AltitudeSource { get; }

    public ConfgureTerrainFollowingCommand(double safeAltitude, double targetAltitude, double speed, AltitudeSource altitudeSource)
    {
        Command = Commands.ConfigureTerrainFollowing;
        SafeAltitude = safeAltitude;
        TargetAltitude = targetAltitude;
        Speed = speed;
        AltitudeSource = altitudeSource;
        // This runs last so that the encoder sees every property already assigned.
        Data = ConvertToCommandData();
    }

    protected override string ConvertToCommandData()
    {
        // Fields are written in host byte order. The two-byte command code comes first, then
        // target altitude, safe altitude, speed and a zero, each an 8-byte double, then the
        // altitude source as a 2-byte char. That makes 2+32+2 = 36 bytes, or 48 Base64 characters.
        // Target precedes safe here, which is the reverse of the constructor's parameter order.
        return Convert.ToBase64String(
                                      BitConverter.GetBytes((short)(byte)Command).
                                          Concat(BitConverter.GetBytes(TargetAltitude)).
                                          Concat(BitConverter.GetBytes(SafeAltitude)).
                                          Concat(BitConverter.GetBytes(Speed)).
                                          Concat(BitConverter.GetBytes((double)0)).
                                          Concat(BitConverter.GetBytes((char)AltitudeSource)).
                                          ToArray());
    }

    public override string CommandInfo()
    {
        return $"{CommandName()}, Target Altitude: {TargetAltitude}, Safe Altitude: {SafeAltitude}, Speed: {Speed}, Altitude Source: {AltitudeSource}";
    }
}

/*
 * Packs descent, hover and flight settings plus an altitude source into a Base64 payload. The
 * payload is built once in the constructor and kept in Data, and because the properties are
 * read-only the payload always matches them.
 */
using System;
using System.Linq;

namespace CustomPayloadMonitor.Commands;

public class ConfigureGrasshopperCommand : SkyHubCommand
{
    public float DescentTo { get; }
    public float DescentSpeed { get; }
    public int HoverTime { get; }
    public float TargetAltitude { get; }
    public float Speed { get; }
    public AltitudeSource AltitudeSource { get; }

    public ConfigureGrasshopperCommand(float descentTo, float descentSpeed, int hoverTime, float targetAltitude, float speed, AltitudeSource altitudeSource)
    {
        Command = Commands.GrasshopperConfigure;
        DescentTo = descentTo;
        DescentSpeed = descentSpeed;
        HoverTime = hoverTime;
        TargetAltitude = targetAltitude;
        Speed = speed;
        AltitudeSource = altitudeSource;
        // Encoding reads all six properties, so it must follow their assignment.
        Data = ConvertToCommandData();
    }

    protected override string ConvertToCommandData()
    {
        // Fields are written in host byte order. The two-byte command code comes first, then
        // descent target, descent speed, hover time, target altitude and speed at four bytes each;
        // hover time is an int and the rest are floats. The altitude source follows as a 2-byte
        // char. That makes 2+20+2 = 24 bytes, or 32 Base64 characters.
        return Convert.ToBase64String(
                                      BitConverter.GetBytes((short)(byte)Command).
                                          Concat(BitConverter.GetBytes(DescentTo)).
                                          Concat(BitConverter.GetBytes(DescentSpeed)).
                                          Concat(BitConverter.GetBytes(HoverTime)).
                                          Concat(BitConverter.GetBytes(TargetAltitude)).
                                          Concat(BitConverter.GetBytes(Speed)).
                                          Concat(BitConverter.GetBytes((char)AltitudeSource)).
                                          ToArray());
    }

    public override string CommandInfo()
    {
        return $"{CommandName()}, Descent To: {DescentTo}, Descent Speed: {DescentSpeed}, Hover Time: {HoverTime}, Target Altitude: {TargetAltitude}, Safe Altitude: {TargetAltitude}, Speed: {Speed}, Altitude Source: {AltitudeSource}";
    }
}

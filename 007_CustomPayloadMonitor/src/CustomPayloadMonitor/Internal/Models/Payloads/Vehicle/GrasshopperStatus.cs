/*
 * Holds one status snapshot: target altitude, speed, descent target and speed, hover time,
 * algorithm status and mission state. Unlike the other vehicle status types, every property has a
 * setter, so an instance can be updated in place after construction.
 */
namespace CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;

#pragma warning disable S101 // Types should be named in camel case

internal sealed class GrasshopperStatus
{
    internal GrasshopperStatus(float targetAltitude, float speed, float descentTo, float descentSpeed, int hoverTime, AlgorithmStatus status, MissionState state)
    {
        TargetAltitude = targetAltitude;
        Speed = speed;
        DescentTo = descentTo;
        DescentSpeed = descentSpeed;
        HoverTime = hoverTime;
        Status = status;
        State = state;
    }

    internal float TargetAltitude { get; set; }
    internal float Speed { get; set; }
    internal float DescentTo { get; set; }
    internal float DescentSpeed { get; set; }
    internal int HoverTime { get; set; }
    internal AlgorithmStatus Status { get; set; }
    internal MissionState State { get; set; }
}

#pragma warning restore S101 // Types should be named in camel case

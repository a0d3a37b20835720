/*
 * Holds an immutable terrain-following snapshot: target and safe altitudes, mission and return
 * velocities, plus algorithm status and mission state. All values are doubles or enums, set only
 * through the constructor.
 */
namespace CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;

#pragma warning disable S101 // Types should be named in camel case

internal sealed class TerrainFollowingStatus
{
    internal TerrainFollowingStatus(double targetAltitude, double safeAltitude, double missionVelocity, double returnVelocity, AlgorithmStatus status, MissionState state)
    {
        TargetAltitude = targetAltitude;
        SafeAltitude = safeAltitude;
        MissionVelocity = missionVelocity;
        ReturnVelocity = returnVelocity;
        Status = status;
        State = state;
    }

    internal double TargetAltitude { get; }
    internal double SafeAltitude { get; }
    internal double MissionVelocity { get; }
    internal double ReturnVelocity { get; }
    internal AlgorithmStatus Status { get; }
    internal MissionState State { get; }
}

#pragma warning restore S101 // Types should be named in camel case

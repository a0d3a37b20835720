/*
 * Holds an immutable obstacle-avoidance snapshot: the safe distance, whether the function is
 * activated and armed, and the name of the safe action. Values are fixed by the constructor.
 */
namespace CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;

#pragma warning disable S101 // Types should be named in camel case

internal sealed class ObstacleAvoidanceStatus
{
    internal ObstacleAvoidanceStatus(float safeDistance, bool isActivated, bool isArmed, string safeActionName)
    {
        SafeDistance = safeDistance;
        IsActivated = isActivated;
        IsArmed = isArmed;
        SafeActionName = safeActionName;
    }

    internal float SafeDistance { get; }
    internal bool IsActivated { get; }
    internal bool IsArmed { get; }
    internal string SafeActionName { get; }
}

#pragma warning restore S101 // Types should be named in camel case

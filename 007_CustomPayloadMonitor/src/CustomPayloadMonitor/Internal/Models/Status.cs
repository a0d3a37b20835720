/*
 * Enumerations of connection, drone, general operating, SkyHub and Quamenex states, plus SkyHub
 * processor architectures.
 */
namespace CustomPayloadMonitor.Internal.Models;

internal enum ConnectionStatus
{
    NotConnected,
    NoData,
    DataReceived
}

internal enum DroneStatus
{
    NoDrone,
    NoData,
    AutopilotError,
    Connected
}

internal enum GeneralStatus
{
    InAir,
    Simulation,
    SimulationTerrainFollowing,
    NoDrone
}

internal enum SkyHubStatus
{
    NotConnected,
    Discovered,
    Connected,
    Error
}

internal enum SkyHubArchitecture
{
    Arm,
    Arm64,
    X86,
    Unknown,
    /// <summary>
    /// ARM and Armv7l share Arm's value, so parsing either spelling yields Arm and both compare
    /// equal to it.
    /// </summary>
    ARM = Arm,
    Armv7l = Arm,
}

internal enum QuamenexStatus
{
    NotConnected,
    Connecting,
    Connected
}

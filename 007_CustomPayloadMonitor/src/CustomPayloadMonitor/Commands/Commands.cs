/*
 * Defines byte-sized command codes and an integer altitude-source selector. Several members are
 * aliases that reuse another member's value, so each alias compares equal to the member it names.
 */
namespace CustomPayloadMonitor.Commands;

public enum AltitudeSource: int
{
    ALTIMETER          = 0,
    FLIGHT_CONTROLLER  = 1,
    /// <summary>
    /// Rangefinder has value 0, like ALTIMETER, so converting 0 back to a name may yield either
    /// name.
    /// </summary>
    Rangefinder        = ALTIMETER
}

public enum Commands : byte
{
    None = 0x00,
    EnabledDaq = 0x83,
    ConfigureTerrainFollowing = 0x84,
    StartTerrainFollowing = 0x85,
    GrasshopperConfigure = 0x86,
    PayloadPower = 0x87,
    PauseTerraimFollowing = 0x88,
    ApplySettings = 0x89,
    Reset = 0x8A,

    GetSettings = 0x90,
    SetSettings = 0x91,
        
    FirmwareVersionRequest = 0x92,
    ConfigureObstacleAvoidance = 0x93,
    StartObstacleAvoidance = 0x94,
    StopObstacleAvoidance = 0x95,
    StartGrasshopper = 0x96,
    PauseGrasshopper = 0x97,
    GprRestart = 0xFF,
    BigDataCommand = 0xFB,

    ActivateTerrainFollowingInMission = 0x98,
    Error1_Sig_Rst = 0x99,
    Reload = 0x9A,
    ReloadApp = 0x9B,
    ReloadPayload = 0x9C,
    ReloadWidgets = 0x9D,

    /// <summary>
    /// The aliases below add no new byte values, so a switch cannot have separate cases for an
    /// alias and its target.
    /// </summary>
    GET_VERSION = FirmwareVersionRequest,
    EXIT_TO_BASIC = Reset,
    VehicleReboot = GprRestart,
    ActivateGrasshopper = StartGrasshopper,
    ActivateObstacleAvoidance = StartObstacleAvoidance,
    DeactivateObstacleAvoidance = StopObstacleAvoidance,
    ActivateTerrainFollowing = StartTerrainFollowing,
}

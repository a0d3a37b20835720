/*
 * Names the log sources as enum members, each with a Display attribute holding a readable Name and
 * a short Description tag. Members take integer values in declaration order starting at All = 0,
 * so inserting one mid-list shifts the numbers of every later member.
 */
using System.ComponentModel.DataAnnotations;

namespace CustomPayloadMonitor.Internal.Models.Logging;

internal enum LoggerName
{   
    [Display(Name = "All", Description ="All")]
    All,

    [Display(Name = "Altimeter", Description = "ALT")]
    Altimeter,

    [Display(Name = "Anemometer", Description = "AIR")]
    Anemometer,

    [Display(Name = "Autopilot", Description = "AP")]
    Autopilot,

    [Display(Name = "Echo Sounder", Description = "ECHO")]
    EchoSounder,

    [Display(Name = "Gas Detector", Description = "GAS")]
    GasDetector,

    [Display(Name = "General", Description = "GEN")]
    General,

    [Display(Name = "Gpr", Description = "Gpr")]
    Gpr,

    [Display(Name = "Grasshopper", Description = "GH")]
    Grasshopper,

    [Display(Name = "Obstacle Avoidance", Description = "OA")]
    ObstacleAvoidance,

    [Display(Name = "Terrain Following", Description = "TF")]
    TerrainFollowing,

    [Display(Name = "QuameNex", Description = "QUAMENEX")]
    Quamenex,

    [Display(Name = "SkyHub", Description = "SH")]
    SkyHub,

    [Display(Name = "Ros", Description = "ROS")]
    Ros,

    [Display(Name = "Metal Detector", Description = "MET")]
    MetalDetector,

    [Display(Name = "Conductivity meter", Description = "CON")]
    ConductivityMeter,

    /// <summary>
    /// Cpm is last, so a new source added after it leaves the existing values unchanged.
    /// </summary>
    [Display(Name = "Cpm application", Description = "APP")]
    Cpm
}

using System.ComponentModel.DataAnnotations;

namespace Cpm.Licensing.Data;

/// <summary>
/// The features a SkyHub licence grants, as its certificate names them (display name) and as the user reads them (description).
/// </summary>
public enum LicenseFeature
{
    [Display(Name = "Gpr", Description = "Ground penetrating radar")]
    Gpr,

    [Display(Name = "Grasshopper", Description = "Grasshopper")]
    Grasshopper,

    [Display(Name = "ObstacleAvoidance", Description = "Obstacle avoidance")]
    ObstacleAvoidance,

    [Display(Name = "TerrainFollowing", Description = "Terrain following")]
    TerrainFollowing,

    [Display(Name = "Scalar", Description = "Scalar sensors")]
    Scalar,
}

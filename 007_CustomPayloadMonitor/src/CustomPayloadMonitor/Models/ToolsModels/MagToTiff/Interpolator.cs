/*
 * Contract for computing a grid node's value from nearby samples.
 */
namespace CustomPayloadMonitor.Models.ToolsModels.MagToTiff
{
    interface Interpolator
    {
        double Interpolate(System.Collections.Generic.IEnumerable<MagPoint> neighbors, LatLng position);
    }
}

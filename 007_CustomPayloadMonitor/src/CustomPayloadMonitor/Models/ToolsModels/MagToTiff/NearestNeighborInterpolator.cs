/*
 * Gives a grid node the value of its closest neighbor by great-circle distance; a null neighbor
 * value reads as 0.
 */
using System;
using System.Collections.Generic;

namespace CustomPayloadMonitor.Models.ToolsModels.MagToTiff
{
    class NearestNeighborInterpolator : Interpolator
    {
        public double Interpolate(IEnumerable<MagPoint> neighbors, LatLng position)
        {
            return neighbors.MinComp((x, y) => MapUtils.Distance(x, position).CompareTo(MapUtils.Distance(y, position))).value.GetValueOrDefault();
        }
    }
}

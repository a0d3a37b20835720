/*
 * Replaces each value with its absolute deviation from the mean of all values: 2, 4, 9 (mean 5)
 * become 3, 1, 4. Null values or an empty input throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CustomPayloadMonitor.Models.ToolsModels.MagToTiff
{
    class MeanDataFilter : MagDataFilter
    {
        public List<DirectionalMagPoint> filterData(IEnumerable<DirectionalMagPoint> data)
        {
            double mean = data.Average(point => point.value!.Value);
            return data.Select(point => new DirectionalMagPoint(point) { value = Math.Abs(point.value!.Value - mean) }).ToList();
        }
    }
}

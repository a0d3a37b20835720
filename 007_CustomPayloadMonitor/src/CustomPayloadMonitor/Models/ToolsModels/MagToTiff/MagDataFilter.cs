/*
 * Contract for filters that turn directional samples into a new list.
 */
using System.Collections.Generic;

namespace CustomPayloadMonitor.Models.ToolsModels.MagToTiff
{
    interface MagDataFilter
    {
        List<DirectionalMagPoint> filterData(IEnumerable<DirectionalMagPoint> data);
    }
}

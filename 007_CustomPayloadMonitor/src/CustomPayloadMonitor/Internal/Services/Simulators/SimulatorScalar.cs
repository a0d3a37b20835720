using System;

namespace CustomPayloadMonitor.Internal.Services.Simulators;

/// <summary>
/// For payloads without DateTime prefix.
/// </summary>
internal sealed class SimulatorScalar : SimulatorSingleValueBase
{
    internal override void SimulateData(decimal minValue, decimal maxValue, int range)
    {
        // The result is below maxValue + range, e.g. max 10 and range 5 give 0 to 14.
        SimulationValue = Random.Next((int)maxValue + range);
    }
}

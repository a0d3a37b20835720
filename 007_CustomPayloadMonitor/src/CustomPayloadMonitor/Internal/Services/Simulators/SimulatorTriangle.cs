/*
 * Produces a triangle wave: each SimulateData call moves SimulationValue by one, climbing to
 * maxValue + range and then falling back to minValue.
 */
namespace CustomPayloadMonitor.Internal.Services.Simulators;

/// <summary>
/// Like a triangle. For Temperature payload.
/// </summary>
internal sealed class SimulatorTriangle : SimulatorSingleValueBase
{
    /// <summary>
    /// Starts false, so a value between the limits first falls until it reaches minValue.
    /// </summary>
    private bool _valueIncreases;

    internal override void SimulateData(decimal minValue, decimal maxValue, int range)
    {
        if (SimulationValue <= minValue)
        {
            _valueIncreases = true;
        }

        if (SimulationValue >= (maxValue + range))
        {
            _valueIncreases = false;
        }

        if (_valueIncreases)
        {
            SimulationValue++;
        }
        else
        {
            SimulationValue--;
        }
    }
}

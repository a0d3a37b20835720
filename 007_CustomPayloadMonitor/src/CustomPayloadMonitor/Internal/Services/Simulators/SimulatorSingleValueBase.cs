using CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;

namespace CustomPayloadMonitor.Internal.Services.Simulators;

internal abstract class SimulatorSingleValueBase : SimulatorBase
{
    /// <summary>
    /// Calculates a new simulation value.
    /// </summary>

    internal abstract void SimulateData(decimal minValue, decimal maxValue, int range);

    /// <summary>
    /// Returns a simulated decimal value.
    /// </summary>

    internal decimal SimulationValue { get; set; }

    internal Health SimulateHealth()
    {
        // The upper bound is exclusive, so values 0 to 7 are cast to Health without a check.
        return (Health)Random.Next(0, 8);
    }
}

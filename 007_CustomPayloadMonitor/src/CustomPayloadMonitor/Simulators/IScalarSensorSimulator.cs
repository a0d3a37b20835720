/*
 * Contract for a simulator that yields one float reading within a minimum and maximum, driven by
 * scalar widget settings.
 */
using CustomPayloadMonitor.ViewModels.Settings.Widgets;

namespace CustomPayloadMonitor.Simulators
{
    public interface IScalarSensorSimulator
    {
        public float MinValue { get; }

        public float MaxValue { get; }

        public float SimulationValue { get; }

        public void SimulateData(ScalarSettings settings);
    }
}

/*
 * Produces a triangle wave for a scalar widget. Each SimulateData call moves SimulationValue by
 * one, rising until it reaches the settings maximum plus OFFSET and falling until it reaches the
 * settings minimum.
 */
using System.Globalization;
using CustomPayloadMonitor.ViewModels.Settings.Widgets;

namespace CustomPayloadMonitor.Simulators
{
    public class TriangleSimulator : Simulator, IScalarSensorSimulator
    {
        private const int OFFSET = 20;
        private bool isValueIncreases;

        public float MinValue { get; } = 5;

        public float MaxValue { get; } = 15;

        public float SimulationValue { get; private set; }

        public void SimulateData(ScalarSettings settings)
        {
            // The value starts at 0 with the flag false, so a minimum of 0 or more makes the first
            // call rise. With min "5" and max "15" it climbs to 35 and then falls back to 5.
            if (SimulationValue <= float.Parse(settings.MinValue, NumberStyles.Float, CultureInfo.InvariantCulture))
                isValueIncreases = true;
            if (SimulationValue >= float.Parse(settings.MaxValue, NumberStyles.Float, CultureInfo.InvariantCulture) + OFFSET)
                isValueIncreases = false;
            if (isValueIncreases)
                SimulationValue += 1;
            else
                SimulationValue -= 1;
        }
    }
}

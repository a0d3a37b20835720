/*
 * Simulates a scalar sensor reading as a random integer. MinValue, MaxValue and Range are stored
 * from the constructor; the draw itself uses the settings maximum widened by Range.
 */
using System.Globalization;
using CustomPayloadMonitor.ViewModels.Settings.Widgets;

namespace CustomPayloadMonitor.Simulators
{
    public class ScalarSensorSimulator : Simulator, IScalarSensorSimulator
    {
        public float MinValue { get; }

        public float MaxValue { get; } = 1000;

        public float SimulationValue { get; private set; }

        public int Range { get; }

        public ScalarSensorSimulator(float min, float max, int range)
        {
            MinValue = min;
            MaxValue = max;
            Range = range;
        }

        public void SimulateData(ScalarSettings settings)
        {
            // Draws from 0 up to the parsed maximum plus Range, exclusive. For example, "15" with
            // Range 5 gives 0..19, and "15.7" truncates to 15. A non-numeric MaxValue makes
            // float.Parse throw.
            SimulationValue = rand.Next((int)float.Parse(settings.MaxValue, NumberStyles.Float, CultureInfo.InvariantCulture) + Range);
        }
    }
}

/*
 * Holds widget display names as string constants, most paired with a short abbreviation; GPR,
 * Terrain Following, Obstacle Avoidance, Grasshopper and the custom sensor have no short form.
 */
namespace CustomPayloadMonitor.Settings.SettingsType.Widgets
{
    public static class WidgetNames
    {
        /// <summary>
        /// These are const values, so compilers copy them into calling code, and changing one needs
        /// dependent assemblies rebuilt.
        /// </summary>
        public const string ALTIMETER = "Altimeter";
        public const string ALTIMETER_SHORT = "ALT";

        public const string GPR = "GPR";

        public const string GAS_DETECTOR = "Gas Detector";
        public const string GAS_DETECTOR_SHORT = "GAS";

        public const string TERRAIN_FOLLOWING = "Terrain Following";
        public const string OBSTACLE_AVOIDANCE = "Obstacle Avoidance";

        public const string ECHO_SOUNDER = "Echo Sounder";
        public const string ECHO_SOUNDER_SHORT = "ECHO";

        public const string GRASSHOPPER = "Grasshopper";

        /// <summary>
        /// The display text here differs from the constant's name, so search by value when tracing
        /// it.
        /// </summary>
        public const string CUSTOM_SENSOR = "Payload Example";

        public const string METAL_DETECTOR = "Metal Detector";
        public const string METAL_DETECTOR_SHORT = "MD";

        public const string CONDUCTIVITY_METER = "Conductivity Meter";
        public const string CONDUCTIVITY_METER_SHORT = "CM";

        public const string ANEMOMETER = "Anemometer";
        public const string ANEMOMETER_SHORT = "AIR";
    }
}

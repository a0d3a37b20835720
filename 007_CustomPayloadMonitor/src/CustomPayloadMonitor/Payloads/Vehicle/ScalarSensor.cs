/*
 * Lists seven payload sensor kinds; declaration order sets each underlying integer value.
 */
namespace CustomPayloadMonitor.Payloads.Vehicle
{
    public enum ScalarSensor
    {
        Altimeter,
        ConductivityMeter,
        CustomSensor,
        EchoSounder,
        GasDetector,
        MetalDetector,
        Anemometer
    }
}

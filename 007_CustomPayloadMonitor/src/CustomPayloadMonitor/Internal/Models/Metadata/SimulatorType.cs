/*
 * Lists simulator kinds, with None as the default zero value.
 */
namespace CustomPayloadMonitor.Internal.Models.Metadata;
internal enum SimulatorType
{
    None,
    Triangle,
    Scalar
}

/*
 * Bit flags for health where Good is zero, so OverMax|SensorError = 5.
 */
using System;

namespace CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;

[Flags]
internal enum Health
{
    Good = 0,
    OverMax = 0b1,
    UnderMin = 0b10,
    SensorError = 0b100,
    NoValue = 0b1000,
}

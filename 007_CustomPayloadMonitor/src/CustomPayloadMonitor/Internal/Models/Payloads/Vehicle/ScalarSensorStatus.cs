/*
 * Holds one immutable scalar reading with its health and payload message id. Two constructors
 * accept float or decimal, and both store the value as decimal.
 */
namespace CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;

#pragma warning disable S101 // Types should be named in camel case

internal sealed class ScalarSensorStatus
{
    internal ScalarSensorStatus(float value, Health health, ushort payloadMessageId)
    {
        // The explicit float-to-decimal cast keeps about seven significant digits, so 0.1f is
        // stored as 0.1. NaN, infinity or a value outside decimal's range throws
        // OverflowException.
        Value = (decimal)value;
        Health = health;
        PayloadMessageId = payloadMessageId;
    }

    internal ScalarSensorStatus(decimal value, Health health, ushort payloadMessageId)
    {
        Value = value;
        Health = health;
        PayloadMessageId = payloadMessageId;
    }

    internal decimal Value { get; }
    internal Health Health { get; }
    internal ushort PayloadMessageId { get; }
}

#pragma warning restore S101 // Types should be named in camel case

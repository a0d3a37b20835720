/*
 * Checks a number against optional lower and upper bounds, each inclusive or exclusive, with a
 * unit kept alongside.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding
{
    public struct ValueLimit
    {
        public double Value { get; private set; }
        public bool Inclusive { get; private set; }

        public ValueLimit(double value, bool inclusive)
        {
            Value = value;
            Inclusive = inclusive;
        }
    }

    public class ValueRange
    {
        public ValueUnit Unit { get; private set; }
        public ValueLimit? Min { get; private set; }
        public ValueLimit? Max { get; private set; }

        public bool Validate(double Value)
        {
            // A missing bound always passes. Example: Min 0 inclusive with Max 90 exclusive
            // accepts 0 and rejects 90; NaN fails whenever a bound exists.
            bool lower_OK = Min.HasValue ? (Min.Value.Inclusive ? Value >= Min.Value.Value : Value > Min.Value.Value) : true;
            bool upper_OK = Max.HasValue ? (Max.Value.Inclusive ? Value <= Max.Value.Value : Value < Max.Value.Value) : true;
            return lower_OK && upper_OK;
        }

        public ValueRange(ValueUnit unit, ValueLimit? min, ValueLimit? max)
        {
            Unit = unit;
            Min = min;
            Max = max;
        }
    }
}

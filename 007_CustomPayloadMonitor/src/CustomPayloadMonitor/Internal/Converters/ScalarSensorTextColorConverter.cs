/*
 * Chooses the text colour for a scalar sensor reading from three bound values, in this order: a
 * minimum, a maximum and the ScalarSensorStatus. Missing or unresolved inputs fall back to white.
 * A missing reading is red and a sensor error is grey. For Good, OverMax and UnderMin health the
 * value is compared with the bounds: with bounds 10 and 20, the value 20 is green and 20.5 is red.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Avalonia;
using Avalonia.Data.Converters;
using Avalonia.Media;
using CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;

namespace CustomPayloadMonitor.Internal.Converters;

internal sealed class ScalarSensorTextColorConverter : IMultiValueConverter
{
    [Localizable(false)]
    public object Convert(IList<object> values, Type targetType, object parameter, CultureInfo culture)
    {
        if (values is null || values.Count < 3)
        {
            return Brushes.White;
        }

        var value = values[2];
        if (value is null or UnsetValueType)
        {
            return Brushes.White;
        }

        // Any resolved third value must be a ScalarSensorStatus, since it is cast without a check.
        var scalar = (ScalarSensorStatus)value;
        switch (scalar.Health)
        {
            case Health.NoValue:
                return Brushes.Red;
            case Health.SensorError:
                return Brushes.Gray;
            case Health.Good:
            case Health.OverMax:
            case Health.UnderMin:
            {
                // Despite its name, min is true when either bound is missing, and then the text
                // stays white.
                var min = values[0] is null or UnsetValueType
                                  || values[1] is null or UnsetValueType;

                if (min)
                {
                    return Brushes.White;
                }

                var minValue = (decimal?)values[0];
                var maxValue = (decimal?)values[1];

                // Both ends are inclusive. The colour comes only from this comparison, not from
                // the OverMax or UnderMin label.
                if (scalar.Value >= minValue && scalar.Value <= maxValue)
                {
                    return Brushes.Green;
                }

                return Brushes.Red;
            }
            default:
                return Brushes.White;
        }
    }
}

/*
 * Renders a scalar sensor reading as text. A null value, NoValue health or an unknown health shows
 * an em dash. Good, out-of-range and sensor-error readings show the number through
 * DecimalToStringConverter, so 12.0 becomes "12" and 3.5 becomes "3.50".
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Avalonia;
using Avalonia.Data.Converters;
using CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;

namespace CustomPayloadMonitor.Internal.Converters;

internal sealed class ScalarSensorTextConverter : IValueConverter
{
    private const string NoValueString = "—";

    [Localizable(false)]
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is null)
        {
            return NoValueString;
        }

        // Any non-null value must be a ScalarSensorStatus, because the cast is unchecked.
        var scalarSensor = (ScalarSensorStatus)value;

        return scalarSensor.Health switch
               {
                       Health.Good or Health.OverMax or Health.UnderMin or Health.SensorError =>
                           DecimalToStringConverter.Convert(scalarSensor.Value) ?? "",
                       Health.NoValue => NoValueString,
                       _ => NoValueString
               };
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return AvaloniaProperty.UnsetValue;
    }
}

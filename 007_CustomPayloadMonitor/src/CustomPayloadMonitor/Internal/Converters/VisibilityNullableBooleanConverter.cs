/*
 * Passes a bound value through unchanged but replaces null with false. Non-boolean values are not
 * checked and pass through as they are.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Data.Converters;

namespace CustomPayloadMonitor.Internal.Converters;

internal sealed class VisibilityNullableBooleanConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value ?? false;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return AvaloniaProperty.UnsetValue;
    }
}

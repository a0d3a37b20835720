/*
 * Picks the background brush for a log row from its LogLevel. Error rows get dark red and Critical
 * rows get red. Every other level, unknown levels and any value that is not a LogMessage get
 * black.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Data.Converters;
using Avalonia.Media;
using CustomPayloadMonitor.Internal.Models.Logging;
using Microsoft.Extensions.Logging;

namespace CustomPayloadMonitor.Internal.Converters;

internal sealed class LogMessageBackgroundColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not LogMessage logMessage)
        {
            // The non-LogMessage fallback matches the ordinary levels, so unexpected input looks
            // like a normal row.
            return Brushes.Black;
        }

        return logMessage.LogLevel switch
        {
                LogLevel.Trace => Brushes.Black,
                LogLevel.Debug => Brushes.Black,
                LogLevel.Information => Brushes.Black,
                LogLevel.Warning => Brushes.Black,
                LogLevel.Error => Brushes.DarkRed,
                LogLevel.Critical => Brushes.Red,
                LogLevel.None => Brushes.Black,
                _ => Brushes.Black
        };
    }

    /// <summary>
    /// One-way; converting back gives the unset value, so the source is never written.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return AvaloniaProperty.UnsetValue;
    }
}

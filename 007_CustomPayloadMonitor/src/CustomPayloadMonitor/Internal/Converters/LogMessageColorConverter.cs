/*
 * Picks the text brush for a log row from its LogLevel: Trace is dark slate grey, Debug grey,
 * Warning yellow and Critical gold. Information, Error, None and unknown levels are white, and so
 * is any value that is not a LogMessage.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Data.Converters;
using Avalonia.Media;
using CustomPayloadMonitor.Internal.Models.Logging;
using Microsoft.Extensions.Logging;

namespace CustomPayloadMonitor.Internal.Converters;

internal sealed class LogMessageColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not LogMessage logMessage)
        {
            // White is the same as the Information case, so unexpected input reads as an ordinary
            // message.
            return Brushes.White;
        }

        return logMessage.LogLevel switch
        {
                LogLevel.Trace => Brushes.DarkSlateGray,
                LogLevel.Debug => Brushes.Gray,
                LogLevel.Information => Brushes.White,
                LogLevel.Warning => Brushes.Yellow,
                LogLevel.Error => Brushes.White,
                LogLevel.Critical => Brushes.Gold,
                LogLevel.None => Brushes.White,
                _ => Brushes.White
        };
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return AvaloniaProperty.UnsetValue;
    }
}

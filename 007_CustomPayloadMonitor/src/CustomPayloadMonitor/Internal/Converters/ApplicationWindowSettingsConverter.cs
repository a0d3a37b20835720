/*
 * Builds an ApplicationWindow settings object from a window's size and screen position. Everything
 * is read from the converter parameter, not from the bound value, so the bound value only decides
 * when a snapshot is taken. Width and Height come from the window, and X and Y come from its
 * Position.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data.Converters;
using CustomPayloadMonitor.Internal.Models.Settings;

namespace CustomPayloadMonitor.Internal.Converters;

internal sealed class ApplicationWindowSettingsConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Without a Window as parameter there is nothing to read, so null is returned.
        if (parameter is not Window window)
        {
            return null;
        }

        return new ApplicationWindow
               {
                       WindowSize = new WindowSize
                                    {
                                            Width = window.Width,
                                            Height = window.Height
                                    },
                       WindowPosition = new WindowPosition
                                        {
                                                PositionX = window.Position.X,
                                                PositionY = window.Position.Y
                                        }
               };
    }

    /// <summary>
    /// One-way only, so no window is ever changed through this converter.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return AvaloniaProperty.UnsetValue;
    }
}

/*
 * Computes a graph height from two bound values, a height first and a hidden flag second, and
 * remembers the last pair it used. When an input is unset, the list is null, or a cast fails, the
 * remembered input stands in. The result is the height minus 600, so 900 gives 300, or NaN when
 * hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Avalonia;
using Avalonia.Data.Converters;

namespace CustomPayloadMonitor.Internal.Converters;

internal sealed class WidgetGraphHeightConverter : IMultiValueConverter
{
    private const double Shift = 600;
    /// <summary>
    /// The remembered inputs belong to this instance, so one instance shared by several bindings
    /// mixes their histories.
    /// </summary>
    private bool _previousHided;
    private double _previousHeight;

    [Localizable(false)]
    public object Convert(IList<object> values, Type targetType, object parameter, CultureInfo culture)
    {
        double height = 0;
        var hided = false;
        try
        {
            if (values is not null)
            {
                // Loads the remembered values first; the checks below then overwrite whichever
                // input did resolve.
                if (values[0] == AvaloniaProperty.UnsetValue ||
                    values[1] == AvaloniaProperty.UnsetValue)
                {
                    height = _previousHeight;
                    hided = _previousHided;
                }

                if (values[0] != AvaloniaProperty.UnsetValue)
                {
                    height = (double)values[0];
                }

                if (values[1] != AvaloniaProperty.UnsetValue)
                {
                    hided = (bool)values[1];
                }
            }
            else
            {
                height = _previousHeight;
                hided = _previousHided;
            }
        }
        catch (InvalidCastException)
        {
            height = _previousHeight;
            hided = _previousHided;
        }

        _previousHeight = height;
        _previousHided = hided;

        // Heights below 600 give a negative result.
        return hided ? double.NaN : height - Shift;
    }
}

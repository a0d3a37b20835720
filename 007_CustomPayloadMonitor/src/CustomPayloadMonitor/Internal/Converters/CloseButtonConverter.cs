/*
 * Combines two bound values, a window first and an accepted flag second, into one
 * DialogCloseResult. Fewer than two values, or a null or unresolved window, yields an empty
 * result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Avalonia;
using Avalonia.Data.Converters;
using CustomPayloadMonitor.Internal.Models;

namespace CustomPayloadMonitor.Internal.Converters;

internal sealed class CloseButtonConverter : IMultiValueConverter
{
    [Localizable(false)]
    public object Convert(IList<object> values, Type targetType, object parameter, CultureInfo culture)
    {
        if (values is null || values.Count < 2)
        {
            return new DialogCloseResult();
        }

        var dialogWindow = values[0];
        // The unset check covers a binding that has not resolved yet. Any other value is cast to
        // Window below, so it must be a Window.
        if (dialogWindow is null or UnsetValueType)
        {
            return new DialogCloseResult();
        }

        // Anything other than a boxed true, including null or unset, counts as not accepted.
        var accepted = values[1] is bool acceptedValue && acceptedValue;

        return new DialogCloseResult
               {
                       Accepted = accepted,
                       DialogWindow = (Avalonia.Controls.Window)dialogWindow
               };
    }
}

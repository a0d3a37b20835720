/*
 * Formats a decimal in the invariant culture, with no fraction digits when it is whole and two
 * otherwise: 5 gives "5" and 2.5 gives "2.50".
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace CustomPayloadMonitor.Internal.Converters;

internal static class DecimalToStringConverter
{
    [Localizable(false)]
    internal static string Convert(decimal value)
    {
        var selectedFormat = value == (int)value ? "F00" : "F02";
        return value.ToString(selectedFormat, CultureInfo.InvariantCulture);
    }
}

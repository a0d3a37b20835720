/*
 * Defines Avalonia one-way value converters that turn view-model values into what the views
 * display: an inverted bool, a flag from a number, an expand or collapse icon, and paired light
 * and dark brushes for connection-status enums. Each class derives from the abstract Converter
 * base, which leaves Convert to the subclass and makes ConvertBack throw, so values only flow from
 * source to target. Brushes and icons come from UIHelper. In each Outer/Inner pair, the Outer
 * converter picks a light brush and the Inner converter the matching dark brush for the same
 * state, so both layers of an indicator change together.
 */
using System;
using System.Globalization;
using Avalonia.Data.Converters;
using Avalonia.Media;
using CustomPayloadMonitor.ViewModels;

namespace CustomPayloadMonitor.Services
{
    /// <summary>
    /// Base for every converter in this namespace; a subclass supplies only Convert and inherits
    /// the throwing ConvertBack.
    /// </summary>
    public abstract class Converter : IValueConverter
    {
        public abstract object Convert(
            object value, Type targetType, object parameter, CultureInfo culture);

        public object ConvertBack(
            object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any binding that tries to write a value back through one of these converters, such
            // as a TwoWay binding, gets NotSupportedException.
            throw new NotSupportedException();
        }
    }

    public class BoolRadioButtonConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
           // Unboxes to bool, so a null or non-bool value throws instead of converting; true
           // yields false and false yields true.
           return  !(bool) value;
        }
    }

    public class WidgetVisibilityConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed double, because unboxing a boxed int to double fails. Zero
            // and positive numbers give true and only negative ones give false, for example 0.0
            // gives true and -1.0 gives false.
            return (double) value >= 0;
        }
    }

    public class QuamenexOuterColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The starting brush equals the CONNECTING case, so null, a value of another type or
            // an unlisted enum member also comes out light gray.
            Brush brush = UIHelper.LightGrayColor;
            // Each case is a constant pattern on the boxed object, so it matches only when value
            // is that exact QuamenexStatus member.
            switch (value)
            {
                case ConnectionStatusViewModel.QuamenexStatus.CONNECTING:
                    brush = UIHelper.LightGrayColor;
                    break;
                case ConnectionStatusViewModel.QuamenexStatus.CONNECTED:
                    brush = UIHelper.LightGreenColor;
                    break;
                case ConnectionStatusViewModel.QuamenexStatus.NOT_CONNECTED:
                    brush = UIHelper.LightRedColor;
                    break;
            }

            return brush;
        }
    }

    public class QuamenexInnerColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Dark counterpart of QuamenexOuterColorConverter, with the same states and the same
            // gray fallback.
            Brush brush = UIHelper.DarkGrayColor;
            switch (value)
            {
                case ConnectionStatusViewModel.QuamenexStatus.CONNECTING:
                    brush = UIHelper.DarkGrayColor;
                    break;
                case ConnectionStatusViewModel.QuamenexStatus.CONNECTED:
                    brush = UIHelper.DarkGreenColor;
                    break;
                case ConnectionStatusViewModel.QuamenexStatus.NOT_CONNECTED:
                    brush = UIHelper.DarkRedColor;
                    break;
            }

            return brush;
        }
    }

    public class IconWidgetConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // false selects collapseIcon and true selects expandIcon; as with the other bool
            // converters, null or non-bool input throws on unboxing.
            return !(bool) value ? UIHelper.collapseIcon : UIHelper.expandIcon;
        }
    }

    public class StatusOuterColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Here the fallback is red, the same as NOT_CONNECTED, so any value that matches no
            // case is shown like a missing connection.
            Brush brush = UIHelper.LightRedColor;
            switch (value)
            {
                case ConnectionStatusViewModel.Status.DATA_RECIEVED:
                    brush = UIHelper.LightGreenColor;
                    break;
                case ConnectionStatusViewModel.Status.NO_DATA:
                    brush = UIHelper.LightYellowColor;
                    break;
                case ConnectionStatusViewModel.Status.NOT_CONNECTED:
                    brush = UIHelper.LightRedColor;
                    break;
            }

            return brush;
        }
    }

    public class StatusInnerColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Dark pair of StatusOuterColorConverter, with the same red fallback.
            Brush brush = UIHelper.DarkRedColor;
            switch (value)
            {
                case ConnectionStatusViewModel.Status.DATA_RECIEVED:
                    brush = UIHelper.DarkGreenColor;
                    break;
                case ConnectionStatusViewModel.Status.NO_DATA:
                    brush = UIHelper.DarkYellowColor;
                    break;
                case ConnectionStatusViewModel.Status.NOT_CONNECTED:
                    brush = UIHelper.DarkRedColor;
                    break;
            }

            return brush;
        }
    }

    public class DroneStatusOuterColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The four DroneStatus members map to gray, yellow, green and red, and gray is also
            // the result for anything else.
            Brush brush = UIHelper.LightGrayColor;
            switch (value)
            {
                case ConnectionStatusViewModel.DroneStatus.NO_DRONE:
                    brush = UIHelper.LightGrayColor;
                    break;
                case ConnectionStatusViewModel.DroneStatus.NO_DATA:
                    brush = UIHelper.LightYellowColor;
                    break;
                case ConnectionStatusViewModel.DroneStatus.CONNECTED:
                    brush = UIHelper.LightGreenColor;
                    break;
                case ConnectionStatusViewModel.DroneStatus.AUTOPILOT_ERROR:
                    brush = UIHelper.LightRedColor;
                    break;
            }

            return brush;
        }
    }

    public class DroneStatusInnerColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Dark pair of DroneStatusOuterColorConverter, with the same mapping and gray
            // fallback.
            Brush brush = UIHelper.DarkGrayColor;
            switch (value)
            {
                case ConnectionStatusViewModel.DroneStatus.NO_DRONE:
                    brush = UIHelper.DarkGrayColor;
                    break;
                case ConnectionStatusViewModel.DroneStatus.NO_DATA:
                    brush = UIHelper.DarkYellowColor;
                    break;
                case ConnectionStatusViewModel.DroneStatus.CONNECTED:
                    brush = UIHelper.DarkGreenColor;
                    break;
                case ConnectionStatusViewModel.DroneStatus.AUTOPILOT_ERROR:
                    brush = UIHelper.DarkRedColor;
                    break;
            }

            return brush;
        }
    }

    public class SkyHubStatusOuterColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // SkyHubStatus maps NOT_CONNECTED to gray, which is also the fallback, DISCOVERED to
            // yellow, CONNECTED to green and ERROR to red.
            Brush brush = UIHelper.LightGrayColor;
            switch (value)
            {
                case ConnectionStatusViewModel.SkyHubStatus.NOT_CONNECTED:
                    brush = UIHelper.LightGrayColor;
                    break;
                case ConnectionStatusViewModel.SkyHubStatus.DISCOVERED:
                    brush = UIHelper.LightYellowColor;
                    break;
                case ConnectionStatusViewModel.SkyHubStatus.CONNECTED:
                    brush = UIHelper.LightGreenColor;
                    break;
                case ConnectionStatusViewModel.SkyHubStatus.ERROR:
                    brush = UIHelper.LightRedColor;
                    break;
            }

            return brush;
        }
    }

    public class SkyHubStatusInnerColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Dark pair of SkyHubStatusOuterColorConverter, with the same states and fallback.
            Brush brush = UIHelper.DarkGrayColor;
            switch (value)
            {
                case ConnectionStatusViewModel.SkyHubStatus.NOT_CONNECTED:
                    brush = UIHelper.DarkGrayColor;
                    break;
                case ConnectionStatusViewModel.SkyHubStatus.DISCOVERED:
                    brush = UIHelper.DarkYellowColor;
                    break;
                case ConnectionStatusViewModel.SkyHubStatus.CONNECTED:
                    brush = UIHelper.DarkGreenColor;
                    break;
                case ConnectionStatusViewModel.SkyHubStatus.ERROR:
                    brush = UIHelper.DarkRedColor;
                    break;
            }

            return brush;
        }
    }

    public class SkyHubAuxStatusOuterColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A bool flag picks red for false and green for true, with no gray or yellow state in
            // between.
            return !(bool) value ? UIHelper.LightRedColor : UIHelper.LightGreenColor;
        }
    }

    public class SkyHubAuxStatusInnerColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Dark pair of SkyHubAuxStatusOuterColorConverter; both throw on null because of the
            // bool unbox.
            return !(bool) value ? UIHelper.DarkRedColor : UIHelper.DarkGreenColor;
        }
    }
}

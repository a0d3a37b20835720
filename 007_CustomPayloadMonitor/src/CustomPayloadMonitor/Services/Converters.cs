/*
 * Avalonia binding converters that turn view-model values into brushes, text, icons, opacities,
 * booleans and heights for the UI. Most derive from Converter and map one bound value; the
 * text-box ones come in pairs, background and border, that run the same check and so always agree
 * on whether an input is valid. The multi-value converters read their inputs by position in the
 * values list, so the binding must supply them in the order each one casts them.
 * WidgetGraphHeightConverter is the only one that keeps state between calls.
 */
using Avalonia.Data.Converters;
using Avalonia.Media;
using CustomPayloadMonitor.Models;
using CustomPayloadMonitor.Payloads.Vehicle;
using CustomPayloadMonitor.ViewModels;
using CustomPayloadMonitor.Views;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CustomPayloadMonitor.Services
{
    /// <summary>
    /// Colors a sensor's value text from three positional inputs: the minimum as text, the maximum
    /// as text, and the ScalarSensorStatus. Green means the value lies inside the inclusive range,
    /// red means it lies outside, the range is unreadable or the sensor reports an error. White is
    /// used for any other health.
    /// </summary>
    public class ScalarSensorTextColorConverter : IMultiValueConverter
    {
        public object Convert(IList<object> values, Type targetType, object parameter, CultureInfo culture)
        {
            // Defaults used when a cast below fails. The casts run in order, so a failure keeps
            // the defaults only for that input and the ones after it; for example, a bad values[1]
            // keeps the parsed minimum but leaves the maximum at "0.00" and the status at
            // BAD_STATUS.
            var minValueString = "0.00";
            var maxValueString = "0.00";
            var sensor = ScalarSensorStatus.BAD_STATUS;
            try
            {
                minValueString = (string)values[0];
                maxValueString = (string)values[1];
                sensor = (ScalarSensorStatus)values[2];
            }
            catch (Exception e) { }

            Brush resultBrush = UIHelper.WhiteColor;

            // Health values not listed in this switch keep the white brush.
            switch (sensor.health)
            {
                case ScalarSensorStatus.Health.OK:
                case ScalarSensorStatus.Health.NOT_GATHERED:
                    {
                        var minValue = 0.00;
                        var maxValue = 0.00;

                        // Parsing uses the invariant culture, so "10.5" parses but "10,5" does
                        // not, and an unparsed bound turns the text red. Example: min "10.5", max
                        // "20", value 15 gives green; value 25 gives red; value 20 gives green,
                        // because both ends of the range are included.
                        var minValueInResult = double.TryParse(minValueString, NumberStyles.Float, CultureInfo.InvariantCulture, out minValue);
                        var maxValueInResult = double.TryParse(maxValueString, NumberStyles.Float, CultureInfo.InvariantCulture, out maxValue);
                        if (minValueInResult && sensor.value >= minValue && maxValueInResult && sensor.value <= maxValue)
                        {
                            resultBrush = UIHelper.LightGreenColor;
                        }
                        else
                        {
                            resultBrush = UIHelper.LightRedColor;
                        }
                    }
                    break;
                case ScalarSensorStatus.Health.SENSOR_ERROR:
                    resultBrush = UIHelper.LightRedColor;
                    break;
            }

            return resultBrush;
        }
    }

    /// <summary>
    /// Shows the sensor reading as text when it is OK or not yet gathered, and a dash for a sensor
    /// error or any other health.
    /// </summary>
    public class ScalarSensorTextConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var status = (ScalarSensorStatus)value;
            switch (status.health)
            {
                case ScalarSensorStatus.Health.OK:
                case ScalarSensorStatus.Health.NOT_GATHERED:
                    // Utils.DoubleToString does the number formatting; a null result becomes an
                    // empty string, so the label is cleared and not left null.
                    return Utils.DoubleToString(status.value) ?? "";
                case ScalarSensorStatus.Health.SENSOR_ERROR:
                    // no break
                default:
                    return "—";
            }
        }
    }

    /// <summary>
    /// Picks between two names from three positional inputs: the primary name, the alternate name
    /// and a hidden flag. When the flag is true the alternate name is shown. A failed cast leaves
    /// that input and the later ones at their defaults, so the empty string or false may be used.
    /// </summary>
    public class ScalarSensorWidgetNameConverter : IMultiValueConverter
    {
        public object Convert(IList<object> values, Type targetType, object parameter, CultureInfo culture)
        {
            string secondName = "";
            var name = "";
            bool isHided = false;
            try
            {
                name = (string)values[0];
                secondName = (string)values[1];
                isHided = (bool)values[2];
            }
            catch(Exception e) { }

            return isHided ? secondName : name;
        }
    }

    /// <summary>
    /// Background for an integer input box: the normal background while Validator accepts the text
    /// as an integer, dark red otherwise. It pairs with PmTextBoxBorderColorConverter, which runs
    /// the same check.
    /// </summary>
    public class PmTextBoxColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Validator.IsIntValueCorrect((string)value)) ?
                UIHelper.BackgroundColor : UIHelper.DarkRedColor;
        }
    }

    /// <summary>
    /// Border for the same integer input box: white while valid, light red otherwise.
    /// </summary>
    public class PmTextBoxBorderColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Validator.IsIntValueCorrect((string)value)) ?
                UIHelper.WhiteColor : UIHelper.LightRedColor;
        }
    }


    /// <summary>
    /// Background and border (next class) for a floating-point input box, both driven by
    /// Validator.IsDoubleValueCorrect.
    /// </summary>
    public class TfTextBoxColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Validator.IsDoubleValueCorrect((string)value)) ?
                UIHelper.BackgroundColor : UIHelper.DarkRedColor;
        }
    }

    public class TfTextBoxBorderColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Validator.IsDoubleValueCorrect((string)value)) ?
                UIHelper.WhiteColor : UIHelper.LightRedColor;
        }
    }

    /// <summary>
    /// Background and border (next class) for the payload message id box, both driven by
    /// Validator.IsMessageIdCorrect.
    /// </summary>
    public class PayloadMessageIdTextBoxColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Validator.IsMessageIdCorrect((string)value)) ?
                UIHelper.BackgroundColor : UIHelper.DarkRedColor;
        }
    }

    public class PayloadMessageIdTextBoxBorderColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Validator.IsMessageIdCorrect((string)value)) ?
                UIHelper.WhiteColor : UIHelper.LightRedColor;
        }
    }

    /// <summary>
    /// A widget name is valid when it has 1 to 20 characters. An empty name or a 21-character name
    /// turns the box dark red. The border converter below repeats the same limit, so a change to
    /// the limit must be made in both.
    /// </summary>
    public class WidgetNameTextBoxColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var name = (string)value;
            
            return (name != "" && name.Length <= 20) ?
                UIHelper.BackgroundColor : UIHelper.DarkRedColor;
        }
    }

    public class WidgetNameTextBoxBorderColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var name = (string)value;

            return (name != "" && name.Length <= 20) ?
                UIHelper.WhiteColor : UIHelper.LightRedColor;
        }
    }

    /// <summary>
    /// Short names and units allow 1 to 5 characters. For example, "km/h" passes and "meters" (6
    /// characters) fails. This limit is duplicated in the border converter below.
    /// </summary>
    public class ShortNameAndUnitsTextBoxColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var name = (string)value;

            return (name != "" && name.Length <= 5) ?
                UIHelper.BackgroundColor : UIHelper.DarkRedColor;
        }
    }

    public class ShortNameAndUnitsTextBoxBorderColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var name = (string)value;

            return (name != "" && name.Length <= 5) ?
                UIHelper.WhiteColor : UIHelper.LightRedColor;
        }
    }

    /// <summary>
    /// Background and border (next class) for an IP address box, driven by
    /// Validator.IsIpAddressCorrect.
    /// </summary>
    public class IpAddressTextBoxColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Validator.IsIpAddressCorrect((string)value)) ?
                UIHelper.BackgroundColor : UIHelper.DarkRedColor;
        }
    }

    public class IpAddressTextBoxBorderColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Validator.IsIpAddressCorrect((string)value)) ?
                UIHelper.WhiteColor : UIHelper.LightRedColor;
        }
    }

    /// <summary>
    /// False selects the white power icon and true selects the green one.
    /// </summary>
    public class PowerButtonImageConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value ? UIHelper.powerIconWhite : UIHelper.powerIconGreen;
        }
    }

    /// <summary>
    /// Background and border (next class) for a port box, driven by Validator.IsPortCorrect.
    /// </summary>
    public class PortTextBoxColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Validator.IsPortCorrect((string)value)) ?
                UIHelper.BackgroundColor : UIHelper.DarkRedColor;
        }
    }

    public class PortTextBoxBorderColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Validator.IsPortCorrect((string)value)) ?
                UIHelper.WhiteColor : UIHelper.LightRedColor;
        }
    }

    /// <summary>
    /// Background and border (next class) for an extension box, driven by
    /// Validator.IsExtensionCorrect.
    /// </summary>
    public class ExtensionTextBoxColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Validator.IsExtensionCorrect((string)value)) ?
                UIHelper.BackgroundColor : UIHelper.DarkRedColor;
        }
    }

    public class ExtensionTextBoxBorderColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Validator.IsExtensionCorrect((string)value)) ?
                UIHelper.WhiteColor : UIHelper.LightRedColor;
        }
    }

    /// <summary>
    /// Prefixes a version string with "v. ", so "1.2" is shown as "v. 1.2".
    /// </summary>
    public class VersionFormatConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "v. " + (string)value;
        }
    }

    /// <summary>
    /// Indents a changelog entry and adds a bullet in front of it.
    /// </summary>
    public class ChangelogLineConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "    •   " + (string)value;
        }
    }

    /// <summary>
    /// True only when the list has at least one entry, so an empty category of changes can be
    /// hidden.
    /// </summary>
    public class IsShowTypeOfChangeConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((List<string>)value).Count > 0;
        }
    }

    /// <summary>
    /// Button label: "Activate" when the bound flag is false and "Deactivate" when it is true.
    /// </summary>
    public class AltSafeModeActivateTextConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value ? "Activate" : "Deactivate";
        }
    }

    /// <summary>
    /// Only the exact text "100%" counts as full quality and turns green. Any other text, including
    /// "99%" or "100 %", is red. GprFontWeightQualityConverter below uses the same test to make
    /// that text bold.
    /// </summary>
    public class GprColorQualityConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((string)value == "100%") ?
                UIHelper.LightGreenColor : UIHelper.LightRedColor;
        }
    }

    public class GprFontWeightQualityConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((string)value == "100%") ?
                FontWeight.Regular : FontWeight.Bold;
        }
    }

    /// <summary>
    /// False shows "Record" and true shows "Stop", so the label offers the action that is not
    /// currently running.
    /// </summary>
    public class GprRecordButtonTextConverter : Converter
    {
        private const string RECORD_TEXT = "Record";
        private const string PAUSE_TEXT = "Stop";
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (!(bool)value) ? RECORD_TEXT : PAUSE_TEXT;
        }
    }

    /// <summary>
    /// False shows "Turn ON" and true shows "Turn OFF".
    /// </summary>
    public class PowerButtonTextConverter : Converter
    {
        private const string TURN_ON_TEXT = "Turn ON";
        private const string TURN_OFF_TEXT = "Turn OFF";
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (!(bool)value) ? TURN_ON_TEXT : TURN_OFF_TEXT;
        }
    }

    /// <summary>
    /// Maps the mission state to the action the button offers: start a mission that is idle or
    /// finished, resume one that is paused or interrupted, and pause one that is running.
    /// </summary>
    public class ActivateButtonTextConverter : Converter
    {
        private const string ACTIVATE = "Activate";
        private const string RESUME = "Resume";
        private const string PAUSE = "Pause";

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // States not named in the switch keep this "Activate" default.
            var resultValue = ACTIVATE;
            switch ((MissionState)value)
            {
                case MissionState.NotStarted:
                case MissionState.Completed:
                case MissionState.Waiting:
                    resultValue = ACTIVATE;
                    break;
                case MissionState.Paused:
                case MissionState.Interrupted:
                    resultValue = RESUME;
                    break;
                case MissionState.Running:
                case MissionState.Resumed:
                    resultValue = PAUSE;
                    break;
            }
            return resultValue;
        }
    }

    /// <summary>
    /// A true flag gives full opacity, and false gives half opacity so the icon looks disabled.
    /// </summary>
    public class IconOpacityConverter : Converter
    {
        private const double ENABLED = 1.0;
        private const double DISABLED = 0.5;

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (bool)value ? ENABLED : DISABLED;
        }
    }

    /// <summary>
    /// Widget content stays enabled for every connection status except INACTIVE.
    /// </summary>
    public class WidgetContentEnablingConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (ConnectionStatusViewModel.Status)value != ConnectionStatusViewModel.Status.INACTIVE;
        }
    }

    /// <summary>
    /// False shows the pause icon and true shows the record icon.
    /// </summary>
    public class GprRecordIconConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (!(bool)value) ? UIHelper.pauseIcon : UIHelper.recordIcon;
        }
    }

    /// <summary>
    /// The skip button is visible unless the bound message exactly equals the fixed firmware-update
    /// text below. Any other text, including a changed wording of that message, leaves the button
    /// visible.
    /// </summary>
    public class SkipButtonVisibilityConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (string)value != "QuameNex SkyHub firmware must be updated.";
        }
    }

    /// <summary>
    /// Outer ring color of the status circle: green only while in the air, and red for simulation,
    /// no drone or any unlisted status.
    /// </summary>
    public class BigCircleOuterColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var resultColor = UIHelper.LightRedColor;

            switch ((ConnectionStatusViewModel.GeneralStatus)value)
            {
                case ConnectionStatusViewModel.GeneralStatus.IN_AIR:
                    resultColor = UIHelper.LightGreenColor;
                    break;
                case ConnectionStatusViewModel.GeneralStatus.SIM:
                case ConnectionStatusViewModel.GeneralStatus.SIM_TF:
                case ConnectionStatusViewModel.GeneralStatus.NO_DRONE:
                    resultColor = UIHelper.LightRedColor;
                    break;
            }

            return resultColor;
        }
    }

    /// <summary>
    /// Inner fill of the status circle, following the same mapping as the outer ring but with the
    /// dark shades.
    /// </summary>
    public class BigCircleInnerColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var resultColor = UIHelper.DarkRedColor;

            switch ((ConnectionStatusViewModel.GeneralStatus)value)
            {
                case ConnectionStatusViewModel.GeneralStatus.IN_AIR:
                    resultColor = UIHelper.DarkGreenColor;
                    break;
                case ConnectionStatusViewModel.GeneralStatus.SIM:
                case ConnectionStatusViewModel.GeneralStatus.SIM_TF:
                case ConnectionStatusViewModel.GeneralStatus.NO_DRONE:
                    resultColor = UIHelper.DarkRedColor;
                    break;
            }

            return resultColor;
        }
    }

    /// <summary>
    /// Label inside the status circle. A status not named in the switch falls back to "NO DRONE".
    /// </summary>
    public class BigCircleTextConverter : Converter
    {
        private const string NO_DRONE = "NO DRONE";
        private const string SIM = "SIM";
        private const string SIN_TF = "SIM TF";
        private const string IN_AIR = "IN AIR";

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var message = NO_DRONE;
            switch ((ConnectionStatusViewModel.GeneralStatus)value)
            {
                case ConnectionStatusViewModel.GeneralStatus.SIM:
                    message = SIM;
                    break;

                case ConnectionStatusViewModel.GeneralStatus.SIM_TF:
                    message = SIN_TF;
                    break;

                case ConnectionStatusViewModel.GeneralStatus.NO_DRONE:
                    message = NO_DRONE;
                    break;

                case ConnectionStatusViewModel.GeneralStatus.IN_AIR:
                    message = IN_AIR;
                    break;
            }

            return message;
        }
    }

    /// <summary>
    /// Every message type other than INFO gets the failure color.
    /// </summary>
    public class LogMessageColorConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((LogMessageModel)value).messageType != LogMessageModel.MessageType.INFO ?
                UIHelper.colorOfFailureMessage : UIHelper.colorOfCasualMessage;
        }
    }

    /// <summary>
    /// Formats a log entry as its abbreviation in brackets followed by the text; for example, abbr
    /// "ABC" and message "started" give "[ABC] started". An entry with empty text gives an empty
    /// string, so the abbreviation is not shown alone.
    /// </summary>
    public class LogMessageConverter : Converter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var message = (LogMessageModel)value;
            return (message.message != "" ) ?
                "[" + message.abbr + "] " + message.message
                : "";
        }
    }

    /// <summary>
    /// Computes a graph's height from the available height and a hidden flag. For example, 600 with
    /// the flag false gives 600 - 402 = 198. With the flag true it returns NaN, the value Avalonia
    /// layout treats as an unset, automatic length.
    /// </summary>
    public class WidgetGraphHeightConverter : IMultiValueConverter
    {
        /// <summary>
        /// The last inputs that were cast successfully. They belong to the converter instance, so
        /// bindings that share one instance also share these fallbacks.
        /// </summary>
        private bool previousIsHided = false;
        private double previousHeight = 0;

        private const double SHIFT = 402;

        public object Convert(IList<object> values, Type targetType, object parameter, CultureInfo culture)
        {
            double height;
            bool isHided;
            try
            {
                height = (double)values[0];
                isHided = (bool)values[1];

            }
            catch (InvalidCastException e) 
            {
                height = previousHeight;
                isHided = previousIsHided;
            }

            previousHeight = height;
            previousIsHided = isHided;
            return (!isHided) ? height - SHIFT : Double.NaN;
        }
    }

    /// <summary>
    /// Shows history only when the first input is true and the second, the remove-button flag, is
    /// not true. The pattern match treats null or a non-bool input as false, so either input being
    /// missing hides the history.
    /// </summary>
    public class HistoryShowingConverter : IMultiValueConverter
    {
        public object Convert(IList<object> values, Type targetType, object parameter, CultureInfo culture)
        {
            bool currentValue = values[0] is bool current && current;
            bool removeButtonValue = values[1] is bool removeButton && removeButton;

            return !removeButtonValue && currentValue;
        }
    }
}

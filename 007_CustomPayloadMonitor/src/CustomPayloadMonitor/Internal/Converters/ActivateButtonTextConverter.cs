/*
 * Turns a bound MissionState into the caption for the activate button. States with nothing in
 * progress map to the activate label, paused or interrupted ones map to resume, and running or
 * resumed ones map to pause. Unknown enum values also get the activate label. The binding is
 * one-way, because converting back yields the unset value.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Avalonia;
using Avalonia.Data.Converters;
using CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;
using CustomPayloadMonitor.Properties;

namespace CustomPayloadMonitor.Internal.Converters;

internal sealed class ActivateButtonTextConverter : IValueConverter
{
    [Localizable(false)]
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is MissionState missionState)
        {
            return missionState switch
            {
                MissionState.NotStarted => Resources.LabelActivate,
                MissionState.Paused => Resources.LabelResume,
                MissionState.Resumed => Resources.LabelPause,
                MissionState.Running => Resources.LabelPause,
                MissionState.Completed => Resources.LabelActivate,
                MissionState.Waiting => Resources.LabelActivate,
                MissionState.Interrupted => Resources.LabelResume,
                _ => Resources.LabelActivate
            };
        }

        // Reached when the bound value is null or is not a MissionState, so the button still shows
        // the activate label.
        return Resources.LabelActivate;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return AvaloniaProperty.UnsetValue;
    }
}

/*
 * Decodes a settings message into group, name and value strings, and applies a setting by passing
 * the value to the matching setting view models and widget instances on the UI thread.
 * ParseSettingsMessage's three outputs line up with Update's parameters. The string constants name
 * setting groups and the settings within them; neither method refers to them directly.
 */
using Avalonia.Threading;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.ViewModels.Settings;
using Microsoft.Extensions.DependencyInjection;
using Stat.Hosting.Avalonia;
using System;
using System.ComponentModel;
using System.Text;

namespace CustomPayloadMonitor.Services;

public class SettingsDetector
{
    /// <summary>
    /// Group identifiers, carried as the group part of a setting.
    /// </summary>
    public const string ALTIMETER_GROUP = "ALTIMETER";
    public const string ANEMOMETER_GROUP = "ANEMOMETER";
    public const string ECHO_SOUNDER_GROUP = "ECHOSOUNDER";
    public const string GAS_DETECTOR_GROUP = "GAS_DETECTOR";
    public const string APP_GROUP = "APP";
    public const string METAL_DETECTOR_GROUP = "METAL_DETECTOR";
    public const string CONDUCTIVITY_METER_GROUP = "CONDUCTIVITY_METER";

    /// <summary>
    /// Setting names; each constant's prefix ties it to one of the groups above.
    /// </summary>
    public const string APP_MIN_FREE_SPACE_MIB = "MIN_FREE_SPACE_MIB";
    public const string ALTIMETER_MAX_ALTITUDE = "MAX_ALTITUDE_M";
    public const string ALTIMETER_MIN_ALTITUDE = "MIN_ALTITUDE_M";
    public const string ALTIMETER_DEFAULT_SOURCE = "DEFAULT_SOURCE";
    public const string ECHO_MAX_DEPTH = "MAX_DEPTH_M";
    public const string ECHO_MIN_DEPTH = "MIN_DEPTH_M";
    public const string GAS_MAX_CONCENTRATION = "MAX_CONCENTRATION_PPM";
    public const string GAS_MIN_CONCENTRATION = "MIN_CONCENTRATION_PPM";
    public const string ANEMOMETER_MAX_OUTPUT_VALUE = "MAX_WIND_SPEED_MPS";
    public const string ANEMOMETER_MIN_OUTPUT_VALUE = "MIN_WIND_SPEED_MPS";
    public const string METAL_DETECTOR_MAX_OUTPUT_VALUE = "MAX_OUTPUT_VALUE_MV";
    public const string METAL_DETECTOR_MIN_OUTPUT_VALUE = "MIN_OUTPUT_VALUE_MV";
    public const string CONDUCTIVITY_METER_MAX_OUTPUT_VALUE = "MAX_OUTPUT_VALUE_MS_M";
    public const string CONDUCTIVITY_METER_MIN_OUTPUT_VALUE = "MIN_OUTPUT_VALUE_MS_M";

    /// <summary>
    /// Parse the settings content.
    /// </summary>
    /// <param name="contents">Contents message</param>
    /// <param name="group">Settings group</param>
    /// <param name="name">Settings name</param>
    /// <param name="value">Settings value</param>
    public static void ParseSettingsMessage(
        byte[] contents,
        out string group,
        out string name,
        out string value)
    {
        // idx walks the buffer. Each field is one length byte (0 to 255) followed by that many
        // bytes, with fields back to back. For example, {3,'A','P','P',2,'I','D',1,'5'} yields
        // group "APP", name "ID" and value "5".
        var idx = 0;

        // Parse the group
        var size = Convert.ToInt32(contents[idx++]);
        // An empty array throws IndexOutOfRangeException at the first length byte. A length that
        // runs past the buffer's end makes GetString throw ArgumentOutOfRangeException.
        group = Encoding.Default.GetString(contents, idx, size);

        idx += size;

        // Parse the name
        size = Convert.ToInt32(contents[idx++]);
        name = Encoding.Default.GetString(contents, idx, size);

        idx += size;

        // Parse the value
        size = Convert.ToInt32(contents[idx++]);
        // Any bytes after the value field are ignored.
        value = Encoding.Default.GetString(contents, idx, size);
    }

    /// <summary>
    /// Update setting.
    /// </summary>
    /// <param name="group">Settings group.</param>
    /// <param name="name">Settings name.</param>
    /// <param name="value">New value.</param>
    [Localizable(false)]
    internal static void Update(string group, string name, string value)
    {
        // GetRequiredService throws if IFactoryService is not registered with the host, and this
        // lookup runs on the calling thread.
        var factoryService = GenericHost.GetHostInstance().Services.
            GetRequiredService<IFactoryService>();
        var settingViewModels = factoryService.GetSettingViewModel(group, name);

        // Replies come on the SkyHub's socket thread; the settings' views follow them on the UI thread.
        Dispatcher.UIThread.Post(() =>
        {
            foreach (var svm in settingViewModels)
            {
                svm.SetData(value);
            }

            // Widgets are synced after the view models, inside the same UI-thread callback.
            factoryService.SyncWidgetInstances(group, name, value);
        });
    }
}

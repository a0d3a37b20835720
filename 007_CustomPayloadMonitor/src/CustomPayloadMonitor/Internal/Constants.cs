/*
 * Holds the fixed values shared across the application: file names for host, application, settings
 * and payload metadata configuration; device-side paths and file names used for logs, licensing
 * and firmware installation; timeouts; and one shared JSON serializer configuration.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CustomPayloadMonitor.Internal;

internal static class Constants
{
    /// <summary>
    /// Prefix for the environment variables this application reads its configuration from.
    /// </summary>
    internal const string EnvironmentVariablesPrefix = "QUAMENEX_CPM_";
    internal const string DefaultEntryAssemblyName = "quamenex-cpm";
    internal const string DefaultEntryAssemblyInformationalVersion = "1.0.0.0";
    internal const string HostSettingsFileName = "hostsettings.json";
    internal const string ApplicationSettingsFileName = "appsettings.json";
    internal const string SettingsFileName = "SettingsDefinition.json";
    internal const string PayloadMetadataSettingsFileName = "PayloadMetadata.json";
    /// <summary>
    /// Paths on the device side, used as they stand for targets, serial number lookup, dependency
    /// upload and the license file.
    /// </summary>
    internal const string SkyHubTargetDirV3 = "/data/";
    internal const string SkyHubLogsDir = "skyhub_logs";
    internal const string SkyHubSerialNumberPath = "/etc/skyhub/serial_number";
    internal const string SkyHubDependenciesDestinationPath = "/var/local/deb-repository/";
    internal const string LicenseFilePath = "/etc/skyhub";
    internal const string LicenseFileName = "skyhub.lic";
    internal const string FirmwareDependenciesFileName = "firmware_dependencies.tar.gz";
    internal const string FirmwareInstallationScriptFileName = "install.sh";
    internal const string FirmwareFolderName = "firmware";
    internal const string FirmwareChangelogFileName = "changelog-skyhub.md";
    /// <summary>
    /// The reboot timeout is expressed in seconds, not as a TimeSpan.
    /// </summary>
    internal const int SkyHubRebootTimeoutSeconds = 120;
    /// <summary>
    /// In-process socket endpoints, so the demo publisher and responder run in the same process as
    /// the client.
    /// </summary>
    internal const string DemoSkyHubPublisherSocketConnectionString = "inproc://publish";
    internal const string DemoSkyHubResponseSocketConnectionString = "inproc://response";

    /// <summary>
    /// One shared options instance: indented output, enums written as their names rather than
    /// numbers, and JSON comments skipped when reading.
    /// </summary>
    internal static readonly JsonSerializerOptions JsonSerializerOptionsInstance = new()
    {
        WriteIndented = true,
        Converters = { new JsonStringEnumConverter() },
        ReadCommentHandling = JsonCommentHandling.Skip
    };

    internal static readonly TimeSpan FiveSecondsTimeout = TimeSpan.FromSeconds(5);
    internal static readonly TimeSpan OneSecondTimeout = TimeSpan.FromSeconds(1);
}

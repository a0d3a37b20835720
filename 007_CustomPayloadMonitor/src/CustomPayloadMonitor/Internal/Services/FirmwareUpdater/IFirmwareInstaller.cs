/*
 * Contract for installing a firmware archive over an SSH connection, plus a factory that picks an
 * implementation from the archive's list of entry paths.
 */
using System.Text.RegularExpressions;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Properties;
using Renci.SshNet;
using Stat.Hosting.Avalonia;
using Microsoft.Extensions.DependencyInjection;

namespace CustomPayloadMonitor.Internal.Services.FirmwareUpdater;

internal partial interface IFirmwareInstaller
{
    bool Install(SshClient ssh, string[] contentList);

    bool IsCompatibleWith(SkyHubArchitecture arch);

    /// <summary>
    /// The V2 pattern is checked first, so an archive holding both V2 and V3 files is refused with
    /// the version-support error. An archive with no matching .deb is refused as wrong firmware.
    /// </summary>
    public static IFirmwareInstaller Create(string[] contentList)
    {
        if (contentList.Any(SkyHubV2MainFileRegex().IsMatch))
        {
            throw new ArgumentException(Resources.ErrorSkyHubVersionSupport);
        }

        if (!contentList.Any(SkyHubV3MainFileRegex().IsMatch))
        {
            throw new ArgumentException(Resources.ErrorWrongFirmware);
        }

        // The presence of install.sh chooses the keyed "DownloadAndInstallOnVersion3" service over
        // InstallOnVersion3. For example, ["fw/install.sh",
        // "fw/quamenex-skyhub-3.2.1-hirsute_arm64.deb"] resolves to the former.
        return !contentList.Any(SkyHubV3InstallShFileRegex().IsMatch)
            ? GenericHost.GetHostInstance().Services.GetRequiredKeyedService<IFirmwareInstaller>(nameof(InstallOnVersion3))
            : GenericHost.GetHostInstance().Services.GetRequiredKeyedService<IFirmwareInstaller>("DownloadAndInstallOnVersion3");
    }

    /// <summary>
    /// The leading ^[^/]+/ requires exactly one top-level folder segment before the rest of the
    /// path.
    /// </summary>
    [GeneratedRegex(@"^[^/]+/usr/local/bin/skyhub$")]
    private static partial Regex SkyHubV2MainFileRegex();

    [GeneratedRegex(@"^[^/]+/quamenex-skyhub-\d+.\d+.\d+(.\d+)?-hirsute_arm64.deb$")]
    private static partial Regex SkyHubV3MainFileRegex();

    [GeneratedRegex(@"^[^/]+/install.sh$")]
    private static partial Regex SkyHubV3InstallShFileRegex();
}

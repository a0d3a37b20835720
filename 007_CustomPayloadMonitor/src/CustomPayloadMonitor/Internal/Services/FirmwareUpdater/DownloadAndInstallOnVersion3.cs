/*
 * Runs the install script of an already-downloaded firmware package over SSH and reports whether
 * it succeeded. Install takes the package folder from the first path in contentList, changes into
 * that folder under /data and starts install.sh. It logs each non-empty output line while the
 * command runs, then returns true on exit status 0 and throws otherwise. IsCompatibleWith accepts
 * only Arm64 units.
 */
using System;
using System.ComponentModel;
using System.IO;
using CustomPayloadMonitor.Exceptions;
using CustomPayloadMonitor.Internal.Logging;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Logging;
using CustomPayloadMonitor.Properties;
using Microsoft.Extensions.Logging;
using Renci.SshNet;
using Stat.Common;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.Internal.Services.FirmwareUpdater;

/// <summary>
/// Represents SkyHub updating algorithm: download and install on internal storage v3.
/// </summary>
internal sealed class DownloadAndInstallOnVersion3 : IFirmwareInstaller
{
    private readonly ILogger _logger;

    /// <param name="loggerFactory">
    /// For logging purposes.
    /// </param>
    public DownloadAndInstallOnVersion3(ILoggerFactory loggerFactory)
    {
        _ = Check.NotNull(loggerFactory, nameof(loggerFactory));

        _logger = loggerFactory.CreateLogger(LoggerName.SkyHub.GetDescription());
    }

    /// <inheritdoc/>
    [Localizable(false)]
    public bool Install(SshClient ssh, string[] contentList)
    {
        _ = Check.NotNull(ssh, nameof(ssh));
        _ = Check.NotNull(contentList, nameof(contentList));

        _logger.DownloadAndInstallOnVersion3InstallationStarted();

        // The folder is everything before the first '/' of the first entry, e.g. "pkg/install.sh"
        // gives "pkg". With no slash, IndexOf returns -1, Max clamps it to 0 and the name is
        // empty. An empty contentList throws on index 0.
        string archiveName = contentList[0][..Math.Max(contentList[0].IndexOf('/', StringComparison.InvariantCulture), 0)];

        // Each single quote becomes '\'' so the whole name stays one single-quoted shell word.
        string exCommand = $"cd '/data/{archiveName.Replace("'", "'\\''", StringComparison.Ordinal)}' && ";

        using var command = ssh.CreateCommand(exCommand + "./install.sh");

        var asynch = command.BeginExecute();

        if (command.OutputStream == null)
        {
            // The firmware has been downloaded but not installed.
            throw new SkyHubUpdatingException(Resources.ErrorInstallationFailed("execution(install.sh) error."));
        }

        using var reader = new StreamReader(command.OutputStream);

        // Null and empty lines are skipped instead of logged.
        while (!asynch.IsCompleted)
        {
            string result = reader.ReadLine();

            if (string.IsNullOrEmpty(result))
            {
                continue;
            }

            _logger.DownloadAndInstallOnVersion3DisplayUpdateStatus(result);
        }

        command.EndExecute(asynch);

        int? statusReply = command.ExitStatus;

        // Only an exit status of exactly 0 succeeds, so a null status also throws, carrying the
        // command's error text.
        return statusReply == 0 ? true : throw new SkyHubUpdatingException(Resources.ErrorInstallationFailed(command.Error));
    }

    /// <inheritdoc/>
    public bool IsCompatibleWith(SkyHubArchitecture arch) => arch == SkyHubArchitecture.Arm64;
}

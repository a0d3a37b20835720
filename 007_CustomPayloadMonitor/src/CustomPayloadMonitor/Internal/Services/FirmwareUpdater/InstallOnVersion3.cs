/*
 * Installs the one .deb entry of a firmware archive by running dpkg over the SSH connection, and
 * accepts only arm64 devices.
 */
using System.ComponentModel;
using CustomPayloadMonitor.Exceptions;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Properties;
using Renci.SshNet;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.Internal.Services.FirmwareUpdater;

internal sealed class InstallOnVersion3 : IFirmwareInstaller
{
    /// <inheritdoc/>
    [Localizable(false)]
    public bool Install(SshClient ssh, string[] contentList)
    {
        Check.NotNull(ssh);
        Check.NotNull(contentList);

        string debFile;

        try
        {
            // Single throws when zero entries or more than one entry end in .deb; either case
            // becomes a wrong-archive error.
            debFile = contentList.Single(x => x.EndsWith(DebFileExtension, StringComparison.Ordinal));
        }
        catch (InvalidOperationException)
        {
            throw new SkyHubUpdatingException(Resources.ErrorWrongArchive);
        }

        // Shell single-quote escaping turns each ' into '\'' (close, escaped quote, reopen). For
        // example, a'b.deb becomes '/data//a'\''b.deb'.
        var quotedPath = "'/data//" + debFile.Replace("'", "'\\''", StringComparison.Ordinal) + "'";

        using var command = ssh.RunCommand($"dpkg -i {quotedPath}");

        // A zero exit status returns true. Any other status throws with dpkg's error output, so
        // this method never returns false.
        return command.ExitStatus == 0
            ? true
            : throw new SkyHubUpdatingException(Resources.ErrorInstallationFailed(command.Error));
    }

    /// <inheritdoc/>
    public bool IsCompatibleWith(SkyHubArchitecture arch)
    {
        return arch == SkyHubArchitecture.Arm64;
    }

    private const string DebFileExtension = ".deb";
}

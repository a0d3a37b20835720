/*
 * Wraps SSH and SFTP access to a remote host whose address, port and credentials come from the
 * settings service. Each client property reads the settings again and builds a new, unconnected
 * client. Each operation method takes its own client, connects it, performs one action and
 * disposes it, so no connection is shared between calls. The actions are detecting the CPU
 * architecture through a shell command, listing files, querying file system status, downloading
 * with progress and cancellation, and deleting a file.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text.RegularExpressions;

using CustomPayloadMonitor.Internal.Logging;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;

using Microsoft.Extensions.Logging;

using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Sftp;

using Stat.Diagnostics;

namespace CustomPayloadMonitor.Internal.Services;

/// <summary>
///     Ssh client service implementation.
/// </summary>
internal sealed class SshClientService : ISshClientService
{
    private readonly ILogger<SshClientService> _logger;
    private readonly ISettingsService          _settingsService;

    /// <summary>
    ///     <see cref="SshClientService" /> instance constructor.
    /// </summary>
    /// <param name="settingsService">
    ///     <see cref="ISettingsService" /> instance. Cannot be <see langword="null" />.
    /// </param>
    /// <param name="logger">
    ///     <see cref="ILogger{TCategoryName}" /> instance to log with. Cannot be <see langword="null" />.
    /// </param>
    public SshClientService(
        ISettingsService                    settingsService,
        ILogger<SshClientService> logger)
    {
        // The logger is assigned first because the logging scope and the creation log entry below
        // both use it.
        _logger = Check.NotNull(logger, nameof(logger));
        using (_logger.SshClientServiceCreateCreateScope(nameof(SshClientService)))
        {
            _logger.SshClientServiceCreate(settingsService);

            _settingsService = Check.NotNull(settingsService, nameof(settingsService));
        }
    }

    /// <inheritdoc />
    public SshClient SshClient
    {
        get
        {
            // Settings are read on every access, so changed settings apply to the next client
            // built. The caller owns the returned client and must dispose it.
            SkyHubSettings? skyHubSettings = _settingsService.GetSettings<SkyHubSettings>(Properties.Resources.LabelSkyHubSettingsName);
            Validate.NotNull(skyHubSettings, nameof(skyHubSettings));

            return new SshClient(skyHubSettings.IpAddress, skyHubSettings.Port, skyHubSettings.User, skyHubSettings.Password);
        }
    }

    /// <inheritdoc />
    public SftpClient SftpClient
    {
        get
        {
            // Same pattern as the SSH client property: a fresh client per access, owned and
            // disposed by the caller.
            SkyHubSettings? skyHubSettings = _settingsService.GetSettings<SkyHubSettings>(Properties.Resources.LabelSkyHubSettingsName);
            Validate.NotNull(skyHubSettings, nameof(skyHubSettings));

            return new SftpClient(skyHubSettings.IpAddress, skyHubSettings.Port, skyHubSettings.User, skyHubSettings.Password);
        }
    }

    /// <inheritdoc />
    [Localizable(false)]
    public async Task<SkyHubArchitecture> GetSkyHubArchitectureAsync(CancellationToken cancellationToken = default)
    {
        using (SshClient sshClient = SshClient)
        {
            await sshClient.ConnectAsync(cancellationToken).ConfigureAwait(false);

            // grep prints one "model name" line per core, and uniq merges the identical adjacent
            // lines, so a uniform CPU yields a single line.
            SshCommand command = sshClient.CreateCommand("cat /proc/cpuinfo | grep 'model name' | uniq");
            await command.ExecuteAsync(cancellationToken).ConfigureAwait(false);

            string architecture = command.Result;

            // The patterns are case-sensitive and are checked in this order, so text naming both
            // Intel and ARM reports X86. For example, "model name : Intel(R) Xeon(R)" matches
            // here.
            if (Regex.IsMatch(architecture, @".*Intel.*"))
            {
                return SkyHubArchitecture.X86;
            }

            if (Regex.IsMatch(architecture, @".*AMD.*"))
            {
                return SkyHubArchitecture.X86;
            }

            if (Regex.IsMatch(architecture, @".*ARM.*"))
            {
                return SkyHubArchitecture.ARM;
            }
        }

        // This is reached, after the client is disposed, when the command output matches none of
        // the three patterns.
        return SkyHubArchitecture.Unknown;
    }

    /// <inheritdoc />
    [Localizable(false)]
    public async Task<Collection<ISftpFile>> FindAllLogFilesAsync(CancellationToken cancellationToken = default)
    {
        using (SftpClient sftpClient = SftpClient)
        {
            await sftpClient.ConnectAsync(cancellationToken).ConfigureAwait(false);

            Collection<ISftpFile> collection = [];
            // "." is the directory the SFTP session starts in. Only regular files are kept;
            // directories, sockets and other entry types are skipped.
            await foreach (ISftpFile item in sftpClient.ListDirectoryAsync(".", cancellationToken).ConfigureAwait(false))
            {
                if (item is { IsDirectory: false, IsRegularFile: true, IsSocket: false })
                {
                    collection.Add(item);
                }
            }

            return collection;
        }
    }

    /// <inheritdoc />
    public async Task<SftpFileSystemInformation> GetPathStatusAsync(string path, CancellationToken cancellationToken = default)
    {
        using (SftpClient sftpClient = SftpClient)
        {
            await sftpClient.ConnectAsync(cancellationToken).ConfigureAwait(false);

            return await sftpClient.GetStatusAsync(path, cancellationToken).ConfigureAwait(false);
        }
    }

    /// <inheritdoc />
    public async Task DownloadFileAsync(ISftpFile remoteFile, string localFilePath, IProgress<ulong> sizeProgress,
        CancellationToken cancellationToken = default)
    {
        // The cancellation callback captures this variable and marks the running download as
        // canceled. It is assigned only once BeginDownloadFile has started the transfer.
        IAsyncResult? sftpDownloadAsyncResult = null;

        using (SftpClient sftpClient = SftpClient)
        {
            await sftpClient.ConnectAsync(cancellationToken).ConfigureAwait(false);

            // The registration is disposed when the block ends, so cancellation after the download
            // finishes no longer touches the result.
            using (_ = cancellationToken.Register(() =>
                   {
                       ((SftpDownloadAsyncResult)sftpDownloadAsyncResult).IsDownloadCanceled = true;
                   }))
            {
                // File.Create creates the local file or truncates an existing one. The stream
                // stays open until the awaited download completes.
                await using FileStream fileStream = File.Create(localFilePath);

                sftpDownloadAsyncResult = sftpClient.BeginDownloadFile(
                    remoteFile.FullName, fileStream, result =>
                    {
                        // DownloadedBytes is the running total, not a delta, so the reports rise,
                        // for example 32768, then 65536.
                        ulong downloaded = ((SftpDownloadAsyncResult)result).DownloadedBytes;

                        sizeProgress.Report(downloaded);
                    });

                // FromAsync turns the Begin/End pair into a task. EndDownloadFile surfaces any
                // error the transfer raised.
                await Task.Factory.FromAsync(sftpDownloadAsyncResult, sftpClient.EndDownloadFile).ConfigureAwait(false);
            }
        }
    }

    /// <inheritdoc />
    public async Task DeleteFileAsync(ISftpFile remoteFile, CancellationToken cancellationToken = default)
    {
        using (SftpClient sftpClient = SftpClient)
        {
            await sftpClient.ConnectAsync(cancellationToken).ConfigureAwait(false);

            // The file is addressed by its full remote path, so the session's current directory
            // does not matter.
            await sftpClient.DeleteAsync(remoteFile.FullName, cancellationToken).ConfigureAwait(false);
        }
    }
}

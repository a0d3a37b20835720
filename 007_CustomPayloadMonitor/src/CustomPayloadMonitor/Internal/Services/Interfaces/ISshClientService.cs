/*
 * Wraps an SSH.NET SshClient and SftpClient to query the remote architecture, find log files,
 * check path status, and download or delete remote files. Each async call takes an optional
 * cancellation token, and downloads report their progress as ulong values through IProgress.
 */
using CustomPayloadMonitor.Internal.Models;
using Renci.SshNet;
using Renci.SshNet.Sftp;
using System.Collections.ObjectModel;

namespace CustomPayloadMonitor.Internal.Services.Interfaces;
internal interface ISshClientService
{
    internal SshClient SshClient { get; }
    internal SftpClient SftpClient { get; }

    internal Task<SkyHubArchitecture> GetSkyHubArchitectureAsync(CancellationToken cancellationToken = default);
    internal Task<Collection<ISftpFile>> FindAllLogFilesAsync(CancellationToken cancellationToken = default);
    internal Task<SftpFileSystemInformation> GetPathStatusAsync(string path, CancellationToken cancellationToken = default);

    internal Task DownloadFileAsync(ISftpFile remoteFile, string localFilePath,
        IProgress<ulong> sizeProgress, CancellationToken cancellationToken = default);

    internal Task DeleteFileAsync(ISftpFile remoteFile, CancellationToken cancellationToken = default);
}

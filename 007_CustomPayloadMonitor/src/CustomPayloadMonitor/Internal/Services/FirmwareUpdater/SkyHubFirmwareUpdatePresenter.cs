/*
 * Updates the firmware of a hub device over SSH and SFTP and mirrors the progress in a view model.
 * UpdateAsync runs the whole sequence on a background task: it connects, stops the hub service,
 * reads the serial number and architecture, uploads a license if the hub lacks one, then uploads
 * and unpacks the firmware and dependency archives, installs through an installer built from the
 * archive listing, cleans up and reboots if the installer asks for it. File pickers for a missing
 * license or dependency archive are marshalled onto the UI thread. The in-flight upload handle,
 * the cancellation source and the current file size are shared fields, so CancelUpdate and the
 * progress callback can act on a running update. Cancellation is checked between steps by
 * CheckCancellationRequest, and the UI is re-enabled after the task ends, whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Avalonia.Platform.Storage;
using Avalonia.Threading;
using CustomPayloadMonitor.Exceptions;
using CustomPayloadMonitor.Internal;
using CustomPayloadMonitor.Internal.Logging;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Logging;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Properties;
using CustomPayloadMonitor.ViewModels;
using CustomPayloadMonitor.ViewModels.Pages;
using CustomPayloadMonitor.ViewModels.Tools;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Messages.Transport;
using Stat.Common;
using Stat.Diagnostics;
using Stat.Hosting.Avalonia;
using Validate = Stat.Diagnostics.Validate;

namespace CustomPayloadMonitor.Internal.Services.FirmwareUpdater
{
    /// <summary>
    /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
    /// </summary>
    internal sealed class FirmwareUpdatePresenter
    {
        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        private readonly string _firmwareFilePath;

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        private readonly string _firmwareFileName;

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        private readonly SkyHubViewModel _skyHubViewModel;

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        private readonly INavigationService _navigationService;

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        private readonly ISettingsService _settingsService;

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        private readonly ILogger _logger;

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        private ulong _firmwareFileSize;

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        private IAsyncResult? _uploadResult;

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        private CancellationTokenSource? _cancellationToken;

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <param name="firmwareFilePath"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <param name="firmwareFileName"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <param name="skyHubViewModel"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        public FirmwareUpdatePresenter(string firmwareFilePath, string firmwareFileName, SkyHubViewModel skyHubViewModel)
        {
            // Only the view model is null-checked; both path strings are stored as given. The
            // services below are resolved from the global host, so the host must already be built
            // when a presenter is created.
            _firmwareFilePath = firmwareFilePath;
            _firmwareFileName = firmwareFileName;
            _skyHubViewModel = Check.NotNull(skyHubViewModel, nameof(skyHubViewModel));
            // GetRequiredService throws if the service is not registered, so a missing
            // registration fails here, at construction, rather than during an update.
            _navigationService = GenericHost.GetHostInstance().Services.GetRequiredService<INavigationService>();
            _settingsService = GenericHost.GetHostInstance().Services.GetRequiredService<ISettingsService>();
            _logger = GenericHost.GetHostInstance().Services.GetRequiredService<ILoggerFactory>()
                .CreateLogger(LoggerName.SkyHub.GetDescription());
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        private ConnectionInfo Connection
        {
            // Settings are read again on every access, so each call builds a new ConnectionInfo
            // from the current settings.
            get
            {
                var skyHubSettings = _settingsService.GetSettings<SkyHubSettings>(Resources.LabelSkyHubSettingsName);
                // Missing hub settings throw here; inside UpdateAsync that exception becomes the
                // reported error.
                Validate.NotNull(skyHubSettings, nameof(skyHubSettings));

                // The settings user name is passed both as the connection user and to the password
                // method, and the timeout comes from Constants.FiveSecondsTimeout. A connect
                // timeout surfaces as the SshOperationTimeoutException that UpdateAsync maps to
                // its network message.
                return new ConnectionInfo(skyHubSettings.IpAddress, skyHubSettings.Port,  skyHubSettings.User,
                        new PasswordAuthenticationMethod(skyHubSettings.User, skyHubSettings.Password))
                { Timeout = Constants.FiveSecondsTimeout };
            }
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <param name="isAutoChooseFirmware"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <param name="onSuccess"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <param name="onFailure"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        [Localizable(false)]
        public async Task UpdateAsync(bool isAutoChooseFirmware = false, Action? onSuccess = null, Action<Exception>? onFailure = null)
        {
            // Success is signalled only when the task body clears this to null. Starting with a
            // non-null value means any path that does not reach that assignment is reported as a
            // failure.
            Exception? error = new ApplicationException("Unknown error.");
            // The source is stored in a field so that CancelUpdate and CheckCancellationRequest
            // can reach it while the update runs. The using disposes it once the task finishes,
            // but the field keeps the reference.
            using (_cancellationToken = new CancellationTokenSource())
            {
                // Task.Run keeps the blocking SSH and SFTP calls off the UI thread. The token only
                // stops the task from starting; running work notices cancellation through
                // CheckCancellationRequest. The await resumes on the captured context, so the UI
                // updates after it run there.
                await Task.Run(
                    async () =>
                    {
                        try
                        {
                            // Connection is read once, so both clients use the same settings
                            // snapshot.
                            var connection = Connection;
                            // Two clients are used. The SFTP client is connected inside UploadFile
                            // and disconnected after each upload, while the SSH client stays
                            // connected for all commands.
                            using var sftp = new SftpClient(connection);
                            using var ssh = new SshClient(connection);
                            DisableUserInterface();

                            // A newly created client is not connected, so Connect runs here, and a
                            // connect timeout is caught below as SshOperationTimeoutException.
                            if (!ssh.IsConnected)
                            {
                                ssh.Connect();
                            }

                            CheckCancellationRequest(ssh);
                            // The service is stopped before any of the checks below, and nothing
                            // in this method starts it again if a later step throws.
                            StopSkyHubService(ssh);
                            // The six-character serial read from the hub is compared against the
                            // license only when a license has to be uploaded.
                            string skyHubSerialNumber = CheckSerialNumber(ssh);
                            var skyHubArch = GetSkyHubArchitecture(ssh);
                            // GetSkyHubArchitecture returns Armv7l for any machine name other than
                            // aarch64, so every non-aarch64 hub is rejected here.
                            if (skyHubArch == SkyHubArchitecture.Armv7l)
                            {
                                throw new SkyHubUpdatingException(
                                    "Installation failed: SkyHub version 2 is out of support.");
                            }

                            // LicenseFileExistsOnSkyHubAsync opens its own SFTP session. If the
                            // hub already has a license, there is no picker and no serial
                            // comparison.
                            if (!await LicenseFileExistsOnSkyHubAsync().ConfigureAwait(false))
                            {
                                // Dismissing the picker throws SkyHubUpdatingException, which ends
                                // the update and reaches onFailure.
                                var licenceFilePath = await GetLicenseFilePathAsync().ConfigureAwait(false);
                                string licenseSkyHubSerialNumber = GetLicenseSkyHubSerialNumber(licenceFilePath);
                                CheckSerialNumbers(skyHubSerialNumber, licenseSkyHubSerialNumber);
                                CheckCancellationRequest(ssh);
                                _logger.FirmwareUpdatePresenterUpdateAsyncUploadingLicense();
                                // The license goes to the same remote path that
                                // LicenseFileExistsOnSkyHubAsync checks, so the next update skips
                                // this block.
                                UploadFile(sftp, licenceFilePath, "/etc/skyhub/skyhub.lic");
                                // A local copy is kept in Licenses/, which the license picker
                                // suggests as its start folder next time.
                                CopyLicenseFile(licenceFilePath);
                            }

                            var sourceFilePath = _firmwareFilePath;
                            if (isAutoChooseFirmware)
                            {
                                // Only the local source changes. The remote file name still comes
                                // from _firmwareFileName, which UnpackFile and Clean also use.
                                sourceFilePath = GetAutomaticFirmwareFilePath();
                            }

                            CheckCancellationRequest(ssh);
                            _logger.FirmwareUpdatePresenterUpdateAsyncUploadingFirmware();
                            // UploadFile resets _firmwareFileSize for each file, so the progress
                            // bar restarts for every upload, including the license and dependency
                            // archives.
                            UploadFile(sftp, sourceFilePath, "/data/" + _firmwareFileName);
                            var isDependenciesLoaded = false;
                            // The dependency archive is searched for in a sibling folder of the
                            // firmware's parent. For example, C:\fw\v3\image.gz gives C:\fw\v3,
                            // then C:\fw, then
                            // C:\fw\firmware_dependencies\firmware_dependencies.tar.gz.
                            var firmwareDirPath = Path.GetDirectoryName(sourceFilePath);
                            if (!string.IsNullOrWhiteSpace(firmwareDirPath))
                            {
                                var firmwaresDirPath = Path.GetDirectoryName(firmwareDirPath);
                                if (!string.IsNullOrWhiteSpace(firmwaresDirPath))
                                {
                                    var dependenciesPath = Path.Combine(Path.Combine(firmwaresDirPath, "firmware_dependencies"), "firmware_dependencies.tar.gz");
                                    if (File.Exists(dependenciesPath))
                                    {
                                        _logger.FirmwareUpdatePresenterUpdateAsyncUploadingFirmwareDependencies();
                                        UploadFile(sftp, dependenciesPath, "/data/firmware_dependencies.tar.gz");
                                        isDependenciesLoaded = true;
                                    }
                                }
                            }

                            // When no archive is found next to the firmware, the user is asked for
                            // one. The picker throws rather than return null, which is what the
                            // null-forgiving operator below relies on.
                            if (!isDependenciesLoaded)
                            {
                                var dependenciesFilePath = await GetDependenciesFilePathAsync().ConfigureAwait(false);
                                _logger.FirmwareUpdatePresenterUpdateAsyncUploadingFirmwareDependencies();
                                UploadFile(sftp, dependenciesFilePath!, "/data/firmware_dependencies.tar.gz");
                            }

                            CheckCancellationRequest(ssh);
                            _logger.FirmwareUpdatePresenterUpdateAsyncUnpackingFirmware();
                            // The firmware archive's listing is kept for the installer and for
                            // Clean; the listing of the dependency archive is discarded.
                            var fileContents = UnpackFile(ssh, "/data/" + _firmwareFileName, "/data/", skyHubArch);
                            _logger.FirmwareUpdatePresenterUpdateAsyncUnpackingFirmwareDependencies();
                            UnpackFile(ssh, "/data/firmware_dependencies.tar.gz", "/data/", skyHubArch);
                            // The pattern is not quoted, so the hub's shell expands it to the .deb
                            // files just extracted from the dependency archive.
                            CopyFiles(ssh, "/data/dependencies/*.deb", "/var/local/deb-repository/");
                            // Uploads set the bar to fraction/2, so the last upload leaves it near
                            // 0.5. This step brings it to 0.75 and the step after installation to
                            // 1.0.
                            IncreaseProgressBarValue(0.25);
                            CheckCancellationRequest(ssh);
                            // The cancel button is disabled from here on. A cancel requested
                            // earlier can still make the check after installation throw, which
                            // skips the reboot and leads to the reboot hint in the log.
                            _skyHubViewModel.IsCancelEnabled = false;
                            _logger.FirmwareUpdatePresenterUpdateAsyncInstalling();
                            // The installer is chosen by IFirmwareInstaller.Create from the
                            // archive listing and must accept the detected architecture before
                            // anything is installed.
                            var installer = IFirmwareInstaller.Create(fileContents);
                            if (!installer.IsCompatibleWith(skyHubArch))
                            {
                                throw new SkyHubUpdatingException(
                                    $"Installation failed: This firmware is not compatible with the SkyHub hardware ({skyHubArch}).");
                            }

                            // Install reports whether a reboot is needed; the reboot itself waits
                            // until cleanup and the version read-back are done.
                            var isRebootRequired = installer.Install(ssh, fileContents);
                            Clean(ssh, fileContents);
                            IncreaseProgressBarValue(0.25);
                            _skyHubViewModel.IsUploadProgressBarVisible = false;
                            // The version shown in the view model is read back from the hub after
                            // installation rather than taken from the archive.
                            _skyHubViewModel.Firmware = GetSkyHubVersion(ssh);
                            _logger.FirmwareUpdatePresenterUpdateAsyncSuccessfullyInstalled();
                            CheckCancellationRequest(ssh);
                            if (isRebootRequired)
                            {
                                PerformReboot(ssh);
                            }

                            // This is the only place that marks the update as successful.
                            error = null;
                        }
                        catch (SshOperationTimeoutException)
                        {
                            // A connect or command timeout is replaced by a message that asks the
                            // user to join the hub's network.
                            error = new ApplicationException(
                                "Could not establish a direct connection to SkyHub. Please connect to SkyHub network to continue management.");
                        }
                        catch (Exception exception)
                        {
                            // Every other exception, including the OperationCanceledException
                            // thrown by CheckCancellationRequest, is kept unchanged for the checks
                            // after the task.
                            error = exception;
                        }

                    }, _cancellationToken.Token).ConfigureAwait(true);
            }

            // Clearing the handle makes a later CancelUpdate skip the upload flag.
            _uploadResult = null;
            // This runs after success and failure alike and restores every control that the update
            // disabled.
            EnableUserInterface();

            // There are three outcomes: success calls onSuccess, cancellation is only logged with
            // a hint to reboot, and any other error is logged and passed to onFailure.
            if (error == null)
            {
                onSuccess?.Invoke();
            }
            else if(error is OperationCanceledException)
            {
                _logger.FirmwareUpdatePresenterUpdateAsyncFailed(error.Message + " Please reboot SkyHub.");
            }
            else
            {
                _logger.FirmwareUpdatePresenterUpdateAsyncFailed(error.Message);
                onFailure?.Invoke(error);
            }
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        public void CancelUpdate()
        {
            // The button is disabled on the calling thread right away; the cancellation itself
            // runs on the thread pool so the caller is not blocked.
            _skyHubViewModel.IsCancelEnabled = false;
            Task.Run(() =>
            {
                try
                {
                    // This applies only while an upload is in flight. Flagging the SSH.NET upload
                    // result as canceled stops the transfer, so the wait inside UploadFile can
                    // return.
                    if (_uploadResult != null)
                    {
                        ((Renci.SshNet.Sftp.SftpUploadAsyncResult)_uploadResult).IsUploadCanceled = true;
                    }

                    // The update notices the cancellation only at its next
                    // CheckCancellationRequest. Any exception here, for example from a source
                    // already disposed after the update ended, is swallowed.
                    _cancellationToken?.Cancel();
                }
                catch
                {
                    // ignored
                }
            });
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <param name="ssh"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <returns><see cref="SkyHubFirmwareUpdatePresenter"/>.</returns>
        /// <exception cref="SkyHubUpdatingException"><see cref="SkyHubFirmwareUpdatePresenter"/>.</exception>
        [Localizable(false)]
        private static SkyHubArchitecture GetSkyHubArchitecture(SshClient ssh)
        {
            // uname -m prints the hardware name of the machine, such as aarch64.
            using var sshCommand = ssh.RunCommand("uname -m");
            if (sshCommand is {ExitStatus: 0} && !string.IsNullOrWhiteSpace(sshCommand.Result))
            {
                // After trimming the trailing characters, only an exact "aarch64" maps to Arm64;
                // for example, an output of x86_64 would yield Armv7l.
                return sshCommand.Result.TrimEnd('r', '\n') == "aarch64" ? SkyHubArchitecture.Arm64 : SkyHubArchitecture.Armv7l;
            }

            // A nonzero exit code or empty output throws with the remote stderr text.
            throw new SkyHubUpdatingException($"Installation failed: getting platform definition failed. \nError = {sshCommand.Error}.");
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <param name="ssh"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <returns><see cref="SkyHubFirmwareUpdatePresenter"/>.</returns>
        /// <exception cref="SkyHubUpdatingException"><see cref="SkyHubFirmwareUpdatePresenter"/>.</exception>
        [Localizable(false)]
        private static string? GetSkyHubVersion(SshClient ssh)
        {
            // The version is read from the installed binary, so this call reflects what was
            // actually installed.
            using var sshCommand = ssh.RunCommand("/usr/local/bin/skyhub --version");
            if (sshCommand is { ExitStatus: 0 } && !string.IsNullOrWhiteSpace(sshCommand.Result))
            {
                // The fixed prefix is removed case-insensitively, then every 'v' or 'V' in the
                // rest, then the whitespace. For example, an output of the prefix followed by "
                // v3.1.0" becomes "3.1.0".
                return sshCommand.Result.TrimEnd('r', '\n')
                    .Replace("quamenex skyhub", string.Empty, StringComparison.CurrentCultureIgnoreCase)
                    .Replace("v", string.Empty, StringComparison.CurrentCultureIgnoreCase).Trim();
            }

            throw new SkyHubUpdatingException($"Installation failed: getting SkyHub version failed. \nError = {sshCommand.Error}.");
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <param name="ssh"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <param name="sourceFilePath"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <param name="targetDirectoryPath"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <param name="skyHubArch"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <returns><see cref="SkyHubFirmwareUpdatePresenter"/>.</returns>
        /// <exception cref="SkyHubUpdatingException"><see cref="SkyHubFirmwareUpdatePresenter"/>.</exception>
        [Localizable(false)]
        private static string[] UnpackFile(SshClient ssh, string sourceFilePath, string targetDirectoryPath, SkyHubArchitecture skyHubArch)
        {
            // On Windows, Path.GetDirectoryName turns /data/fw.tar.gz into \data, so the
            // backslashes are turned back into slashes to give /data for the remote shell.
            var fileName = Path.GetFileName(sourceFilePath);
            var directory = Path.GetDirectoryName(sourceFilePath)?.Replace("\\", "/", StringComparison.InvariantCulture);
            if (string.IsNullOrWhiteSpace(fileName) || string.IsNullOrWhiteSpace(directory))
            {
                throw new SkyHubUpdatingException($"Installation failed: Unpack file ({sourceFilePath}) failed.");
            }

            string[] contentList;
            // tar -tf only lists the archive entries, one per line. The list is returned in tar's
            // order, so its first entry is what Clean uses to find the extracted folder.
            using (var sshCommand = ssh.RunCommand($" tar -tf {QuoteShellArgument(sourceFilePath)}"))
            {
                if (sshCommand.ExitStatus is not 0)
                {
                    throw new SkyHubUpdatingException($"Installation failed: Unpack file ({sourceFilePath}) failed. Error Message is ({sshCommand.Error}).");
                }

                contentList = (sshCommand.Result ?? throw new SkyHubUpdatingException($"Installation failed: Unpack file ({sourceFilePath}) failed."))
                    .Split('\n', StringSplitOptions.RemoveEmptyEntries);
            }

            // On Arm64 an extra tar flag suppresses the timestamp warnings; on other architectures
            // nothing is added.
            var extraArgs = skyHubArch == SkyHubArchitecture.Arm64 ? "--warning=no-timestamp" : string.Empty;
            // The command changes into the archive's directory first, so the quoted bare file name
            // resolves there, and then extracts into the target directory.
            using (var sshCommand = ssh.RunCommand($"cd {QuoteShellArgument(directory)} && tar -xvf {QuoteShellArgument(fileName)} -C {targetDirectoryPath} {extraArgs}"))
            {
                if (sshCommand is { ExitStatus: 0 })
                {
                    return contentList;
                }

                throw new SkyHubUpdatingException($"Installation failed: TAR error = {sshCommand.Error}");
            }
        }

        /// <summary>
        /// Wraps a value in single quotes for a POSIX shell command line.
        /// </summary>
        /// <param name="value">The value to quote.</param>
        /// <returns>The quoted value.</returns>
        [Localizable(false)]
        private static string QuoteShellArgument(string value)
        {
            // Each single quote closes the quoting, adds an escaped quote and reopens it; for
            // example, a'b becomes 'a'\''b'.
            return "'" + value.Replace("'", "'\\''", StringComparison.Ordinal) + "'";
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <param name="ssh"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <param name="source"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <param name="destination"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        [Localizable(false)]
        private static void CopyFiles(SshClient ssh, string source, string destination)
        {
            // mkdir -p creates the destination and any parents and succeeds if they already exist.
            using (var sshCommandFolder = ssh.RunCommand("mkdir -p " + destination))
            {
                if (sshCommandFolder is not { ExitStatus: 0 })
                {
                    throw new SkyHubUpdatingException("Installation failed: " + sshCommandFolder.Error);
                }
            }

            // The arguments are not quoted, so glob patterns expand on the hub. If nothing
            // matches, cp receives the literal pattern, fails, and the method throws.
            using var sshCommand = ssh.RunCommand("cp " + source + " " + destination);
            if (sshCommand is { ExitStatus: 0 })
            {
                return;
            }

            throw new SkyHubUpdatingException("Installation failed: " + sshCommand.Error);
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <param name="ssh"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <exception cref="SkyHubUpdatingException"><see cref="SkyHubFirmwareUpdatePresenter"/>.</exception>
        /// <exception cref="SshConnectionException"><see cref="SkyHubFirmwareUpdatePresenter"/>.</exception>
        [Localizable(false)]
        private static void Reboot(SshClient ssh)
        {
            try
            {
                // A reboot may drop the session before the command returns, which is why
                // connection errors are handled below.
                using var sshCommand = ssh.RunCommand("/bin/bash -c '/sbin/reboot'");
                if (sshCommand is not {ExitStatus: 0})
                {
                    throw new SkyHubUpdatingException("Installation failed: " + sshCommand.Error);
                }
            }
            catch (SshConnectionException sshConnectionException)
            {
                // A lost connection is expected while the hub reboots and counts as success. Any
                // other disconnect reason is rethrown as a new exception with the same message,
                // reason and inner exception.
                if (sshConnectionException.DisconnectReason != DisconnectReason.ConnectionLost)
                {
                    throw new SshConnectionException(
                        sshConnectionException.Message,
                        sshConnectionException.DisconnectReason,
                        sshConnectionException.InnerException);
                }
            }
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <param name="ssh"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <exception cref="SkyHubUpdatingException"><see cref="SkyHubFirmwareUpdatePresenter"/>.</exception>
        /// <exception cref="SshConnectionException"><see cref="SkyHubFirmwareUpdatePresenter"/>.</exception>
        [Localizable(false)]
        private void StopSkyHubService(SshClient ssh)
        {
            try
            {
                _logger.FirmwareUpdatePresenterStopSkyHubServiceStart();
                // A nonzero exit code throws SkyHubUpdatingException, which is not caught here and
                // aborts the update.
                using (var sshCommand = ssh.RunCommand("service skyhub stop"))
                {
                    if (sshCommand is not { ExitStatus: 0 })
                    {
                        throw new SkyHubUpdatingException("Installation failed: " + sshCommand.Error);
                    }

                    _logger.FirmwareUpdatePresenterStopSkyHubServiceStopSuccess();
                }
            }
            catch (SshConnectionException sshConnectionException)
            {
                // As in Reboot, only a lost connection is swallowed; other disconnect reasons end
                // the update.
                if (sshConnectionException.DisconnectReason != DisconnectReason.ConnectionLost)
                {
                    throw new SshConnectionException(
                        sshConnectionException.Message,
                        sshConnectionException.DisconnectReason,
                        sshConnectionException.InnerException);
                }
            }
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <returns><see cref="SkyHubFirmwareUpdatePresenter"/>.</returns>
        private static bool IsSkyHubConnected()
        {
            // The hub counts as reachable only when its status is Connected and the tools page
            // also reports a Wi-Fi or Ethernet link.
            var context = GenericHost.GetHostInstance().Services.GetRequiredService<ConnectionStatusViewModel>();
            if (context.SkyHub != SkyHubStatus.Connected)
            {
                return false;
            }

            var contextPageToolsViewModel = GenericHost.GetHostInstance().Services.GetRequiredService<PageToolsViewModel>();
            return contextPageToolsViewModel.IsWifiOrEthernetConnected;
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        private void DisableUserInterface()
        {
            // Only navigation, reboot and reset are disabled here; the update, browse and cancel
            // states are not changed.
            _navigationService.BackEnabled = false;
            _skyHubViewModel.IsRebootEnabled = false;
            _skyHubViewModel.IsResetEnabled = false;
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        private void EnableUserInterface()
        {
            // This restores all controls, resets the progress bar to zero and hides the reboot
            // indicators, whatever state the update left them in.
            _skyHubViewModel.IsUploadProgressBarVisible = false;
            _skyHubViewModel.IsRebootingTextVisible = false;
            _skyHubViewModel.UploadProgressBarValue = 0;
            _skyHubViewModel.IsUpdateEnabled = true;
            _skyHubViewModel.IsBrowseEnabled = true;
            _skyHubViewModel.IsCancelEnabled = true;
            _skyHubViewModel.IsRebootEnabled = true;
            _skyHubViewModel.IsResetEnabled = true;
            _skyHubViewModel.IsRebootingTextVisible = false;
            _skyHubViewModel.IsUploadProgressBarIndeterminate = false;
            _navigationService.BackEnabled = true;
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <param name="ssh"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <param name="contentList"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <exception cref="SkyHubUpdatingException"><see cref="SkyHubFirmwareUpdatePresenter"/>.</exception>
        [Localizable(false)]
        private void Clean(SshClient ssh, IReadOnlyList<string> contentList)
        {
            // The folder name is the first listing entry up to its first slash; for example,
            // fw-3.1/install.sh gives fw-3.1. An entry with no slash gives an empty name because
            // Math.Max turns the -1 into 0, and an empty list throws.
            string folderName = contentList[0].Substring(0, Math.Max(contentList[0].IndexOf('/', StringComparison.InvariantCulture), 0));

            // The commands are chained with &&, so the first failure stops the rest. They remove
            // the extracted folder, the dependencies, both uploaded archives, and then everything
            // in the local package repository.
            using var sshCommand = ssh.RunCommand($"cd {"/data/"} && rm -rf {QuoteShellArgument(folderName)} && rm -rf 'dependencies' && rm -rf 'firmware_dependencies.tar.gz' && rm -rf {QuoteShellArgument(_firmwareFileName)} && cd {"/var/local/deb-repository/"} && rm -rf *" );
            if (sshCommand is { ExitStatus: 0 })
            {
                return;
            }

            throw new SkyHubUpdatingException("Installation failed: " + sshCommand.Error);
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <param name="ssh"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <returns><see cref="SkyHubFirmwareUpdatePresenter"/>.</returns>
        /// <exception cref="SkyHubUpdatingException"><see cref="SkyHubFirmwareUpdatePresenter"/>.</exception>
        [Localizable(false)]
        private string CheckSerialNumber(SshClient ssh)
        {
            // A nonzero exit code or empty output throws the resource error message.
            using (var sshCommand = ssh.RunCommand("cat /etc/skyhub/serial_number"))
            {
                if (sshCommand is not { ExitStatus: 0 } || string.IsNullOrWhiteSpace(sshCommand.Result))
                {
                    throw new SkyHubUpdatingException(Resources.ErrorGettingSerialNumber);
                }

                // Only the first six characters are kept; for example, AB1234XYZ gives AB1234.
                // Output shorter than six characters throws ArgumentOutOfRangeException.
                return sshCommand.Result[..6];
            }
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <returns><see cref="SkyHubFirmwareUpdatePresenter"/>.</returns>
        /// <exception cref="SkyHubUpdatingException"><see cref="SkyHubFirmwareUpdatePresenter"/>.</exception>
        [Localizable(false)]
        private string GetAutomaticFirmwareFilePath()
        {
            // The search uses the folder of the path given to the constructor.
            var directoryPath = Path.GetDirectoryName(_firmwareFilePath);
            var files = Directory.GetFiles(directoryPath!, "*.gz");
            string? fileToUpload = null;
            if (files != null)
            {
                // This takes the first .gz file (which also matches .tar.gz) whose name contains
                // "v3", in the order Directory.GetFiles returns; for example, with fw_v2.gz and
                // fw_v3.gz present, fw_v3.gz is chosen.
                fileToUpload = Path.GetFileName(files.Select(file => (file: file, fileName: Path.GetFileName(file)))
                            .Where(a => !string.IsNullOrWhiteSpace(a.fileName) && a.fileName.Contains("v3", StringComparison.InvariantCulture))
                            .Select(a => a.file).FirstOrDefault())!;
            }

            // The view model receives the chosen name, or null, before the check below can throw.
            _skyHubViewModel.NameOfFile = fileToUpload;
            if (!string.IsNullOrWhiteSpace(directoryPath) && !string.IsNullOrWhiteSpace(fileToUpload))
            {
                return Path.Combine(directoryPath, fileToUpload);
            }

            throw new SkyHubUpdatingException("Installation failed: Automatic detection of firmware distribution file failed.");
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <returns><see cref="SkyHubFirmwareUpdatePresenter"/>.</returns>
        /// <exception cref="SkyHubUpdatingException"><see cref="SkyHubFirmwareUpdatePresenter"/>.</exception>
        [Localizable(false)]
        private async Task<string> GetLicenseFilePathAsync()
        {
            // Avalonia storage pickers must run on the UI thread; an exception thrown inside the
            // lambda comes back through the await to the background task.
            return await Dispatcher.UIThread.InvokeAsync(
                async () =>
                {
                    Validate.NotNull(App.Current, nameof(App), nameof(App.Current));
                    Validate.NotNull(App.Current.DesktopLifetime, nameof(App.Current), nameof(App.Current.DesktopLifetime));
                    Validate.NotNull(App.Current.DesktopLifetime.MainWindow, nameof(App.Current.DesktopLifetime), nameof(App.Current.DesktopLifetime.MainWindow));

                    // This suggests the Licenses/ folder that CopyLicenseFile fills; if the folder
                    // is not found, the picker has no suggested start location.
                    var licensesFolder = await App.Current.DesktopLifetime.MainWindow.StorageProvider.TryGetFolderFromPathAsync("Licenses/").ConfigureAwait(true);
                    var licenseFilesResult = await App.Current.DesktopLifetime.MainWindow.StorageProvider.OpenFilePickerAsync(
                        new FilePickerOpenOptions
                        {
                            Title = "License file",
                            SuggestedStartLocation = licensesFolder,
                            AllowMultiple = false,
                            FileTypeFilter = new FilePickerFileType[] { new("License file") { Patterns = new[] { "*.lic" } } }
                        }).ConfigureAwait(false);
                    // A dismissed dialog returns an empty list, which ends in the exception below.
                    var file = licenseFilesResult.Count >= 1 ? licenseFilesResult[0] : null;
                    if (file != null)
                    {
                        return file.Path.LocalPath;
                    }

                    throw new SkyHubUpdatingException("Installation failed: License file must be provided.");
                }).ConfigureAwait(true);
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <returns><see cref="SkyHubFirmwareUpdatePresenter"/>.</returns>
        /// <exception cref="SkyHubUpdatingException"><see cref="SkyHubFirmwareUpdatePresenter"/>.</exception>
        [Localizable(false)]
        private async Task<string?> GetDependenciesFilePathAsync()
        {
            // This follows the same UI-thread pattern as the license picker, without a suggested
            // folder; despite the nullable return type it either returns a path or throws.
            return await Dispatcher.UIThread.InvokeAsync(
                async () =>
                {
                    Validate.NotNull(App.Current, nameof(App), nameof(App.Current));
                    Validate.NotNull(App.Current.DesktopLifetime, nameof(App.Current), nameof(App.Current.DesktopLifetime));
                    Validate.NotNull(App.Current.DesktopLifetime.MainWindow, nameof(App.Current.DesktopLifetime), nameof(App.Current.DesktopLifetime.MainWindow));

                    var firmwaresFilesResult = await App.Current.DesktopLifetime.MainWindow.StorageProvider.OpenFilePickerAsync(
                        new FilePickerOpenOptions
                        {
                            Title = "Firmware dependencies file",
                            AllowMultiple = false,
                            FileTypeFilter = new FilePickerFileType[] { new("Firmware dependencies file") { Patterns = new[] { "*.gz" } } }
                        }).ConfigureAwait(false);
                    var file = firmwaresFilesResult.Count >= 1 ? firmwaresFilesResult[0] : null;
                    if (file != null)
                    {
                        return file.Path.LocalPath;
                    }

                    throw new SkyHubUpdatingException("Installation failed: Firmware dependencies file must be provided.");
                }).ConfigureAwait(true);
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <param name="sftp"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <param name="sourceFilePath"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <param name="destinationFilePath"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        private void UploadFile(SftpClient sftp, string sourceFilePath, string destinationFilePath)
        {
            // The size is recorded per file because UpdateUploadingProgressBar divides by it for
            // each progress report.
            using var input = File.OpenRead(sourceFilePath);
            _firmwareFileSize = 0;
            if (input != null)
            {
                _firmwareFileSize = (ulong)input.Length;
            }

            // The client is disconnected at the end of each upload, so every upload connects
            // again.
            if (!sftp.IsConnected)
            {
                sftp.Connect();
            }

            // The callback receives the bytes uploaded so far. The handle is stored so that
            // CancelUpdate can flag it.
            _uploadResult = sftp.BeginUploadFile(input, destinationFilePath, null!, null!,
                UpdateUploadingProgressBar);
            // The background thread blocks until the upload completes or is canceled.
            // EndUploadFile then rethrows any upload error into UpdateAsync.
            _uploadResult.AsyncWaitHandle.WaitOne();
            sftp.EndUploadFile(_uploadResult);
            sftp.Disconnect();
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <param name="ssh"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        [Localizable(false)]
        private void PerformReboot(SshClient ssh)
        {
            // The progress bar is shown again with the rebooting text while the hub restarts.
            _logger.FirmwareUpdatePresenterPerformRebootRebooting();
            _skyHubViewModel.UploadProgressBarValue = 0;
            _skyHubViewModel.IsUploadProgressBarVisible = true;
            _skyHubViewModel.IsRebootingTextVisible = true;
            try
            {
                // A reboot failure is logged and the view navigates back, but the exception does
                // not escape, so UpdateAsync still reports success.
                Reboot(ssh);
            }
            catch (System.Exception ex)
            {
                _logger.FirmwareUpdatePresenterPerformRebootError(ex);
                _navigationService.NavigateBack();
                return;
            }

            bool wifiOrEthernetDisconnected = false;
            bool isReconnectRequested = false;
            // The loop polls once a second for up to SkyHubRebootTimeoutSeconds iterations.
            for (int i = 0; i < Constants.SkyHubRebootTimeoutSeconds; i++)
            {
                Thread.Sleep(1000);
                _skyHubViewModel.IsUploadProgressBarIndeterminate = true;
                // The first poll that sees the hub connected ends the wait and returns to the
                // previous page.
                if (IsSkyHubConnected())
                {
                    _logger.FirmwareUpdatePresenterPerformRebootRebooted();
                    _navigationService.NavigateBack();
                    return;
                }

                // A reconnect is requested at most once, and only after the network was seen down
                // and then up again. For example, if the link drops at second 5 and returns at
                // second 20, reconnect is called at second 20.
                if (wifiOrEthernetDisconnected && !isReconnectRequested
                    && GenericHost.GetHostInstance().Services.GetRequiredService<PageToolsViewModel>().IsWifiOrEthernetConnected)
                {
                    isReconnectRequested = true;
                    var contextPageStartViewModel = GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>();
                    contextPageStartViewModel.reconnect();
                }
                else
                {
                    var contextPageToolsViewModel = GenericHost.GetHostInstance().Services.GetRequiredService<PageToolsViewModel>();
                    if (!contextPageToolsViewModel.IsWifiOrEthernetConnected)
                    {
                        wifiOrEthernetDisconnected = true;
                    }
                }
            }

            // Running out of time is only logged; UpdateAsync still reports the update as
            // successful.
            _logger.FirmwareUpdatePresenterPerformRebootTimeoutError();
            _navigationService.NavigateBack();
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <param name="value"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        private void IncreaseProgressBarValue(double value)
        {
            // The value adds to whatever the last upload left, so two calls of 0.25 take 0.5 to
            // 1.0.
            _skyHubViewModel.UploadProgressBarValue += value;
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <param name="uploaded"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        private void UpdateUploadingProgressBar(ulong uploaded)
        {
            // This gives the uploaded fraction of the current file; for example, 30 MB of 60 MB
            // gives 0.5, so the bar shows 0.25 and uploads fill at most half of it.
            var progressPercentValue = (double)uploaded / _firmwareFileSize;
            _skyHubViewModel.UploadProgressBarValue = progressPercentValue / 2;
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <param name="ssh"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <exception cref="OperationCanceledException"><see cref="SkyHubFirmwareUpdatePresenter"/>.</exception>
        private void CheckCancellationRequest(BaseClient ssh)
        {
            // Nothing happens when no update is running or no cancellation was requested.
            if (_cancellationToken?.IsCancellationRequested != true)
            {
                return;
            }

            if (ssh.IsConnected)
            {
                // The session is closed before throwing, so the hub sees the connection end at
                // once.
                ssh.Disconnect();
            }

            // The resulting OperationCanceledException is caught in UpdateAsync, which logs it
            // with a reboot hint and does not call onFailure.
            _cancellationToken.Token.ThrowIfCancellationRequested();
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <param name="skyHubSerialNumber"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <param name="licenseSkyHubSerialNumber"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <exception cref="SkyHubUpdatingException"><see cref="SkyHubFirmwareUpdatePresenter"/>.</exception>
        private void CheckSerialNumbers(string skyHubSerialNumber, string licenseSkyHubSerialNumber)
        {
            // The two values must be exactly equal, including case.
            if (skyHubSerialNumber == licenseSkyHubSerialNumber)
            {
                return;
            }

            // The message gets the license value first and the hub value second.
            throw new SkyHubUpdatingException(Resources.ErrorCheckSerialNumbers(licenseSkyHubSerialNumber, skyHubSerialNumber));
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <param name="licenseFilePath"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        /// <returns><see cref="SkyHubFirmwareUpdatePresenter"/>.</returns>
        private string GetLicenseSkyHubSerialNumber(string licenseFilePath)
        {
            // The license file is loaded as an X.509 certificate.
            using var x509 = new X509Certificate2(licenseFilePath);
            // Six characters are taken from index 3 of the certificate subject; a subject shorter
            // than nine characters throws.
            return x509.Subject.Substring(3, 6);
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <param name="licenseFilePath"><see cref="SkyHubFirmwareUpdatePresenter"/>.</param>
        private void CopyLicenseFile(string licenseFilePath)
        {
            // The path is relative, so it resolves against the process's current directory.
            var licensesFolderPath = "Licenses/";
            if (!Directory.Exists(licensesFolderPath))
            {
                Directory.CreateDirectory(licensesFolderPath);
            }

            var licenseFileDestinationPath = Path.Combine(licensesFolderPath, Path.GetFileName(licenseFilePath));
            // Nothing is copied when the user picked the file from Licenses/ itself, since that
            // would open and truncate the same file.
            if (Path.GetFullPath(licenseFileDestinationPath) == Path.GetFullPath(licenseFilePath))
            {
                return;
            }

            using var input = File.OpenRead(licenseFilePath);
            // File.Create overwrites an existing license with the same name.
            using var output = File.Create(licenseFileDestinationPath);
            input.CopyTo(output);
        }

        /// <summary>
        /// <see cref="SkyHubFirmwareUpdatePresenter"/>.
        /// </summary>
        /// <returns><see cref="SkyHubFirmwareUpdatePresenter"/>.</returns>
        [Localizable(false)]
        private async Task<bool> LicenseFileExistsOnSkyHubAsync()
        {
            var skyHubSettings = _settingsService.GetSettings<SkyHubSettings>(Resources.LabelSkyHubSettingsName);
            Validate.NotNull(skyHubSettings, nameof(skyHubSettings));

            // This uses its own client with settings read directly; the timeout from Connection is
            // not applied here.
            using var sftp = new SftpClient(skyHubSettings.IpAddress, skyHubSettings.Port, skyHubSettings.User, skyHubSettings.Password);
            await sftp.ConnectAsync(CancellationToken.None).ConfigureAwait(false);
            // This checks the same remote path that UpdateAsync uploads the license to.
            return await sftp.ExistsAsync(@"/etc/skyhub/skyhub.lic").ConfigureAwait(false);
        }
    }
}

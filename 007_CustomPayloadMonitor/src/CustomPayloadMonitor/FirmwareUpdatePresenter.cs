/*
 * Moves a firmware archive onto a remote device and installs it. SFTP uploads the file to an SD
 * card folder, then SSH lists and extracts the archive, runs its install script, deletes the
 * files, reads the installed version and reboots. Update runs the two stages in order on
 * background tasks and starts installing only when the upload ended without cancellation.
 * CancelUpdate stops whichever stage is live, either by flagging the upload's async result or by
 * disconnecting the SSH client. Both paths share the client fields, the token source and the view
 * model, and ResetUpdating returns the view to idle afterwards.
 */
using CustomPayloadMonitor.Services;
using CustomPayloadMonitor.Settings;
using CustomPayloadMonitor.ViewModels;
using CustomPayloadMonitor.ViewModels.Tools;
using Renci.SshNet;
using Renci.SshNet.Sftp;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace CustomPayloadMonitor
{
    class FirmwareUpdatePresenter
    {
        /// <summary>
        /// Assigned inside the background tasks so that CancelUpdate can reach the live client;
        /// each one is disposed by its using block when its task ends.
        /// </summary>
        private SftpClient _sftp;
        private SshClient _ssh;

        /// <summary>
        /// The upload reads this stream from its current position, and this class never disposes
        /// it.
        /// </summary>
        private readonly FileStream _firmwareFile;
        /// <summary>
        /// Captured once at construction and used as the divisor for upload progress.
        /// </summary>
        private readonly ulong _firmwareFileSize;
        private readonly string _firmwareName;

        /// <summary>
        /// Holds the last exception message caught during installation; CheckInstallResults logs it
        /// when installation did not reach its end.
        /// </summary>
        private string exceptionMessage = "";

        private const string SD_CARD_PATH = "/run/media/mmcblk1p1/";

        private readonly SkyhubViewModel _view;

        private Task _uploadTask;
        private Task _installTask;
        private System.Threading.CancellationTokenSource _cancellationToken;
        /// <summary>
        /// Update reads the canceled flag on this result after the upload, and CancelUpdate sets
        /// that flag.
        /// </summary>
        private IAsyncResult _fileUploadResult;

        /// <summary>
        /// Update clears both flags at the start; together they gate the install stage and the
        /// final success check.
        /// </summary>
        private bool _isUploaded = false;
        private bool _isInstalled = false;

        /// <summary>
        /// Kept after the install task finishes so that CheckInstallResults can inspect exit status
        /// and error text.
        /// </summary>
        private SshCommand _tar;
        private SshCommand _install;

        public FirmwareUpdatePresenter(FileStream firmwareFile, string firmwareName, SkyhubViewModel view)
        {
            // Only the stream and the view are required here; a null firmwareName becomes an empty
            // piece of each path.
            if (firmwareFile == null || view == null)
            {
                throw new ArgumentNullException();
            }
            _view = view;
            _firmwareFile = firmwareFile;
            _firmwareFileSize = (ulong)firmwareFile.Length;
            _firmwareName = firmwareName;
        }
        public async void Update()
        {
            _isUploaded = false;
            _isInstalled = false;
            _cancellationToken = new CancellationTokenSource();

            _uploadTask = UploadAsync(_cancellationToken.Token);
            try
            {
                await _uploadTask;
                // A cancel through CancelUpdate lets the upload task finish normally, so this flag
                // is what tells a canceled upload apart from a finished one.
                if (((SftpUploadAsyncResult)_fileUploadResult).IsUploadCanceled)
                {
                    throw new TaskCanceledException();
                }
                _isUploaded = true;
            }
            catch (Exception e)
            {
                // If the upload was skipped before BeginUploadFile, the async result is null and
                // the cast-and-read throws NullReferenceException. That case and cancellation both
                // leave _isUploaded false and fall through to ResetUpdating; other exceptions
                // propagate.
                if (e is NullReferenceException || e is TaskCanceledException)
                {
                }
                else
                {
                    throw;
                }
            }

            if (_isUploaded)
            {
                // Clearing the upload task tells CancelUpdate that only the install stage is left
                // to stop.
                _uploadTask = null;

                _installTask = InstallAsync(_cancellationToken.Token);

                try
                {
                    await _installTask;
                }
                catch (Exception e)
                {
                    if (e is NullReferenceException || e is TaskCanceledException)
                    {
                    }
                    else
                    {
                        throw;
                    }
                }

                // CheckInstallResults writes each failure to the log itself; only a console
                // summary is printed here.
                if (CheckInstallResults())
                {
                    Console.WriteLine("Successfully installed");
                }
                else
                {
                    Console.WriteLine("Install was unsuccessful");
                }
            }
            // CancelUpdate also calls this, and a second call is harmless because the token source
            // is checked for null.
            ResetUpdating();
        }

        private void ResetUpdating()
        {
            _uploadTask = null;
            _installTask = null;
            _install = null;
            _tar = null;
            if (_cancellationToken != null)
            {
                // Cancel comes before Dispose so that a task still reading the token sees the
                // request.
                _cancellationToken.Cancel();
                _cancellationToken.Dispose();
                _cancellationToken = null;
            }
            _view.IsUploadProgressBarVisible = false;
            _view.UploadProgressBarValue = 0;
            _view.UpdateStatus = "";
            _view.IsUpdateEnabled = true;
            _view.IsBrowseEnabled = true;
        }

        /// <summary>
        /// A disconnected SSH client makes the install task's remaining RunCommand calls throw, and
        /// InstallAsync catches that and ends normally.
        /// </summary>
        public async void CancelUpdate()
        {

            _isUploaded = false;
            if (_uploadTask != null)
            {
                if (_fileUploadResult != null)
                {
                    ((SftpUploadAsyncResult)_fileUploadResult).IsUploadCanceled = true;
                    // Ending here means the upload task's own EndUploadFile can fail with the
                    // ArgumentException that UploadAsync filters out.
                    _sftp.EndUploadFile(_fileUploadResult);
                }
                // Awaiting keeps ResetUpdating from running until the upload task has left its
                // using block.
                await _uploadTask;
            }
            // _ssh is set only once the install task has started.
            if (_installTask != null && _ssh != null)
            {
                _ssh.Disconnect();
                _ssh.Dispose();
            }

            ResetUpdating();
        }

        /// <summary>
        /// Cancellation is checked once, after connecting. The token passed to Task.Run only stops
        /// the work from starting if cancellation is already requested, and the wait handle blocks
        /// a pool thread until the upload ends.
        /// </summary>
        private Task UploadAsync(CancellationToken cancel)
        {
            return Task.Run(() =>
            {
                try
                {
                    Console.WriteLine("uploadAsync started");
                    _view.UpdateStatus = "Uploading...";
                    using (_sftp = new SftpClient(SettingsManager.GetSettings().SkyHub.IpAddress, 22, SettingsManager.GetSettings().SkyHub.User, SettingsManager.GetSettings().SkyHub.Password))
                    {
                        _sftp.Connect();
                        if (!cancel.IsCancellationRequested)
                        {
                            var uploadFile = SD_CARD_PATH + _firmwareName;

                            // The progress callback receives the running count of bytes uploaded.
                            _fileUploadResult = _sftp.BeginUploadFile(_firmwareFile, uploadFile, null, null, this.UpdateUploadingProgressBar);

                            _fileUploadResult.AsyncWaitHandle.WaitOne();

                            _sftp.EndUploadFile(_fileUploadResult);

                        }
                        _sftp.Disconnect();
                    }
                }
                catch (Exception e)
                {
                    // Other errors are logged and rethrown as TaskCanceledException, which Update
                    // swallows, so a failed upload ends like a canceled one.
                    if (!(e is ArgumentException && e.Message.Contains("Either the IAsyncResult object")))
                    {
                        Console.WriteLine(e.Message);

                        LogViewModel.GetLogger().WriteLog(UIHelper.SkyHub, "Uploading error: " + e.Message, Models.LogMessageModel.MessageType.ERROR);
                        throw new TaskCanceledException(e.Message, e);
                    }
                }

            }, cancel);
        }

        private void UpdateUploadingProgressBar(ulong uploaded)
        {
            // Upload fills the lower half of a 0-to-1 bar, and the two install steps add 0.25
            // each: 50 of 100 MB gives 0.5 here, shown as 0.25.
            var progress = (double)uploaded / _firmwareFileSize;
            _view.UploadProgressBarValue = progress / 2;
        }

        /// <summary>
        /// Success needs both flags set and a zero exit status from each command that ran.
        /// </summary>
        private bool CheckInstallResults()
        {
            bool isSuccessfullyInstalled = true;
            if (_tar != null && _tar.ExitStatus != 0)
            {
                LogViewModel.GetLogger().WriteLog(UIHelper.SkyHub, "TAR error: " + _tar.ExitStatus + "\nError = " + _tar.Error, Models.LogMessageModel.MessageType.ERROR);
                isSuccessfullyInstalled = false;
            }
            if (_install != null && _install.ExitStatus != 0)
            {
                LogViewModel.GetLogger().WriteLog(UIHelper.SkyHub, "Installing error: " + _install.Error, Models.LogMessageModel.MessageType.ERROR);
                isSuccessfullyInstalled = false;
            }

            // The log entry is written when the install task stopped early; the return value is
            // false in that case as well.
            if (!_isInstalled)
            {
                LogViewModel.GetLogger().WriteLog(UIHelper.SkyHub, "Installing error: " + exceptionMessage, Models.LogMessageModel.MessageType.ERROR);
            }
            return (_isUploaded && _isInstalled) && isSuccessfullyInstalled;
        }

        private Task InstallAsync(CancellationToken cancel)
        {
            return Task.Run(() =>
            {
                try
                {
                    Console.WriteLine("InstallAsync started");
                    using (_ssh = new SshClient(SettingsManager.GetSettings().SkyHub.IpAddress, 22,
                        SettingsManager.GetSettings().SkyHub.User,
                        SettingsManager.GetSettings().SkyHub.Password))
                    {
                        _ssh.Connect();
                        if (!cancel.IsCancellationRequested)
                        {
                            _view.UpdateStatus = "Unpacking...";

                            // The archive listing is read before extraction so that the top-level
                            // folder name can be taken from its first entry.
                            var tarTfCommand = " tar -tf " + QuoteShellArgument(SD_CARD_PATH + _firmwareName);
                            var execution = _ssh.RunCommand(tarTfCommand);
                            var filesList = execution.Result;

                            _tar = _ssh
                                .RunCommand("cd " + SD_CARD_PATH + " && tar -xvf " + QuoteShellArgument(_firmwareName));
                            IncreaseProgressVarValue(0.25);
                            _view.UpdateStatus = "Installing...";
                            // For a listing that starts "fw/install.sh", archiveName is "fw"; with
                            // no slash, IndexOf gives -1, Substring throws, and the catch below
                            // leaves _isInstalled false.
                            int firstSlashIndex = filesList.IndexOf("/");
                            string archiveName = filesList.Substring(0, firstSlashIndex);
                            string archiveFolderPath = SD_CARD_PATH + archiveName;

                            // PATH is extended so that the script can find tools in /sbin and
                            // /usr/sbin.
                            _install = _ssh.RunCommand("export PATH=$PATH:/sbin:/usr/sbin && " + QuoteShellArgument(archiveFolderPath + "/install.sh"));
                            IncreaseProgressVarValue(0.25);
                            // Cleanup runs whatever the script's exit status, and its own result
                            // is not checked.
                            _ssh.RunCommand("cd " + SD_CARD_PATH + " && rm -f " + QuoteShellArgument(_firmwareName) + " && rm -rf " + QuoteShellArgument(archiveFolderPath));

                            // The version is read before the reboot, while the session is still
                            // open.
                            var res = _ssh.RunCommand("/usr/local/bin/skyhub --version").Result;
                            _view.Firmware = res.TrimEnd('r', '\n');
                            _ssh.RunCommand("/bin/bash -c '/sbin/reboot'");

                            // Set once every command has been issued; exit statuses are judged
                            // later in CheckInstallResults.
                            _isInstalled = true;
                        }

                        _view.IsUploadProgressBarVisible = false;
                        _ssh.Disconnect();
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are not rethrown, so this task always completes normally; failure
                    // shows only through _isInstalled and exceptionMessage.
                    exceptionMessage = e.Message;
                    Console.WriteLine(e.Message);
                }
            }, cancel);
        }

        /// <summary>
        /// Each embedded quote closes the quoting, adds an escaped quote and reopens it, so a'b
        /// becomes 'a'\''b'; null becomes ''.
        /// </summary>
        private static string QuoteShellArgument(string value)
        {
            return "'" + (value ?? "").Replace("'", "'\\''") + "'";
        }

        private void IncreaseProgressVarValue(double value)
        {
            // After a full upload leaves the bar at 0.5, the two 0.25 steps bring it to 1.
            _view.UploadProgressBarValue += value;
        }
    }
}

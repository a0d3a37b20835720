/*
 * Tool view model for updating a remote device's firmware and rebooting it. The user picks an
 * archive with Browse, or FindFirmware takes the first .gz file in the firmware folder; both set
 * pathToConfig and NameOfFile, and a non-empty NameOfFile enables Update. Update opens the file
 * and hands the stream to a FirmwareUpdatePresenter, which also receives this view model;
 * CancelUpdate forwards to that presenter. Reboot runs a reboot command over SSH, using the
 * address and credentials from the settings, and failures are written to the log view.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection.Emit;
using System.Reflection.Metadata.Ecma335;
using Avalonia.Controls;
using CustomPayloadMonitor.Models;
using CustomPayloadMonitor.Services;
using CustomPayloadMonitor.Settings;
using ReactiveUI;
using Renci.SshNet;
using System.Threading.Tasks;

namespace CustomPayloadMonitor.ViewModels.Tools
{
    public class SkyhubViewModel : BaseTool
    {
        private SshClient ssh;
        public const string SKYHUB_NAME = "Manage QuameNex SkyHub";
        private bool isDialogOpen;
        private string pathToConfig = "";
        /// <summary>
        /// The help text and the default firmware folder are located next to the entry assembly.
        /// </summary>
        private string pathToHelpText = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location),
            "Help.txt");
        private string pathToFirmware = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location),
            "firmware");

        private const string FIRMWARE_FOLDER = "firmware";

        private FirmwareUpdatePresenter _updatePresenter;

        private string _nameOfFile = "";
        /// <summary>
        /// Any non-empty file name enables Update, and the empty string disables it.
        /// </summary>
        public string NameOfFile
        {
            get => _nameOfFile;
            set
            {
                this.RaiseAndSetIfChanged(ref _nameOfFile, value);
                IsUpdateEnabled = !value.Equals("");
            }
        }

        private string _helpText = "";
        public string HelpText
        {
            get => _helpText;
            set => this.RaiseAndSetIfChanged(ref _helpText, value);
        }

        private string _firmware;

        public string Firmware
        {
            get => _firmware;
            set => this.RaiseAndSetIfChanged(ref _firmware, value);
        }

        private bool _isBrowseEnabled = true;
        public bool IsBrowseEnabled
        {
            get => _isBrowseEnabled;
            set => this.RaiseAndSetIfChanged(ref _isBrowseEnabled, value);
        }

        private bool _isUpdateEnabled;
        public bool IsUpdateEnabled
        {
            get => _isUpdateEnabled;
            set => this.RaiseAndSetIfChanged(ref _isUpdateEnabled, value);
        }

        private bool _isUploadProgressBarVisible;
        public bool IsUploadProgressBarVisible
        {
            get => _isUploadProgressBarVisible;
            set => this.RaiseAndSetIfChanged(ref _isUploadProgressBarVisible, value);
        }

        private double _uploadProgressBarValue;
        public double UploadProgressBarValue
        {
            get => _uploadProgressBarValue;
            set => this.RaiseAndSetIfChanged(ref _uploadProgressBarValue, value);
        }

        private string _updateStatus;
        public string UpdateStatus
        {
            get => _updateStatus;
            set => this.RaiseAndSetIfChanged(ref _updateStatus, value);
        }

        public override void Refresh()
        {
            
        }

        public SkyhubViewModel()
        {
            Name = SKYHUB_NAME;
            SetHelpText();
        }

        /// <summary>
        /// The isDialogOpen flag keeps repeated clicks from opening a second dialog while the async
        /// call is still awaiting.
        /// </summary>
        public async void Browse()
        {
            if (!isDialogOpen)
            {
                isDialogOpen = true;

                var openFileDialog = new OpenFileDialog();

                openFileDialog.Directory = pathToFirmware;

                openFileDialog.Filters.Add(new FileDialogFilter()
                {
                    Name = "Archive",
                    Extensions = { "*.tar.gz", "*.tar", "*.gz" }
                });

                var result = await openFileDialog.ShowAsync(new Window());

                // Accepts exactly one file; a cancelled dialog (null) leaves the previous choice
                // in place.
                if (result != null && result.Length == 1)
                {
                    pathToConfig = result[0];
                    NameOfFile = Path.GetFileName(result[0]);
                    // Removes the file name to keep its folder with the trailing separator, so
                    // "/fw/a.tar.gz" leaves "/fw/" and the next dialog starts there.
                    pathToFirmware = pathToConfig.Substring(0, pathToConfig.Length - NameOfFile.Length);
                }

                isDialogOpen = false;
            }
        }

        public void Update()
        {

            // IsUpdateEnabled is cleared first, so a second update can't start while this one
            // runs.
            if (IsUpdateEnabled)
            { 
            IsUpdateEnabled = false;
            try
            {
                IsBrowseEnabled = false;
                Console.WriteLine("Update started!");

                Firmware = "";
                UploadProgressBarValue = 0;
                IsUploadProgressBarVisible = true;
                // The stream goes to the presenter and isn't closed in this method.
                var stream = File.OpenRead(pathToConfig);

                _updatePresenter = new FirmwareUpdatePresenter(stream, NameOfFile, this);

                _updatePresenter.Update();
            }
            catch (Exception e)
            {
                // On failure, the controls are restored and the progress bar is hidden so the user
                // can retry.
                Console.WriteLine(e.StackTrace);
                Console.WriteLine(e.Message);
                IsUploadProgressBarVisible = false;
                IsBrowseEnabled = true;
                IsUpdateEnabled = true;
                LogViewModel.GetLogger().WriteLog(UIHelper.SkyHub,
                    e.Message, LogMessageModel.MessageType.ERROR);
            }
            }
        }

        /// <summary>
        /// Requires an earlier Update call, because the field stays null until Update creates a
        /// presenter.
        /// </summary>
        public void CancelUpdate()
        {
            _updatePresenter.CancelUpdate();
        }

        /// <summary>
        /// Directory.GetFiles throws when the folder is missing; any exception in this block is
        /// logged with the same missing-path message.
        /// </summary>
        public void FindFirmware()
        {
            try
            {
                var files = Directory.GetFiles(pathToFirmware, "*.gz");
                var firm = files.FirstOrDefault();
                pathToConfig = firm;
                NameOfFile = Path.GetFileName(firm);
                pathToFirmware = pathToConfig.Substring(0, pathToConfig.Length - NameOfFile.Length);
            }
            catch (Exception)
            {
                LogViewModel.GetLogger().WriteLog(UIHelper.SkyHub,
                    "Path to QuameNex SkyHub firmware is not exists. Try to set path manually", LogMessageModel.MessageType.ERROR);
            }
        }

        /// <summary>
        /// Runs on the thread pool so the UI stays responsive. Port 22 is fixed, and the using
        /// block disposes the client even when a call throws.
        /// </summary>
        public async void Reboot()
        {
            await Task.Run(() =>
            {
                try
                {
                    using (ssh = new SshClient(SettingsManager.GetSettings().SkyHub.IpAddress, 22,
                        SettingsManager.GetSettings().SkyHub.User, SettingsManager.GetSettings().SkyHub.Password))
                    {

                        ssh.Connect();
                        ssh.RunCommand("/bin/bash -c '/sbin/reboot'");
                        ssh.Disconnect();

                        LogViewModel.GetLogger().WriteLog(UIHelper.SkyHub,
                            "Reboot command sent",
                            LogMessageModel.MessageType.INFO);
                    }
                }
                catch (Exception e)
                {
                    LogViewModel.GetLogger().WriteLog(UIHelper.SkyHub,
                        e.Message,
                        LogMessageModel.MessageType.ERROR);
                }
            });
        }

        public override void SetIsEnabled(bool value)
        {
            IsEnabled = value;
        }

        /// <summary>
        /// A missing or unreadable help file leaves the text empty instead of failing construction.
        /// </summary>
        private void SetHelpText()
        {
            try
            {
                HelpText = File.ReadAllText(pathToHelpText);
            }
            catch (Exception)
            {
                HelpText = "";
            }
        }
    }
}

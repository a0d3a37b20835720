/*
 * Runs the SkyHub management tool panel. It picks a firmware archive, either chosen by the user or
 * found in a local folder, and starts an update through a FirmwareUpdatePresenter that receives
 * this view model. It also connects to the device over SSH to read its CPU architecture or to
 * reboot it. Observable flags decide which buttons are enabled and how upload progress is shown. A
 * disabled-to-enabled switch in SetEnabled triggers device detection. The Firmware text comes from
 * FirmwareVersionMessage, received through the default weak-reference messenger once the recipient
 * is active.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Avalonia.Platform.Storage;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Internal.Logging;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Logging;
using CustomPayloadMonitor.Internal.Models.Messages;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.FirmwareUpdater;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Properties;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Renci.SshNet;
using Stat.Common;
using Stat.Diagnostics;
using Stat.Hosting.Avalonia;
using Microsoft.Extensions.DependencyInjection;
using static System.String;

namespace CustomPayloadMonitor.ViewModels.Tools;

[ObservableRecipient]
internal partial class SkyHubViewModel : ViewModelToolBase
{
    public const string SKYHUB_NAME = "Manage SkyHub";
    /// <summary>
    /// Stops Browse from opening a second file dialog while one is still being awaited.
    /// </summary>
    private bool isDialogOpen;
    private const string FIRMWARE_FOLDER = "firmware";
    /// <summary>
    /// Holds the full local path of the chosen archive. While it is empty, Update falls back to
    /// FindFirmware.
    /// </summary>
    private string pathToConfig = "";
    private string pathToHelpText = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "Help.txt");
    /// <summary>
    /// Starts as the firmware folder beside the entry assembly. It is the start location for the
    /// dialog and the folder FindFirmware searches, and FindFirmware rewrites it to the directory
    /// of the file it finds.
    /// </summary>
    private string pathToFirmware = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), FIRMWARE_FOLDER);
    [ObservableProperty] private string _nameOfFile = Empty;
    [ObservableProperty] private string _firmware;
    [ObservableProperty] private string _deviceVersion = Empty;
    [ObservableProperty] private bool _isBrowseEnabled = true;
    [ObservableProperty] private bool _isUpdateEnabled;
    [ObservableProperty] private bool _isCancelEnabled = true;
    [ObservableProperty] private bool _isRebootEnabled = true;
    [ObservableProperty] private bool _isResetEnabled = true;
    [ObservableProperty] private bool _isRebootingTextVisible;
    [ObservableProperty] private bool _isUploadProgressBarVisible;
    [ObservableProperty] private bool _isUploadProgressBarIndeterminate;
    [ObservableProperty] private double _uploadProgressBarValue;

    /// <summary>
    /// A new presenter is created for each update, so CancelUpdate does nothing until Update has
    /// created one.
    /// </summary>
    private FirmwareUpdatePresenter? _updatePresenter;

    private readonly ILogger _logger;
    private readonly ISettingsService _settingsService;
    private readonly ICommandSenderService _commandSenderService;
    private readonly IFilesService _filesService;
    /// <summary>
    /// Both Reboot and GetDeviceVersion reassign this field, and each disposes its client when its
    /// using block ends.
    /// </summary>
    private SshClient ssh = default!;

    internal override void Refresh() { }

    public SkyHubViewModel(ISettingsService settingsService, ILoggerFactory loggerFactory,
        ICommandSenderService commandSenderService, IFilesService filesService)
    {
        // The messenger is assigned before IsActive is set to true, because activation runs
        // OnActivated, which registers with it.
        Messenger = WeakReferenceMessenger.Default;
        _settingsService = Check.NotNull(settingsService);
        _commandSenderService = Check.NotNull(commandSenderService);
        _logger = Check.NotNull(loggerFactory).CreateLogger(LoggerName.SkyHub.GetDescription());
        _filesService = Check.NotNull(filesService);
        Name = SKYHUB_NAME;
        IsActive = true;
    }

    public async void Browse()
    {
        if (!isDialogOpen)
        {
            isDialogOpen = true;
            // ConfigureAwait(true) resumes on the calling context, so NameOfFile is set there;
            // setting it also updates IsUpdateEnabled.
            var file = await _filesService.SelectFirmwareFileAsync(pathToFirmware)
                .ConfigureAwait(true);
            if (file != null)
            {
                pathToConfig = file.Path.LocalPath;
                NameOfFile = Path.GetFileName(file.Path.LocalPath);
            }
            isDialogOpen = false;
        }
    }

    public void Update()
    {
        Update(false);
    }

    /// <summary>
    /// IsUpdateEnabled is cleared at once, so repeated calls are ignored while an update runs.
    /// UpdateAsync is not awaited here, and the outcome reaches callers only through onSuccess or
    /// onFailure.
    /// </summary>
    public void Update(bool isAutoChooseFirmware, Action? onSuccess = null, Action<Exception>? onFailure = null)
    {
        if (IsUpdateEnabled)
        {
            IsUpdateEnabled = false;
            IsBrowseEnabled = false;
            Firmware = "";
            UploadProgressBarValue = 0;
            IsUploadProgressBarVisible = true;

            // The folder is searched only when no file was chosen. The second check then decides
            // whether that search produced a usable path and name.
            if (IsNullOrWhiteSpace(pathToConfig) || IsNullOrWhiteSpace(NameOfFile))
                FindFirmware();
            if (IsNullOrWhiteSpace(pathToConfig) || IsNullOrWhiteSpace(NameOfFile))
            {
                // Restores the buttons before reporting the failure, so the user can browse and
                // try again.
                IsUploadProgressBarVisible = false;
                IsBrowseEnabled = true;
                IsUpdateEnabled = true;
                onFailure?.Invoke(new FileNotFoundException("Firmware file not found."));
                return;
            }
            _updatePresenter = new FirmwareUpdatePresenter(pathToConfig,
                NameOfFile, this);
            _updatePresenter.UpdateAsync(isAutoChooseFirmware, onSuccess, onFailure);
        }
    }

    public void CancelUpdate()
    {
        _updatePresenter?.CancelUpdate();
    }

    public void FindFirmware()
    {
        try
        {
            // Takes the first .gz file in the order Directory.GetFiles returns them.
            var  resultfirmware= Directory.GetFiles(this.pathToFirmware, "*.gz").FirstOrDefault();
            pathToConfig = resultfirmware;
            NameOfFile = Path.GetFileName(resultfirmware);
            // Trims the file name from the full path. For example, "/opt/app/firmware/fw.gz" minus
            // "fw.gz" gives "/opt/app/firmware/", trailing separator included.
            pathToFirmware = pathToConfig.Substring(0, pathToConfig.Length - NameOfFile.Length);
            return;

        }
        catch
        {
            // Exceptions are logged, not rethrown, so Update's second check handles the outcome.
            _logger.SkyHubViewModelFindFirmwareStopError();
        }
    }
    

    /// <summary>
    /// Runs on the thread pool and takes host, port and credentials from the stored SkyHubSettings.
    /// </summary>
    public async void Reboot()
    {
         await Task.Run(() =>
         {
             try
             {
                 var skyHubSettings = _settingsService.GetSettings<SkyHubSettings>(Resources.LabelSkyHubSettingsName);
                 Validate.NotNull(skyHubSettings);
                 using (this.ssh = new(skyHubSettings.IpAddress, skyHubSettings.Port, skyHubSettings.User, skyHubSettings.Password))
                 {
                     this.ssh.Connect();
                     _logger.SkyHubViewModelRebootStarted();
                     this.ssh.RunCommand("/bin/bash -c '/sbin/reboot'");
                 }   
             }
             catch(global::Renci.SshNet.Common.SshConnectionException exception) 
             {    
                 // The device drops the connection while it reboots, so ConnectionLost is expected
                 // and not logged. Any other disconnect reason is logged as an error.
                 if (exception.DisconnectReason != Renci.SshNet.Messages.Transport.DisconnectReason.ConnectionLost) {
                    _logger.SkyHubViewModelRebootStopError(exception);
                 }
             }
             catch (Exception exception)
             {
                 _logger.SkyHubViewModelRebootStopError(exception);
             }

        });
    }

    internal override void SetEnabled(bool value)
    {
        // The comparison runs before Enabled changes, so device detection happens only on a switch
        // from disabled to enabled.
        if (value && !Enabled)
            GetDeviceVersion();
        Enabled = value;
        IsRebootEnabled = value;
    }

    public async void Reset()
    {
        await Task.Run(() =>
        {
            // LinkViewModel is resolved from the host's service provider. When no vehicle is
            // selected, no command is sent.
            var vehicleId = GenericHost.GetHostInstance().Services.GetRequiredService<LinkViewModel>()
                .CurrentVehicleId;
            if (vehicleId != null)
                _commandSenderService.SendCommand(
                    LoggerName.SkyHub.GetDescription(), vehicleId.Value,
                    new SimpleCommand(Commands.Commands.EXIT_TO_BASIC));
        });
    }

    private async void GetDeviceVersion()
    {
        await Task.Run(() =>
        {
            try
            {
                var skyHubSettings = _settingsService.GetSettings<SkyHubSettings>(Resources.LabelSkyHubSettingsName);
                Validate.NotNull(skyHubSettings);
                using (this.ssh = new(skyHubSettings.IpAddress, skyHubSettings.Port, skyHubSettings.User, skyHubSettings.Password))
                {
                    this.ssh.Connect();
                    // A non-zero exit status clears DeviceVersion, and this also disables Update.
                    var cmd = this.ssh.RunCommand("uname -m");
                    if (cmd.ExitStatus != 0)
                    {
                        _logger.SkyHubViewModelGetDeviceVersionSshStopError(cmd.Error);
                        DeviceVersion = Empty;
                        return;
                    }
                    var resultCmd = cmd.Result.TrimEnd('r', '\n');
                    // Maps the output of uname -m: "aarch64" gives "SkyHub v3", any output
                    // containing "armv7" gives "SkyHub v2", and anything else gives "unknown".
                    DeviceVersion =resultCmd == "aarch64" ? "SkyHub v3"
                        :resultCmd.Contains("armv7")? "SkyHub v2" : "unknown";
                    // A v2 device is logged as out of support and its version is cleared, which
                    // disables Update. "unknown" stays non-empty, so Update remains enabled.
                    if(DeviceVersion == "SkyHub v2")
                    {
                        _logger.SkyHubViewModelGetDeviceVersionOutOfSupportStopError(null);
                        DeviceVersion = String.Empty;
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.SkyHubViewModelGetDeviceVersionStopError(exception);
                DeviceVersion = Empty;
            }
        });

    }

    partial void OnNameOfFileChanged(string value)
    {
        // Each of these two handlers looks only at its own value, so whichever property changed
        // last decides IsUpdateEnabled.
        IsUpdateEnabled = !value.Equals(Empty);
    }

    partial void OnDeviceVersionChanged(string value)
    {
        IsUpdateEnabled = !value.Equals(Empty);
    }

    protected virtual partial void OnActivated()
    {
        Messenger.Register<SkyHubViewModel, FirmwareVersionMessage>(this,
            (r, m) => { r.Firmware = $"{m.Value.Major}.{m.Value.Minor}.{m.Value.Build} build {m.Value.Revision}"; });
    }
}

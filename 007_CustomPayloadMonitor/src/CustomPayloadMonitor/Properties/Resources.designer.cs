namespace CustomPayloadMonitor.Properties {
    using System;
    using System.Reflection;
    
    
    /// <summary>
    ///    A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public static class Resources {
        
        private static readonly global::System.Resources.ResourceManager _resourceManager = new global::System.Resources.ResourceManager("CustomPayloadMonitor.Properties.Resources", typeof(Resources).GetTypeInfo().Assembly);

        /// <summary>
        ///    Gets an error message indicating serial numbers mismatch.  ///  Looks up
        ///    a localized string similar to Serial number in the attached license (&apos;{licenseSkyHubSerialNumber}&apos;) does not correspond to the serial number of a connected Sky Hub (&apos;{skyHubSerialNumber}&apos;).  ///  Please open your QuameNex account, open  Manage licences page, find out which license  ///  corresponds to this Sky Hub and download the license file.  ///  Or upload the correct Sky Hub firmware.  ///.
        /// </summary>
        public static string ErrorCheckSerialNumbers(object licenseSkyHubSerialNumber, object skyHubSerialNumber) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("ErrorCheckSerialNumbers", "licenseSkyHubSerialNumber", "skyHubSerialNumber"), licenseSkyHubSerialNumber, skyHubSerialNumber);
        }

        /// <summary>
        ///    Looks up a localized string similar to Serial number in the attached license (&apos;{licenseSkyHubSerialNumber}&apos;) does not correspond to the serial number of a connected Sky Hub (&apos;{skyHubSerialNumber}&apos;).  Please open your QuameNex account, open  Manage licences page, find out which license  corresponds to this Sky Hub and download the license file.  Or upload the correct Sky Hub firmware..
        /// </summary>
        public static string ErrorCheckSerialNumbersFormatString {
            get {
                return _resourceManager.GetString("ErrorCheckSerialNumbers") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets an error message indicating that the serial number couldn&apos;t be retrieved.  ///  Looks up a localized string similar to Failed to get Sky Hub serial number!.
        /// </summary>
        public static string ErrorGettingSerialNumber {
            get {
                return GetString("ErrorGettingSerialNumber");
            }
        }
        
        /// <summary>
        ///    Gets an error message indicating that the installation failed.  ///  Looks up a localized string similar to Installation failed!  ///{error}.
        /// </summary>
        public static string ErrorInstallationFailed(object error) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("ErrorInstallationFailed", "error"), error);
        }

        /// <summary>
        ///    Looks up a localized string similar to Installation failed!  ///{error}.
        /// </summary>
        public static string ErrorInstallationFailedFormatString {
            get {
                return _resourceManager.GetString("ErrorInstallationFailed") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets an error message indicating that the attached Sky Hub is not suported by the command  ///   module version currently running on the connected device.  Please upload newer command  ///   module version and try again.  ///  Looks up a localized string similar to Attached Sky Hub is not suported by command module currently running.  ///  Please upload newer command module and try again..
        /// </summary>
        public static string ErrorSkyHubVersionSupport {
            get {
                return GetString("ErrorSkyHubVersionSupport");
            }
        }
        
        /// <summary>
        ///    Gets an error message indicating that wrong file is provided (i.e. not archive).  ///  Looks up a localized string similar to Wrong archive!.
        /// </summary>
        public static string ErrorWrongArchive {
            get {
                return GetString("ErrorWrongArchive");
            }
        }
        
        /// <summary>
        ///    Gets an error message indicating that wrong file is provided (i.e. not firmware).  ///  Looks up a localized string similar to Wrong update format!.
        /// </summary>
        public static string ErrorWrongFirmware {
            get {
                return GetString("ErrorWrongFirmware");
            }
        }
        
        /// <summary>
        ///    Gets the log message about getting Sky Hub device state.  ///  Looks up a localized string similar to Trying to get Sky Hub device state: {Status}.
        /// </summary>
        public static string LogDownloadAndInstallOnVersion3DisplayUpdateStatus(object Status) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogDownloadAndInstallOnVersion3DisplayUpdateStatus", "Status"), Status);
        }

        /// <summary>
        ///    Looks up a localized string similar to Trying to get Sky Hub device state: {Status}.
        /// </summary>
        public static string LogDownloadAndInstallOnVersion3DisplayUpdateStatusFormatString {
            get {
                return _resourceManager.GetString("LogDownloadAndInstallOnVersion3DisplayUpdateStatus") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message that the installation has been started.  ///  Looks up a localized string similar to Installation started.
        /// </summary>
        public static string LogDownloadAndInstallOnVersion3InstallationStarted {
            get {
                return GetString("LogDownloadAndInstallOnVersion3InstallationStarted");
            }
        }
        
        /// <summary>
        ///    Gets the log message that the device has been rebooted.  ///  Looks up a localized string similar to Rebooted.
        /// </summary>
        public static string LogFirmwareUpdatePresenterPerformRebootRebooted {
            get {
                return GetString("LogFirmwareUpdatePresenterPerformRebootRebooted");
            }
        }
        
        /// <summary>
        ///    Gets the message that the device is being rebooted.  ///  Looks up a localized string similar to Rebooting....
        /// </summary>
        public static string LogFirmwareUpdatePresenterPerformRebootRebooting {
            get {
                return GetString("LogFirmwareUpdatePresenterPerformRebootRebooting");
            }
        }

        
        /// <summary>
        ///    Gets the log message that the update has failed.  ///  Looks up a localized string similar to Update failed: {Error}.
        /// </summary>
        public static string LogFirmwareUpdatePresenterUpdateAsyncFailed(object Error) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogFirmwareUpdatePresenterUpdateAsyncFailed", "Error"), Error);
        }

        /// <summary>
        ///    Looks up a localized string similar to Update failed: {Error}.
        /// </summary>
        public static string LogFirmwareUpdatePresenterUpdateAsyncFailedFormatString {
            get {
                return _resourceManager.GetString("LogFirmwareUpdatePresenterUpdateAsyncFailed") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the update is being installed.  ///  Looks up a localized string similar to Installing....
        /// </summary>
        public static string LogFirmwareUpdatePresenterUpdateAsyncInstalling {
            get {
                return GetString("LogFirmwareUpdatePresenterUpdateAsyncInstalling");
            }
        }
        
        /// <summary>
        ///    Gets the log message that the update has been successfully installed.  ///  Looks up a localized string similar to Successfully installed!.
        /// </summary>
        public static string LogFirmwareUpdatePresenterUpdateAsyncSuccessfullyInstalled {
            get {
                return GetString("LogFirmwareUpdatePresenterUpdateAsyncSuccessfullyInstalled");
            }
        }
        
        /// <summary>
        ///    Gets the log message that the archive is being unpacked.  ///  Looks up a localized string similar to Unpacking archive....
        /// </summary>
        public static string LogFirmwareUpdatePresenterUpdateAsyncUnpackingFirmware {
            get {
                return GetString("LogFirmwareUpdatePresenterUpdateAsyncUnpackingFirmware");
            }
        }
        
        /// <summary>
        ///    Gets the log message that the firmware dependencies are being unpacked from the downloaded archive.  ///  Looks up a localized string similar to Unpacking firmware dependencies....
        /// </summary>
        public static string LogFirmwareUpdatePresenterUpdateAsyncUnpackingFirmwareDependencies {
            get {
                return GetString("LogFirmwareUpdatePresenterUpdateAsyncUnpackingFirmwareDependencies");
            }
        }
        
        /// <summary>
        ///    Gets the log message that the firmware is being uploaded to the connected device.  ///  Looks up a localized string similar to Uploading firmware: {0}....
        /// </summary>
        public static string LogFirmwareUpdatePresenterUpdateAsyncUploadingFirmware {
            get {
                return GetString("LogFirmwareUpdatePresenterUpdateAsyncUploadingFirmware");
            }
        }
        
        /// <summary>
        ///    Gets the log message that the firmware dependencies are being uploaded to the connected device.  ///  Looks up a localized string similar to Uploading firmware dependencies: {0}....
        /// </summary>
        public static string LogFirmwareUpdatePresenterUpdateAsyncUploadingFirmwareDependencies {
            get {
                return GetString("LogFirmwareUpdatePresenterUpdateAsyncUploadingFirmwareDependencies");
            }
        }
        
        /// <summary>
        ///    Gets the log message that the license is being uploaded to the connected device.  ///  Looks up a localized string similar to Uploading license: {0}....
        /// </summary>
        public static string LogFirmwareUpdatePresenterUpdateAsyncUploadingLicense {
            get {
                return GetString("LogFirmwareUpdatePresenterUpdateAsyncUploadingLicense");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the device reboot failed.  ///  Looks up a localized string similar to Device reboot failed: {0}.
        /// </summary>
        public static string LogFirmwareUpdatePresenterPerformRebootError {
            get {
                return GetString("LogFirmwareUpdatePresenterPerformRebootError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the device reboot timeout has been reached.  ///  Looks up a localized string similar to Device reboot timeout: {0}.
        /// </summary>
        public static string LogFirmwareUpdatePresenterPerformRebootTimeoutError {
            get {
                return GetString("LogFirmwareUpdatePresenterPerformRebootTimeoutError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the firmware versions are being checked.  ///  Looks up a localized string similar to Check compatibility and display version information with version.major=&apos;{major}&apos;, version.minor=&apos;{minor}&apos;, version.patch=&apos;{patch}&apos;, version.build=&apos;{build}&apos;.
        /// </summary>
        public static string LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionInformation(object major, object minor, object patch, object build) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionInformation", "major", "minor", "patch", "build"), major, minor, patch, build);
        }

        /// <summary>
        ///    Looks up a localized string similar to Check compatibility and display version information with version.major=&apos;{major}&apos;, version.minor=&apos;{minor}&apos;, version.patch=&apos;{patch}&apos;, version.build=&apos;{build}&apos;.
        /// </summary>
        public static string LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionInformationFormatString {
            get {
                return _resourceManager.GetString("LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionInformation") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the connected device firmware version was out of let.  ///  Looks up a localized string similar to Connected device firmware version was out of support: Sky Hub firmware was not found error!.
        /// </summary>
        public static string LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionChangelogMissingError {
            get {
                return GetString("LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionChangelogMissingError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the connected device firmware version that was obsolete.  ///  Looks up a localized string similar to Connected device firmware version was obsolete.
        /// </summary>
        public static string LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionObsoleteError {
            get {
                return GetString("LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionObsoleteError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the firmware version check has been canceled.  ///  Looks up a localized string similar to Check compatibility and display version information has been canceled.
        /// </summary>
        public static string LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionCanceled {
            get {
                return GetString("LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionCanceled");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the firmware version check FAILED.  ///  Looks up a localized string similar to Check compatibility and display version information FAILED.
        /// </summary>
        public static string LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionFailed {
            get {
                return GetString("LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionFailed");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the connected device firmware version was not compatible.  ///  Looks up a localized string similar to Connected device firmware version was not compatible: Sky Hub firmware was not found error!.
        /// </summary>
        public static string LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionNotCompatible {
            get {
                return GetString("LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionNotCompatible");
            }
        }
        
        /// <summary>
        ///    Gets the log message that the data-text-message has been received.  ///  Looks up a localized string similar to Data-text-message has been received: {Message}.
        /// </summary>
        public static string LogGprDataHolderDispatchDataTextMessage(object Message) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogGprDataHolderDispatchDataTextMessage", "Message"), Message);
        }

        /// <summary>
        ///    Looks up a localized string similar to Data-text-message has been received: {Message}.
        /// </summary>
        public static string LogGprDataHolderDispatchDataTextMessageFormatString {
            get {
                return _resourceManager.GetString("LogGprDataHolderDispatchDataTextMessage") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating a command is being sent.  ///  Looks up a localized string similar to Trying to send command: Name=&apos;{commandInfo}&apos;, Destination=&apos;{commandDestination}&apos;....
        /// </summary>
        public static string LogRadarCommandSenderSendCommand(object commandInfo, object commandDestination) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogRadarCommandSenderSendCommand", "commandInfo", "commandDestination"), commandInfo, commandDestination);
        }

        /// <summary>
        ///    Looks up a localized string similar to Trying to send command: Name=&apos;{commandInfo}&apos;, Destination=&apos;{commandDestination}&apos;....
        /// </summary>
        public static string LogRadarCommandSenderSendCommandFormatString {
            get {
                return _resourceManager.GetString("LogRadarCommandSenderSendCommand") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the command was sent successfully.  ///  Looks up a localized string similar to Command &apos;{commandName}&apos; has been sent successfully.
        /// </summary>
        public static string LogRadarCommandSenderSendCommandSuccess(object commandName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogRadarCommandSenderSendCommandSuccess", "commandName"), commandName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Command &apos;{commandName}&apos; has been sent successfully.
        /// </summary>
        public static string LogRadarCommandSenderSendCommandSuccessFormatString {
            get {
                return _resourceManager.GetString("LogRadarCommandSenderSendCommandSuccess") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the command sending failed.  ///  Looks up a localized string similar to Command &apos;{commandName}&apos; sending error. The command sending has failed. Please, try again..
        /// </summary>
        public static string LogRadarCommandSenderSendCommandError(object commandName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogRadarCommandSenderSendCommandError", "commandName"), commandName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Command &apos;{commandName}&apos; sending error. The command sending has failed. Please, try again..
        /// </summary>
        public static string LogRadarCommandSenderSendCommandErrorFormatString {
            get {
                return _resourceManager.GetString("LogRadarCommandSenderSendCommandError") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the command sending failed.  ///  Looks up a localized string similar to Command &apos;{commandName}&apos; sending error. The command respond has failed with status &apos;{status}&apos;. Please, try again..
        /// </summary>
        public static string LogRadarCommandSenderSendCommandStatusError(object commandName, object status) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogRadarCommandSenderSendCommandStatusError", "commandName", "status"), commandName, status);
        }

        /// <summary>
        ///    Looks up a localized string similar to Command &apos;{commandName}&apos; sending error. The command respond has failed with status &apos;{status}&apos;. Please, try again..
        /// </summary>
        public static string LogRadarCommandSenderSendCommandStatusErrorFormatString {
            get {
                return _resourceManager.GetString("LogRadarCommandSenderSendCommandStatusError") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the command sending caused an exception.  ///  Looks up a localized string similar to Command &apos;{commandName}&apos; sending error. An exception has been thrown while sending the command: &apos;{exceptionMessage}&apos;. Please, black-box the associated radar and the issue, then try again..
        /// </summary>
        public static string LogRadarCommandSenderSendCommandExceptionError(object commandName, object exceptionMessage) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogRadarCommandSenderSendCommandExceptionError", "commandName", "exceptionMessage"), commandName, exceptionMessage);
        }

        /// <summary>
        ///    Looks up a localized string similar to Command &apos;{commandName}&apos; sending error. An exception has been thrown while sending the command: &apos;{exceptionMessage}&apos;. Please, black-box the associated radar and the issue, then try again..
        /// </summary>
        public static string LogRadarCommandSenderSendCommandExceptionErrorFormatString {
            get {
                return _resourceManager.GetString("LogRadarCommandSenderSendCommandExceptionError") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets error message indicating MaxAngle = MinAngle in the radar command &quot;Set Sector&quot;. This should not be happenning.  ///  Looks up a localized string similar to MaxAngle = MinAngle in the radar command &quot;Set Sector&quot; This should not be happenning.
        /// </summary>
        public static string LogMinMaxError {
            get {
                return GetString("LogMinMaxError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the license is updating.  ///  Looks up a localized string similar to Trying to update license file....
        /// </summary>
        public static string LogLicenseToolViewModelUpdateLicenseFileAsyncStart {
            get {
                return GetString("LogLicenseToolViewModelUpdateLicenseFileAsyncStart");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the file has been sucessfully updated.  ///  Looks up a localized string similar to License file has been successfully updated!.
        /// </summary>
        public static string LogLicenseToolViewModelUpdateLicenseFileAsyncStopSuccess {
            get {
                return GetString("LogLicenseToolViewModelUpdateLicenseFileAsyncStopSuccess");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the license updating failed.  ///  Looks up a localized string similar to License file updating failed!.
        /// </summary>
        public static string LogLicenseToolViewModelUpdateLicenseFileAsyncStopError {
            get {
                return GetString("LogLicenseToolViewModelUpdateLicenseFileAsyncStopError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the license is checked.  ///  Looks up a localized string similar to Checking license file....
        /// </summary>
        public static string LogLicenseToolViewModelGetLicenseFileAsyncChecking {
            get {
                return GetString("LogLicenseToolViewModelGetLicenseFileAsyncChecking");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the license file information has been retrieved.  ///  Looks up a localized string similar to Getting license file information....
        /// </summary>
        public static string LogLicenseToolViewModelGetLicenseFileAsyncGetting {
            get {
                return GetString("LogLicenseToolViewModelGetLicenseFileAsyncGetting");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the license retrieving failed.  ///  Looks up a localized string similar to License file checking failed!.
        /// </summary>
        public static string LogLicenseToolViewModelGetLicenseFileAsyncError {
            get {
                return GetString("LogLicenseToolViewModelGetLicenseFileAsyncError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the Sky Hub firmware can&apos;t be found.  ///  Looks up a localized string similar to Can&apos;t find Sky Hub firmware!.
        /// </summary>
        public static string LogSkyHubViewModelFindFirmwareStopError {
            get {
                return GetString("LogSkyHubViewModelFindFirmwareStopError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the Sky Hub is being rebooted.  ///  Looks up a localized string similar to Rebooting Sky Hub....
        /// </summary>
        public static string LogSkyHubViewModelRebootStarted {
            get {
                return GetString("LogSkyHubViewModelRebootStarted");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating rebooting of Sky Hub failed.  ///  Looks up a localized string similar to Sky Hub rebooting failed!.
        /// </summary>
        public static string LogSkyHubViewModelRebootStopError {
            get {
                return GetString("LogSkyHubViewModelRebootStopError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the SSH-error.  ///  Looks up a localized string similar to Ssh-Error{sshError}.
        /// </summary>
        public static string LogSkyHubViewModelGetDeviceVersionSshStopError(object sshError) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSkyHubViewModelGetDeviceVersionSshStopError", "sshError"), sshError);
        }

        /// <summary>
        ///    Looks up a localized string similar to Ssh-Error{sshError}.
        /// </summary>
        public static string LogSkyHubViewModelGetDeviceVersionSshStopErrorFormatString {
            get {
                return _resourceManager.GetString("LogSkyHubViewModelGetDeviceVersionSshStopError") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the firmware version wasn&apos;t supported.  ///  Looks up a localized string similar to Firmware version not supported!.
        /// </summary>
        public static string LogSkyHubViewModelGetDeviceVersionOutOfSupportStopError {
            get {
                return GetString("LogSkyHubViewModelGetDeviceVersionOutOfSupportStopError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating retrieving of Sky Hub version.  ///  Looks up a localized string similar to Getting Sky Hub version failed!.
        /// </summary>
        public static string LogSkyHubViewModelGetDeviceVersionStopError {
            get {
                return GetString("LogSkyHubViewModelGetDeviceVersionStopError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating errors encountered while downloading logs.  ///  Looks up a localized string similar to Downloading logs failed! Error: {0}.
        /// </summary>
        public static string LogManageLogsViewModelDownloadError {
            get {
                return GetString("LogManageLogsViewModelDownloadError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the logs deletion is started.  ///  Looks up a localized string similar to Remove file: &apos;{fileName}&apos;....
        /// </summary>
        public static string LogManageLogsViewModelEraseStart(object fileName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogManageLogsViewModelEraseStart", "fileName"), fileName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Remove file: &apos;{fileName}&apos;....
        /// </summary>
        public static string LogManageLogsViewModelEraseStartFormatString {
            get {
                return _resourceManager.GetString("LogManageLogsViewModelEraseStart") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the logs deletion finished successfully.  ///  Looks up a localized string similar to The files have been successfully removed!.
        /// </summary>
        public static string LogManageLogsViewModelEraseStopSuccess {
            get {
                return GetString("LogManageLogsViewModelEraseStopSuccess");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the logs deletion failed.  ///  Looks up a localized string similar to Logs erase failed!.
        /// </summary>
        public static string LogManageLogsViewModelEraseStopError {
            get {
                return GetString("LogManageLogsViewModelEraseStopError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the logs deletion has been canceled.  ///  Looks up a localized string similar to Files are not removed: confirmation dialog closed!.
        /// </summary>
        public static string LogManageLogsViewModelEraseStopCancel {
            get {
                return GetString("LogManageLogsViewModelEraseStopCancel");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the logs download is started.  ///  Looks up a localized string similar to Download file: &apos;{fileName}&apos;....
        /// </summary>
        public static string LogManageLogsViewModelDownloadAsyncStart(object fileName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogManageLogsViewModelDownloadAsyncStart", "fileName"), fileName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Download file: &apos;{fileName}&apos;....
        /// </summary>
        public static string LogManageLogsViewModelDownloadAsyncStartFormatString {
            get {
                return _resourceManager.GetString("LogManageLogsViewModelDownloadAsyncStart") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the logs download finished successfully.  ///  Looks up a localized string similar to The file has been successfully downloaded!.
        /// </summary>
        public static string LogManageLogsViewModelDownloadAsyncStopSuccess {
            get {
                return GetString("LogManageLogsViewModelDownloadAsyncStopSuccess");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the logs download failed.  ///  Looks up a localized string similar to Log file downloading failed!.
        /// </summary>
        public static string LogManageLogsViewModelDownloadAsyncStopError {
            get {
                return GetString("LogManageLogsViewModelDownloadAsyncStopError");
            }
        }
        
        /// <summary>
        ///    Gets value of the &apos;Filter&apos; label.  ///  Looks up a localized string similar to Filter.
        /// </summary>
        public static string LabelFilter {
            get {
                return GetString("LabelFilter");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the scoped service creation.  ///  Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSettingsServiceCreateCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSettingsServiceCreateCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSettingsServiceCreateCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogSettingsServiceCreateCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the service has been created.  ///  Looks up a localized string similar to Create &apos;SettingsService&apos; service.{newLine}.
        /// </summary>
        public static string LogSettingsServiceCreate(object newLine) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSettingsServiceCreate", "newLine"), newLine);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create &apos;SettingsService&apos; service.{newLine}.
        /// </summary>
        public static string LogSettingsServiceCreateFormatString {
            get {
                return _resourceManager.GetString("LogSettingsServiceCreate") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the the settings retrieving.  ///  Looks up a localized string similar to Get application settings.{newLine}&quot;.
        /// </summary>
        public static string LogSettingsServiceGetSettingsCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSettingsServiceGetSettingsCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Get application settings.{newLine}&quot;.
        /// </summary>
        public static string LogSettingsServiceGetSettingsCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogSettingsServiceGetSettingsCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that settings retrieving has been started.  ///  Looks up a localized string similar to Try to get application settings....
        /// </summary>
        public static string LogSettingsServiceGetSettingsStart {
            get {
                return GetString("LogSettingsServiceGetSettingsStart");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the settings have been retrieved successfully.  ///  Looks up a localized string similar to Application settings has been retrieved successfully.
        /// </summary>
        public static string LogSettingsServiceGetSettingsStopSuccess {
            get {
                return GetString("LogSettingsServiceGetSettingsStopSuccess");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the scoped service creation.  ///  Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSettingsServiceSaveSettingsCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSettingsServiceSaveSettingsCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSettingsServiceSaveSettingsCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogSettingsServiceSaveSettingsCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that settings saving has been started.  ///  Looks up a localized string similar to Try to save application settings....
        /// </summary>
        public static string LogSettingsServiceSaveSettingsStart {
            get {
                return GetString("LogSettingsServiceSaveSettingsStart");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the settings have been saved successfully.  ///  Looks up a localized string similar to Application settings has been saved successfully.
        /// </summary>
        public static string LogSettingsServiceSaveSettingsStopSuccess {
            get {
                return GetString("LogSettingsServiceSaveSettingsStopSuccess");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the scoped service creation.  ///  Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSettingsServiceLoadSettingsCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSettingsServiceLoadSettingsCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSettingsServiceLoadSettingsCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogSettingsServiceLoadSettingsCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that loading of settings has been started.  ///  Looks up a localized string similar to Loading application settings....
        /// </summary>
        public static string LogSettingsServiceLoadSettingsStart {
            get {
                return GetString("LogSettingsServiceLoadSettingsStart");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the settings have been loaded successfully.  ///  Looks up a localized string similar to Application settings has been loaded successfully.
        /// </summary>
        public static string LogSettingsServiceLoadSettingsStopSuccess {
            get {
                return GetString("LogSettingsServiceLoadSettingsStopSuccess");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that settings are not found and default settings will be used.  ///  Looks up a localized string similar to Settings file not found. Default settings will be used..
        /// </summary>
        public static string LogSettingsServiceLoadSettingsWarning {
            get {
                return GetString("LogSettingsServiceLoadSettingsWarning");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the scoped service creation.  ///  Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSettingsServiceCreateDefaultSettingsCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSettingsServiceCreateDefaultSettingsCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSettingsServiceCreateDefaultSettingsCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogSettingsServiceCreateDefaultSettingsCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that creating default settings has been started.  ///  Looks up a localized string similar to Create default application settings....
        /// </summary>
        public static string LogSettingsServiceCreateDefaultSettingsStart {
            get {
                return GetString("LogSettingsServiceCreateDefaultSettingsStart");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the default settings have been created successfully.  ///  Looks up a localized string similar to Default application settings have been successfully created.
        /// </summary>
        public static string LogSettingsServiceCreateDefaultSettingsStopSuccess {
            get {
                return GetString("LogSettingsServiceCreateDefaultSettingsStopSuccess");
            }
        }
        
        /// <summary>
        ///    Gets the window title.  ///  Looks up a localized string similar to QuameNex Payload Monitor v{version}.
        /// </summary>
        public static string ApplicationTitle(object version) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("ApplicationTitle", "version"), version);
        }

        /// <summary>
        ///    Looks up a localized string similar to QuameNex Payload Monitor v{version}.
        /// </summary>
        public static string ApplicationTitleFormatString {
            get {
                return _resourceManager.GetString("ApplicationTitle") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets an error message indicating backward navigation failure.  ///  Looks up a localized string similar to Error on navigating back!.
        /// </summary>
        public static string ErrorNavigationBack {
            get {
                return GetString("ErrorNavigationBack");
            }
        }
        
        /// <summary>
        ///    Gets a value for the &quot;Settings&quot; page title.  ///  Looks up a localized string similar to Settings.
        /// </summary>
        public static string LabelPageSettingsTitle {
            get {
                return GetString("LabelPageSettingsTitle");
            }
        }

        /// <summary>
        ///    Gets the &quot;Sky Hub&quot; settings group name.  ///  Looks up a localized string similar to Sky Hub.
        /// </summary>
        public static string LabelSkyHubSettingsName {
            get {
                return GetString("LabelSkyHubSettingsName");
            }
        }
        
        /// <summary>
        ///    Gets the &quot;QuameNex&quot; settings group name.  ///  Looks up a localized string similar to QuameNex.
        /// </summary>
        public static string LabelQuamenexSettingsName {
            get {
                return GetString("LabelQuamenexSettingsName");
            }
        }
        
        /// <summary>
        ///    Gets a message indicating that the IP address value is required.  ///  Looks up a localized string similar to IP address is required!.
        /// </summary>
        public static string ErrorIpAddressRequired {
            get {
                return GetString("ErrorIpAddressRequired");
            }
        }
        
        /// <summary>
        ///    Gets a message indicating that the IP address value has a wrong format.  ///  Looks up a localized string similar to Wrong IPv4 or IPv6 address format!.
        /// </summary>
        public static string ErrorIpAddressFormatError {
            get {
                return GetString("ErrorIpAddressFormatError");
            }
        }
        
        /// <summary>
        ///    Gets the IP address label.  ///  Looks up a localized string similar to IP address:.
        /// </summary>
        public static string LabelIpAddress {
            get {
                return GetString("LabelIpAddress");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Username&apos; label.  ///  Looks up a localized string similar to Username:.
        /// </summary>
        public static string LabelUsername {
            get {
                return GetString("LabelUsername");
            }
        }
        
        /// <summary>
        ///    Gets a message indicating that the username value is required.  ///  Looks up a localized string similar to Username is required!.
        /// </summary>
        public static string ErrorUsernameRequired {
            get {
                return GetString("ErrorUsernameRequired");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Password&apos; label.  ///  Looks up a localized string similar to Password:.
        /// </summary>
        public static string LabelPassword {
            get {
                return GetString("LabelPassword");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Port&apos; label.  ///  Looks up a localized string similar to Port:.
        /// </summary>
        public static string LabelPort {
            get {
                return GetString("LabelPort");
            }
        }
        
        /// <summary>
        ///    Gets the &quot;telemetry&quot; port label.  ///  Looks up a localized string similar to Telemetry:.
        /// </summary>
        public static string LabelTelemetryPort {
            get {
                return GetString("LabelTelemetryPort");
            }
        }
        
        /// <summary>
        ///    Gets the &quot;command&quot; port label.  ///  Looks up a localized string similar to Command:.
        /// </summary>
        public static string LabelCommandsPort {
            get {
                return GetString("LabelCommandsPort");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Apply&apos; button label.  ///  Looks up a localized string similar to Apply.
        /// </summary>
        public static string LabelButtonApply {
            get {
                return GetString("LabelButtonApply");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Reset&apos; button label.  ///  Looks up a localized string similar to Reset.
        /// </summary>
        public static string LabelButtonReset {
            get {
                return GetString("LabelButtonReset");
            }
        }
        
        /// <summary>
        ///    Gets a message indicating that the password value is required.  ///  Looks up a localized string similar to Password is required!.
        /// </summary>
        public static string ErrorPasswordRequired {
            get {
                return GetString("ErrorPasswordRequired");
            }
        }
        
        /// <summary>
        ///    Gets a message indicating that the port value is required.  ///  Looks up a localized string similar to Port is required!.
        /// </summary>
        public static string ErrorPortRequired {
            get {
                return GetString("ErrorPortRequired");
            }
        }
        
        /// <summary>
        ///    Gets a message indicating that the port value is out of range.  ///  Looks up a localized string similar to Port value must be in range from 1 to 65535!.
        /// </summary>
        public static string ErrorPortRange {
            get {
                return GetString("ErrorPortRange");
            }
        }
        
        /// <summary>
        ///    Gets a message indicating that the host value is required.  ///  Looks up a localized string similar to Host is required!.
        /// </summary>
        public static string ErrorHostRequired {
            get {
                return GetString("ErrorHostRequired");
            }
        }
        
        /// <summary>
        ///    Gets a message indicating that the host value has a wrong format.  ///  Looks up a localized string similar to Wrong host name or IP address format!.
        /// </summary>
        public static string ErrorHostFormatError {
            get {
                return GetString("ErrorHostFormatError");
            }
        }
        
        /// <summary>
        ///    Gets the host label.  ///  Looks up a localized string similar to Host:.
        /// </summary>
        public static string LabelHost {
            get {
                return GetString("LabelHost");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the service has been created.  ///  Looks up a localized string similar to Create &apos;MetadataProviderService&apos; service.
        /// </summary>
        public static string LogMetadataProviderServiceCreate {
            get {
                return GetString("LogMetadataProviderServiceCreate");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the scoped service creation.  ///  Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogMetadataProviderServiceCreateCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogMetadataProviderServiceCreateCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogMetadataProviderServiceCreateCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogMetadataProviderServiceCreateCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the scoped service creation.  ///  Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogMetadataProviderServiceLoadMetadataCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogMetadataProviderServiceLoadMetadataCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogMetadataProviderServiceLoadMetadataCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogMetadataProviderServiceLoadMetadataCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the metadata loading has been started.  ///  Looks up a localized string similar to Try to load metadata registry....
        /// </summary>
        public static string LogMetadataProviderServiceLoadMetadataStart {
            get {
                return GetString("LogMetadataProviderServiceLoadMetadataStart");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the metadata registry has been loaded successfully.  ///  Looks up a localized string similar to Metadata registry has been loaded successfully.
        /// </summary>
        public static string LogMetadataProviderServiceLoadMetadataStopSuccess {
            get {
                return GetString("LogMetadataProviderServiceLoadMetadataStopSuccess");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the metadata registry has been loaded successfully.  ///  Looks up a localized string similar to Metadata registry has been loaded successfully.
        /// </summary>
        public static string LogMetadataProviderServiceLoadMetadataStopError {
            get {
                return GetString("LogMetadataProviderServiceLoadMetadataStopError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the service has been created.  ///  Looks up a localized string similar to Create &apos;FactoryService&apos; service.{newLine}.
        /// </summary>
        public static string LogFactoryServiceCreate(object newLine) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogFactoryServiceCreate", "newLine"), newLine);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create &apos;FactoryService&apos; service.{newLine}.
        /// </summary>
        public static string LogFactoryServiceCreateFormatString {
            get {
                return _resourceManager.GetString("LogFactoryServiceCreate") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the scoped service creation.  ///  Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogFactoryServiceCreateCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogFactoryServiceCreateCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogFactoryServiceCreateCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogFactoryServiceCreateCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets an error message indicating that one of the metadata file setting definitions has wrong type.  ///  Looks up a localized string similar to Unknown setting definition type &apos;{metadataFileName}&apos;:&apos;{settingDefinitionId}&apos;!.
        /// </summary>
        public static string ErrorMetadataSettingDefinitionType(object metadataFileName, object settingDefinitionId) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("ErrorMetadataSettingDefinitionType", "metadataFileName", "settingDefinitionId"), metadataFileName, settingDefinitionId);
        }

        /// <summary>
        ///    Looks up a localized string similar to Unknown setting definition type &apos;{metadataFileName}&apos;:&apos;{settingDefinitionId}&apos;!.
        /// </summary>
        public static string ErrorMetadataSettingDefinitionTypeFormatString {
            get {
                return _resourceManager.GetString("ErrorMetadataSettingDefinitionType") ?? String.Empty;
            }
        }

        /// <summary>
        ///    Gets the &apos;Save&apos; button label.  ///  Looks up a localized string similar to Save.
        /// </summary>
        public static string LabelButtonSave {
            get {
                return GetString("LabelButtonSave");
            }
        }

        /// <summary>
        ///    Gets the &apos;Refresh&apos; button label.  ///  Looks up a localized string similar to Refresh.
        /// </summary>
        public static string LabelButtonRefresh {
            get {
                return GetString("LabelButtonRefresh");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Link&apos; label.  ///  Looks up a localized string similar to Link:.
        /// </summary>
        public static string LabelLink {
            get {
                return GetString("LabelLink");
            }
        }
        
        /// <summary>
        ///    Gets a value for the &quot;Tools&quot; page title.  ///  Looks up a localized string similar to Tools.
        /// </summary>
        public static string LabelPageToolsTitle {
            get {
                return GetString("LabelPageToolsTitle");
            }
        }
        
        /// <summary>
        ///    Gets the &quot;Sky Hub aux&quot; tool name.  ///  Looks up a localized string similar to Sky Hub aux.
        /// </summary>
        public static string LabelSkyHubAux {
            get {
                return GetString("LabelSkyHubAux");
            }
        }

        /// <summary>
        ///    Gets the &quot;QuameNex&quot; tools group name.  ///  Looks up a localized string similar to QuameNex.
        /// </summary>
        public static string LabelQuamenex {
            get {
                return GetString("LabelQuamenex");
            }
        }
        
        /// <summary>
        ///    Gets the &quot;QuameNex drone&quot; tool name.  ///  Looks up a localized string similar to Drone.
        /// </summary>
        public static string LabelDrone {
            get {
                return GetString("LabelDrone");
            }
        }
        
        /// <summary>
        ///    Gets the &quot;QuameNex Sky Hub&quot; tool name.  ///  Looks up a localized string similar to Sky Hub.
        /// </summary>
        public static string LabelSkyHub {
            get {
                return GetString("LabelSkyHub");
            }
        }
        
        /// <summary>
        ///    Gets the &quot;Payload&quot; tool name.  ///  Looks up a localized string similar to Payload.
        /// </summary>
        public static string LabelPayload {
            get {
                return GetString("LabelPayload");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Turn on&apos; button label.  ///  Looks up a localized string similar to Turn on.
        /// </summary>
        public static string LabelTurnOn {
            get {
                return GetString("LabelTurnOn");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Turn off&apos; label.  ///  Looks up a localized string similar to Turn off.
        /// </summary>
        public static string LabelTurnOff {
            get {
                return GetString("LabelTurnOff");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Record&apos; button label.  ///  Looks up a localized string similar to Record.
        /// </summary>
        public static string LabelRecord {
            get {
                return GetString("LabelRecord");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Stop&apos; button label.  ///  Looks up a localized string similar to Stop.
        /// </summary>
        public static string LabelStop {
            get {
                return GetString("LabelStop");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Settings&apos; label.  ///  Looks up a localized string similar to Settings.
        /// </summary>
        public static string LabelSettings {
            get {
                return GetString("LabelSettings");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;High priority&apos; label.  ///  Looks up a localized string similar to High priority.
        /// </summary>
        public static string LabelMoveUp {
            get {
                return GetString("LabelMoveUp");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Low priority&apos; label.  ///  Looks up a localized string similar to Low priority.
        /// </summary>
        public static string LabelMoveDown {
            get {
                return GetString("LabelMoveDown");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Remove&apos; button label.  ///  Looks up a localized string similar to Remove.
        /// </summary>
        public static string LabelRemove {
            get {
                return GetString("LabelRemove");
            }
        }
        
        /// <summary>
        ///    Gets an error message indicating that one of the metadata file setting definitions has wrong type.  ///  Looks up a localized string similar to Unknown widget definition type &apos;{metadataFileName}&apos;:&apos;{widgetDefinitionType}&apos;!.
        /// </summary>
        public static string ErrorMetadataWidgetDefinitionType(object metadataFileName, object widgetDefinitionType) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("ErrorMetadataWidgetDefinitionType", "metadataFileName", "widgetDefinitionType"), metadataFileName, widgetDefinitionType);
        }

        /// <summary>
        ///    Looks up a localized string similar to Unknown widget definition type &apos;{metadataFileName}&apos;:&apos;{widgetDefinitionType}&apos;!.
        /// </summary>
        public static string ErrorMetadataWidgetDefinitionTypeFormatString {
            get {
                return _resourceManager.GetString("ErrorMetadataWidgetDefinitionType") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Advanced&apos; label.  ///  Looks up a localized string similar to Advanced.
        /// </summary>
        public static string LabelExtendedSettings {
            get {
                return GetString("LabelExtendedSettings");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Value&apos; label.  ///  Looks up a localized string similar to Value.
        /// </summary>
        public static string LabelValue {
            get {
                return GetString("LabelValue");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Settings&apos; tooltip.  ///  Looks up a localized string similar to Settings.
        /// </summary>
        public static string LabelShowSettings {
            get {
                return GetString("LabelShowSettings");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;History&apos; tooltip.  ///  Looks up a localized string similar to History.
        /// </summary>
        public static string LabelShowHistory {
            get {
                return GetString("LabelShowHistory");
            }
        }

        /// <summary>
        ///    Gets the &apos;Scale data values to limits&apos; tooltip.  ///  Looks up a localized string similar to Scale data values to limits.
        /// </summary>
        public static string LabelScaleToLimits {
            get {
                return GetString("LabelScaleToLimits");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Flip vertical&apos; tooltip.  ///  Looks up a localized string similar to Flip vertical.
        /// </summary>
        public static string LabelFlipVertically {
            get {
                return GetString("LabelFlipVertically");
            }
        }
        
        /// <summary>
        ///    Gets a message indicating that the &apos;Measurement&apos; value is required.  ///  Looks up a localized string similar to Measurement is required!.
        /// </summary>
        public static string ErrorMeasurementRequired {
            get {
                return GetString("ErrorMeasurementRequired");
            }
        }
        
        /// <summary>
        ///    Gets a message indicating that the &apos;Min&apos; value is required.  ///  Looks up a localized string similar to Min is required!.
        /// </summary>
        public static string ErrorMinDataValueRequired {
            get {
                return GetString("ErrorMinDataValueRequired");
            }
        }
        
        /// <summary>
        ///    Gets a message indicating that the &apos;Max&apos; value is required.  ///  Looks up a localized string similar to Max is required!.
        /// </summary>
        public static string ErrorMaxDataValueRequired {
            get {
                return GetString("ErrorMaxDataValueRequired");
            }
        }
        
        /// <summary>
        ///    Gets a message indicating that the &quot;payload message ID&quot; value is required.  ///  Looks up a localized string similar to Payload message ID is required!.
        /// </summary>
        public static string ErrorPayloadMessageIdRequired {
            get {
                return GetString("ErrorPayloadMessageIdRequired");
            }
        }
        
        /// <summary>
        ///    Gets a message indicating that the &quot;payload message ID&quot; value is out of range.  ///  Looks up a localized string similar to Message ID must be in range from 0 to 255!.
        /// </summary>
        public static string ErrorPayloadMessageIdRange {
            get {
                return GetString("ErrorPayloadMessageIdRange");
            }
        }
        
        /// <summary>
        ///    Gets value of the &apos;Measurement&apos; label.  ///  Looks up a localized string similar to Measurement.
        /// </summary>
        public static string LabelMeasurement {
            get {
                return GetString("LabelMeasurement");
            }
        }
        
        /// <summary>
        ///    Gets value of the &apos;Max&apos; label.  ///  Looks up a localized string similar to Max:.
        /// </summary>
        public static string LabelMax {
            get {
                return GetString("LabelMax");
            }
        }
        
        /// <summary>
        ///    Gets value of the &apos;Min&apos; label.  ///  Looks up a localized string similar to Min:.
        /// </summary>
        public static string LabelMin {
            get {
                return GetString("LabelMin");
            }
        }
        
        /// <summary>
        ///    Gets value of the &apos;Payload message Id&apos; label.  ///  Looks up a localized string similar to Payload message ID:.
        /// </summary>
        public static string LabelPayloadMessageId {
            get {
                return GetString("LabelPayloadMessageId");
            }
        }
        
        /// <summary>
        ///    Gets value of the &apos;Activate&apos; label.  ///  Looks up a localized string similar to Activate.
        /// </summary>
        public static string LabelActivate {
            get {
                return GetString("LabelActivate");
            }
        }
        
        /// <summary>
        ///    Gets value of the &apos;Deactivate&apos; label.  ///  Looks up a localized string similar to Deactivate.
        /// </summary>
        public static string LabelDeactivate {
            get {
                return GetString("LabelDeactivate");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Resume&apos; button label.  ///  Looks up a localized string similar to Resume.
        /// </summary>
        public static string LabelResume {
            get {
                return GetString("LabelResume");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Pause&apos; button label.  ///  Looks up a localized string similar to Pause.
        /// </summary>
        public static string LabelPause {
            get {
                return GetString("LabelPause");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Configure&apos; button label.  ///  Looks up a localized string similar to Configure.
        /// </summary>
        public static string LabelConfigure {
            get {
                return GetString("LabelConfigure");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Trace&apos; button label.  ///  Looks up a localized string similar to Trace.
        /// </summary>
        public static string LabelTrace {
            get {
                return GetString("LabelTrace");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Profile&apos; button label.  ///  Looks up a localized string similar to Profile.
        /// </summary>
        public static string LabelProfile {
            get {
                return GetString("LabelProfile");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Scale data values to limits&apos; tooltip.  ///  Looks up a localized string similar to Scale data values to limits.
        /// </summary>
        public static string LabelAutoScale {
            get {
                return GetString("LabelAutoScale");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the stopping of main Sky Hub Service has been started.  ///  Looks up a localized string similar to Request to stop QuameNex Sky Hub service....
        /// </summary>
        public static string LogFirmwareUpdatePresenterStopSkyHubServiceStart {
            get {
                return GetString("LogFirmwareUpdatePresenterStopSkyHubServiceStart");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that Sky Hub main service has been stopped successfully.  ///  Looks up a localized string similar to QuameNex Sky Hub service has been stopped successfully.
        /// </summary>
        public static string LogFirmwareUpdatePresenterStopSkyHubServiceStopSuccess {
            get {
                return GetString("LogFirmwareUpdatePresenterStopSkyHubServiceStopSuccess");
            }
        }
        
        /// <summary>
        ///    Gets the window title.  ///  Looks up a localized string similar to Sky Hub must be updated.
        /// </summary>
        public static string LabelSkyHubMustBeUpdated {
            get {
                return GetString("LabelSkyHubMustBeUpdated");
            }
        }
        
        /// <summary>
        ///    Gets the window title.  ///  Looks up a localized string similar to Release notes.
        /// </summary>
        public static string LabelReleaseNotes {
            get {
                return GetString("LabelReleaseNotes");
            }
        }
        
        /// <summary>
        ///    Gets value for &quot;added&quot; label.  ///  Looks up a localized string similar to Added.
        /// </summary>
        public static string LabelAdded {
            get {
                return GetString("LabelAdded");
            }
        }
        
        /// <summary>
        ///    Gets value for &quot;based on&quot; label.  ///  Looks up a localized string similar to The upload is based on .
        /// </summary>
        public static string LabelVersionLater {
            get {
                return GetString("LabelVersionLater");
            }
        }
        
        /// <summary>
        ///    Gets value for &quot;changed&quot; label.  ///  Looks up a localized string similar to Changed.
        /// </summary>
        public static string LabelChanged {
            get {
                return GetString("LabelChanged");
            }
        }
        
        /// <summary>
        ///    Gets value for &quot;deprecated&quot; label.  ///  Looks up a localized string similar to Deprecated.
        /// </summary>
        public static string LabelDeprecated {
            get {
                return GetString("LabelDeprecated");
            }
        }
        
        /// <summary>
        ///    Gets value for &quot;removed&quot; label.  ///  Looks up a localized string similar to Removed.
        /// </summary>
        public static string LabelRemoved {
            get {
                return GetString("LabelRemoved");
            }
        }
        
        /// <summary>
        ///    Gets value for &quot;fixed&quot; label.  ///  Looks up a localized string similar to Fixed.
        /// </summary>
        public static string LabelFixed {
            get {
                return GetString("LabelFixed");
            }
        }
        
        /// <summary>
        ///    Gets value for &quot;security&quot; label.  ///  Looks up a localized string similar to Has security fixes.
        /// </summary>
        public static string LabelSecurity {
            get {
                return GetString("LabelSecurity");
            }
        }
        
        /// <summary>
        ///    Gets the info message indicating changelogs are not available.  ///  Looks up a localized string similar to Changelogs are not available...
        /// </summary>
        public static string ChangelogsAreNotAvailable {
            get {
                return GetString("ChangelogsAreNotAvailable");
            }
        }
        
        /// <summary>
        ///    Gets an &apos;Cancel&apos; button label.  ///  Looks up a localized string similar to Cancel.
        /// </summary>
        public static string LabelCancel {
            get {
                return GetString("LabelCancel");
            }
        }
        
        /// <summary>
        ///    Gets an &apos;Install&apos; button label.  ///  Looks up a localized string similar to Install update....
        /// </summary>
        public static string LabelInstallUpdate {
            get {
                return GetString("LabelInstallUpdate");
            }
        }
        
        /// <summary>
        ///    Gets the window title.  ///  Looks up a localized string similar to Sky Hub firmware update.
        /// </summary>
        public static string FirmwareUpdateDialogTitle {
            get {
                return GetString("FirmwareUpdateDialogTitle");
            }
        }
        
        /// <summary>
        ///    Gets value for &quot;version&quot; label.  ///  Looks up a localized string similar to Sky Hub firmware:.
        /// </summary>
        public static string LabelSkyHubFirmware {
            get {
                return GetString("LabelSkyHubFirmware");
            }
        }
        
        /// <summary>
        ///    Gets value of the &apos;Update&apos; tooltip.  ///  Looks up a localized string similar to Update Sky Hub firmware.
        /// </summary>
        public static string UpdateSkyHubFirmwareHelp {
            get {
                return GetString("UpdateSkyHubFirmwareHelp");
            }
        }
        
        /// <summary>
        ///    Gets a &apos;Yes&apos; button label.  ///  Looks up a localized string similar to Yes.
        /// </summary>
        public static string LabelYes {
            get {
                return GetString("LabelYes");
            }
        }
        
        /// <summary>
        ///    Gets a &apos;No&apos; button label.  ///  Looks up a localized string similar to No.
        /// </summary>
        public static string LabelNo {
            get {
                return GetString("LabelNo");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;power&apos; confirmation dialog text.  ///  Looks up a localized string similar to {payloads} activation asks the attached Sky Hub to deliver power to the configured payloads. The exact voltage values for each payload are provided by the user. Please ensure that no harmful equipment was connected to the Sky Hub..
        /// </summary>
        public static string PowerConfirmationDialogText {
            get {
                return GetString("PowerConfirmationDialogText");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;power&apos; confirmation dialog title.  ///  Looks up a localized string similar to Power activation for {payloads}.
        /// </summary>
        public static string PowerConfirmationDialogTitle {
            get {
                return GetString("PowerConfirmationDialogTitle");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;payload control&apos; (Grasshopper and RDRv2) confirmation dialog text.  ///  Looks up a localized string similar to {payloads} are the payloads that should be attached to your drone. If a different payload type is attached to your drone, the STOP command won&apos;t be able to set your payload into a safe state..
        /// </summary>
        public static string GrasshopperConfirmationDialogText {
            get {
                return GetString("GrasshopperConfirmationDialogText");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;payload control&apos; (Grasshopper and RDRv2) confirmation dialog title.  ///  Looks up a localized string similar to Activation of {payloads}.
        /// </summary>
        public static string GrasshopperConfirmationDialogTitle {
            get {
                return GetString("GrasshopperConfirmationDialogTitle");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;terrain following&apos; confirmation dialog text.  ///  Looks up a localized string similar to TERRAIN FOLLOWING COMMAND HAS BEEN SENT.  ///  Before the drone starts the terrain following activity, the mission path must be executed by the drone. Please ensure that all the safety mechanisms are enabled..
        /// </summary>
        public static string TerrainFollowingConfirmationDialogText {
            get {
                return GetString("TerrainFollowingConfirmationDialogText");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;terrain following&apos; confirmation dialog title.  ///  Looks up a localized string similar to Terrain Following.
        /// </summary>
        public static string TerrainFollowingConfirmationDialogTitle {
            get {
                return GetString("TerrainFollowingConfirmationDialogTitle");
            }
        }

        /// <summary>
        ///    Gets a dialog text indicating that all logs will be removed.  ///  Looks up a localized string similar to Are you sure that you want to remove contents of &apos;{logsFolderPath}&apos; folder?.
        /// </summary>
        public static string EraseAllLogFilesConfirmationDialogText {
            get {
                return GetString("EraseAllLogFilesConfirmationDialogText");
            }
        }
        
        /// <summary>
        ///    Gets a dialog title indicating that all logs will be removed.  ///  Looks up a localized string similar to Remove all logs.
        /// </summary>
        public static string EraseAllLogFilesConfirmationDialogTitle {
            get {
                return GetString("EraseAllLogFilesConfirmationDialogTitle");
            }
        }
        
        /// <summary>
        ///    Gets a dialog text indicating that log files will be removed.  ///  Looks up a localized string similar to Are you sure that you want to remove all log files for chosen date?.
        /// </summary>
        public static string EraseAllDatesLogFilesConfirmationDialogText {
            get {
                return GetString("EraseAllDatesLogFilesConfirmationDialogText");
            }
        }
        
        /// <summary>
        ///    Gets a dialog text indicating that today&apos;s log files will be removed.  ///  Looks up a localized string similar to Are you sure that you want to remove today&apos;s log files?.
        /// </summary>
        public static string EraseTodayLogFilesConfirmationDialogText {
            get {
                return GetString("EraseTodayLogFilesConfirmationDialogText");
            }
        }
        
        /// <summary>
        ///    Gets a dialog title indicating that settings are going to be resetted.  ///  Looks up a localized string similar to Reset settings.
        /// </summary>
        public static string ResetSettingsConfirmationDialogTitle {
            get {
                return GetString("ResetSettingsConfirmationDialogTitle");
            }
        }
        
        /// <summary>
        ///    Gets a dialog text indicating that settings are going to be resetted.  ///  Looks up a localized string similar to This will remove current settings for all connections including license and revert back to factory settings.  Your changes will be lost. Are you sure you want to reset all settings?.
        /// </summary>
        public static string ResetSettingsConfirmationDialogText {
            get {
                return GetString("ResetSettingsConfirmationDialogText");
            }
        }

        /// <summary>
        ///    Gets the &apos;license&apos; tool name.  ///  Looks up a localized string similar to License.
        /// </summary>
        public static string ToolLicenseManagement {
            get {
                return GetString("ToolLicenseManagement");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Name&quot; label.  ///  Looks up a localized string similar to Name:.
        /// </summary>
        public static string LabelName {
            get {
                return GetString("LabelName");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;License is valid&quot; label.  ///  Looks up a localized string similar to License is valid:.
        /// </summary>
        public static string LabelLicenseIsValid {
            get {
                return GetString("LabelLicenseIsValid");
            }
        }
        
        /// <summary>
        ///    Gets the license properties label.
        /// </summary>
        public static string LabelLicenseProperties {
            get {
                return GetString("LabelLicenseProperties");
            }
        }
        
        /// <summary>
        ///    Gets the license issuer name label.
        /// </summary>
        public static string LabelIssuerName {
            get {
                return GetString("LabelIssuerName");
            }
        }
        
        /// <summary>
        ///    Gets the license subject name label.
        /// </summary>
        public static string LabelSubjectName {
            get {
                return GetString("LabelSubjectName");
            }
        }
        
        /// <summary>
        ///    Gets the license validity start label.
        /// </summary>
        public static string LabelNotBefore {
            get {
                return GetString("LabelNotBefore");
            }
        }
        
        /// <summary>
        ///    Gets the license validity end label.
        /// </summary>
        public static string LabelNotAfter {
            get {
                return GetString("LabelNotAfter");
            }
        }
        
        /// <summary>
        ///    Gets the serial number label.
        /// </summary>
        public static string LabelSerialNumber {
            get {
                return GetString("LabelSerialNumber");
            }
        }
        
        /// <summary>
        ///    Gets the license features label.
        /// </summary>
        public static string LabelFeatures {
            get {
                return GetString("LabelFeatures");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;License file&quot; label.  ///  Looks up a localized string similar to License file:.
        /// </summary>
        public static string LabelLicenseFile {
            get {
                return GetString("LabelLicenseFile");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Browse&apos; button label.  ///  Looks up a localized string similar to Browse.
        /// </summary>
        public static string LabelBrowse {
            get {
                return GetString("LabelBrowse");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Update license&apos; button label.  ///  Looks up a localized string similar to Update license.
        /// </summary>
        public static string LabelUpdateLicense {
            get {
                return GetString("LabelUpdateLicense");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Demo mode&quot; label.  ///  Looks up a localized string similar to Demo mode.
        /// </summary>
        public static string LabelDemoMode {
            get {
                return GetString("LabelDemoMode");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Start&apos; button label.  ///  Looks up a localized string similar to Start.
        /// </summary>
        public static string LabelStart {
            get {
                return GetString("LabelStart");
            }
        }
        
        /// <summary>
        ///    Gets a value for the &quot;Tools&quot; page title.  ///  Looks up a localized string similar to Tools.
        /// </summary>
        public static string LabelTools {
            get {
                return GetString("LabelTools");
            }
        }
        
        /// <summary>
        ///    Gets the instructions on getting the license file.  ///  Looks up a localized string similar to Please login into your QuameNex account, navigate to &apos;Licences&apos; menu and download your license file (a *.key file) from one of your Sky Hubs.  ///  Browse it using the button below to update the firmware..
        /// </summary>
        public static string Instructions {
            get {
                return GetString("Instructions");
            }
        }
        
        /// <summary>
        ///    Gets a message indicating that the name value is required.  ///  Looks up a localized string similar to Name is required!.
        /// </summary>
        public static string ErrorNameRequired {
            get {
                return GetString("ErrorNameRequired");
            }
        }
        
        /// <summary>
        ///    Gets a message indicating that the short name value is required.  ///  Looks up a localized string similar to Short name is required!.
        /// </summary>
        public static string ErrorShortNameRequired {
            get {
                return GetString("ErrorShortNameRequired");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Short name&quot; label.  ///  Looks up a localized string similar to Short name:.
        /// </summary>
        public static string LabelShortName {
            get {
                return GetString("LabelShortName");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the scoped service creation.  ///  Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogDataHolderCreateCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogDataHolderCreateCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogDataHolderCreateCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogDataHolderCreateCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the service has been created.  ///  Looks up a localized string similar to Create &apos;DataHolder&apos; service.{newLine}&quot;.
        /// </summary>
        public static string LogDataHolderCreate(object newLine) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogDataHolderCreate", "newLine"), newLine);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create &apos;DataHolder&apos; service.{newLine}&quot;.
        /// </summary>
        public static string LogDataHolderCreateFormatString {
            get {
                return _resourceManager.GetString("LogDataHolderCreate") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the Dispatch Data method callback.  ///  Looks up a localized string similar to Dispatch Data.{newLine}.
        /// </summary>
        public static string LogDataHolderDispatchData(object newLine) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogDataHolderDispatchData", "newLine"), newLine);
        }

        /// <summary>
        ///    Looks up a localized string similar to Dispatch Data.{newLine}.
        /// </summary>
        public static string LogDataHolderDispatchDataFormatString {
            get {
                return _resourceManager.GetString("LogDataHolderDispatchData") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the payload data received from the device and dispatched successfully.  ///  Looks up a localized string similar to Terrain Following Status: {newLine}.
        /// </summary>
        public static string LogDataHolderDispatchDataTerrainFollowingStatusType(object newLine) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogDataHolderDispatchDataTerrainFollowingStatusType", "newLine"), newLine);
        }

        /// <summary>
        ///    Looks up a localized string similar to Terrain Following Status: {newLine}.
        /// </summary>
        public static string LogDataHolderDispatchDataTerrainFollowingStatusTypeFormatString {
            get {
                return _resourceManager.GetString("LogDataHolderDispatchDataTerrainFollowingStatusType") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the error encountered while receiving and dispatching of the payload data.  ///  Looks up a localized string similar to Error receiving and dispatching payload data: .
        /// </summary>
        public static string LogDataHolderDispatchDataError {
            get {
                return GetString("LogDataHolderDispatchDataError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the payload data received from the device and dispatched successfully.  ///  Looks up a localized string similar to Grasshopper Status: {newLine}.
        /// </summary>
        public static string LogDataHolderDispatchDataGrasshopperStatusType(object newLine) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogDataHolderDispatchDataGrasshopperStatusType", "newLine"), newLine);
        }

        /// <summary>
        ///    Looks up a localized string similar to Grasshopper Status: {newLine}.
        /// </summary>
        public static string LogDataHolderDispatchDataGrasshopperStatusTypeFormatString {
            get {
                return _resourceManager.GetString("LogDataHolderDispatchDataGrasshopperStatusType") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Reload&apos; button label.  ///  Looks up a localized string similar to Reload.
        /// </summary>
        public static string LabelButtonReload {
            get {
                return GetString("LabelButtonReload");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;reload&apos; confirmation dialog text.  ///  Looks up a localized string similar to The changes that have not been saved will be lost. Please click Cancel and then Save to keep the existing unsaved changes and then click Reload again. Or just continue to reload and all unsaved changes will be removed..
        /// </summary>
        public static string ReloadConfirmationDialogText {
            get {
                return GetString("ReloadConfirmationDialogText");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;reload&apos; confirmation dialog title.  ///  Looks up a localized string similar to Full page reload.
        /// </summary>
        public static string RealoadConfirmationDialogTitle {
            get {
                return GetString("RealoadConfirmationDialogTitle");
            }
        }

        /// <summary>
        ///    Gets the &apos;Payloads&apos; tool name.  ///  Looks up a localized string similar to Payloads.
        /// </summary>
        public static string LabelPayloads {
            get {
                return GetString("LabelPayloads");
            }
        }
        
        /// <summary>
        ///    Gets a value for the &quot;Payloads&quot; page title.  ///  Looks up a localized string similar to Payloads.
        /// </summary>
        public static string LabelPagePayloadsTitle {
            get {
                return GetString("LabelPagePayloadsTitle");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Logs&apos; tool name.  ///  Looks up a localized string similar to Logs.
        /// </summary>
        public static string ToolLogsManagement {
            get {
                return GetString("ToolLogsManagement");
            }
        }
        
        /// <summary>
        ///    Gets value of the &quot;&apos;Today&apos;&quot; label.  ///  Looks up a localized string similar to Today.
        /// </summary>
        public static string LabelToday {
            get {
                return GetString("LabelToday");
            }
        }
        
        /// <summary>
        ///    Gets value of the &quot;All dates&quot; filer value label.  ///  Looks up a localized string similar to All dates.
        /// </summary>
        public static string LabelAllDates {
            get {
                return GetString("LabelAllDates");
            }
        }
        
        /// <summary>
        ///    Gets a message indicating that the &quot;file extension&quot; value is required.  ///  Looks up a localized string similar to File extension is required!.
        /// </summary>
        public static string ErrorFileExtensionRequired {
            get {
                return GetString("ErrorFileExtensionRequired");
            }
        }
        
        /// <summary>
        ///    Gets a message indicating that the &quot;file extension&quot; value must be without dot.  ///  Looks up a localized string similar to File extension must be without dot!.
        /// </summary>
        public static string ErrorFileExtensionFormat {
            get {
                return GetString("ErrorFileExtensionFormat");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Download Destination folder&apos; label.  ///  Looks up a localized string similar to Download destination folder:.
        /// </summary>
        public static string LabelLogsDestinationFolder {
            get {
                return GetString("LabelLogsDestinationFolder");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Download&apos; button label.  ///  Looks up a localized string similar to Download.
        /// </summary>
        public static string LabelButtonDownload {
            get {
                return GetString("LabelButtonDownload");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Erase&apos; button label.  ///  Looks up a localized string similar to Erase.
        /// </summary>
        public static string LabelButtonErase {
            get {
                return GetString("LabelButtonErase");
            }
        }
        
        /// <summary>
        ///    Gets the &apos;Erase all&apos; button label.  ///  Looks up a localized string similar to Erase all.
        /// </summary>
        public static string LabelButtonEraseAll {
            get {
                return GetString("LabelButtonEraseAll");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the scoped service creation.  ///  Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSshClientServiceCreateCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceCreateCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSshClientServiceCreateCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceCreateCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the service has been created.  ///  Looks up a localized string similar to Create &apos;SshClientService&apos; service.{newLine}&apos;.
        /// </summary>
        public static string LogSshClientServiceCreate(object settingsService) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceCreate", "settingsService"), settingsService);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create &apos;SshClientService&apos; service.{newLine}&apos;.
        /// </summary>
        public static string LogSshClientServiceCreateFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceCreate") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the scoped service creation.  ///  Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSshClientServiceGetSkyHubArchitectureAsyncCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceGetSkyHubArchitectureAsyncCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSshClientServiceGetSkyHubArchitectureAsyncCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceGetSkyHubArchitectureAsyncCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that reading of Sky Hub architecture has been started.  ///  Looks up a localized string similar to Execute the &apos;uname -m&apos; command to get the Sky Hub architecture....
        /// </summary>
        public static string LogSshClientServiceGetSkyHubArchitectureAsyncStart(object newLine) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceGetSkyHubArchitectureAsyncStart", "newLine"), newLine);
        }

        /// <summary>
        ///    Looks up a localized string similar to Execute the &apos;uname -m&apos; command to get the Sky Hub architecture....
        /// </summary>
        public static string LogSshClientServiceGetSkyHubArchitectureAsyncStartFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceGetSkyHubArchitectureAsyncStart") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that reading of Sky Hub architecture has been finished successfully.  ///  Looks up a localized string similar to Sky Hub architecture has been successfully read: &apos;{skyHubArchitecture}&apos;.
        /// </summary>
        public static string LogSshClientServiceGetSkyHubArchitectureAsyncStopSuccess(object skyHubArchitecture) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceGetSkyHubArchitectureAsyncStopSuccess", "skyHubArchitecture"), skyHubArchitecture);
        }

        /// <summary>
        ///    Looks up a localized string similar to Sky Hub architecture has been successfully read: &apos;{skyHubArchitecture}&apos;.
        /// </summary>
        public static string LogSshClientServiceGetSkyHubArchitectureAsyncStopSuccessFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceGetSkyHubArchitectureAsyncStopSuccess") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that reading of Sky Hub architecture failed.  ///  Looks up a localized string similar to Reading of Sky Hub architecture failed!.
        /// </summary>
        public static string LogSshClientServiceGetSkyHubArchitectureAsyncStopError {
            get {
                return GetString("LogSshClientServiceGetSkyHubArchitectureAsyncStopError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the logs downloading.  ///  Looks up a localized string similar to Request to download logs for this page....
        /// </summary>
        public static string LogManageLogsViewModelDownloadLogsAsyncCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogManageLogsViewModelDownloadLogsAsyncCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Request to download logs for this page....
        /// </summary>
        public static string LogManageLogsViewModelDownloadLogsAsyncCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogManageLogsViewModelDownloadLogsAsyncCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the logs downloading is started.  ///  Looks up a localized string similar to Trying to download logs....
        /// </summary>
        public static string LogManageLogsViewModelDownloadLogsAsyncStart(object newLine) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogManageLogsViewModelDownloadLogsAsyncStart", "newLine"), newLine);
        }

        /// <summary>
        ///    Looks up a localized string similar to Trying to download logs....
        /// </summary>
        public static string LogManageLogsViewModelDownloadLogsAsyncStartFormatString {
            get {
                return _resourceManager.GetString("LogManageLogsViewModelDownloadLogsAsyncStart") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the logs downloaded successfully.  ///  Looks up a localized string similar to Logs have been successfully downloaded!.
        /// </summary>
        public static string LogManageLogsViewModelDownloadLogsAsyncStopSuccess {
            get {
                return GetString("LogManageLogsViewModelDownloadLogsAsyncStopSuccess");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the logs downloading failed.  ///  Looks up a localized string similar to Logs downloading failed!.
        /// </summary>
        public static string LogManageLogsViewModelDownloadLogsAsyncStopError {
            get {
                return GetString("LogManageLogsViewModelDownloadLogsAsyncStopError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that reading of Sky Hub architecture has been canceled.  ///  Looks up a localized string similar to Reading of Sky Hub architecture has been canceled!.
        /// </summary>
        public static string LogSshClientServiceGetSkyHubArchitectureAsyncStopCancel {
            get {
                return GetString("LogSshClientServiceGetSkyHubArchitectureAsyncStopCancel");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the logs downloading has been canceled.  ///  Looks up a localized string similar to Logs downloading has been canceled!.
        /// </summary>
        public static string LogManageLogsViewModelDownloadLogsAsyncStopCancel {
            get {
                return GetString("LogManageLogsViewModelDownloadLogsAsyncStopCancel");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the scoped service creation.  ///  Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSshClientServiceFindAllLogFilesAsyncCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceFindAllLogFilesAsyncCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSshClientServiceFindAllLogFilesAsyncCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceFindAllLogFilesAsyncCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that search for logs has been started.  ///  Looks up a localized string similar to Search for log files....
        /// </summary>
        public static string LogSshClientServiceFindAllLogFilesAsyncStart(object newLine) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceFindAllLogFilesAsyncStart", "newLine"), newLine);
        }

        /// <summary>
        ///    Looks up a localized string similar to Search for log files....
        /// </summary>
        public static string LogSshClientServiceFindAllLogFilesAsyncStartFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceFindAllLogFilesAsyncStart") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that search of logs has been finished successfully.  ///  Looks up a localized string similar to &apos;{logFilesNumber}&apos; log file(s) has been found..
        /// </summary>
        public static string LogSshClientServiceFindAllLogFilesAsyncStopSuccess(object logFilesNumber) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceFindAllLogFilesAsyncStopSuccess", "logFilesNumber"), logFilesNumber);
        }

        /// <summary>
        ///    Looks up a localized string similar to &apos;{logFilesNumber}&apos; log file(s) has been found..
        /// </summary>
        public static string LogSshClientServiceFindAllLogFilesAsyncStopSuccessFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceFindAllLogFilesAsyncStopSuccess") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the search of logs has been stopped.  ///  Looks up a localized string similar to Logs search has been canceled!.
        /// </summary>
        public static string LogSshClientServiceFindAllLogFilesAsyncStopCancel {
            get {
                return GetString("LogSshClientServiceFindAllLogFilesAsyncStopCancel");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the search of logs finished with failure.  ///  Looks up a localized string similar to Logs search failed!.
        /// </summary>
        public static string LogSshClientServiceFindAllLogFilesAsyncStopError {
            get {
                return GetString("LogSshClientServiceFindAllLogFilesAsyncStopError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the service has been created.  ///  Looks up a localized string similar to Create &apos;DemoSkyHubService&apos; service.{newLine}.
        /// </summary>
        public static string LogDemoSkyHubServiceCreateCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogDemoSkyHubServiceCreateCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create &apos;DemoSkyHubService&apos; service.{newLine}.
        /// </summary>
        public static string LogDemoSkyHubServiceCreateCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogDemoSkyHubServiceCreateCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the service has been created.  ///  Looks up a localized string similar to Create &apos;DemoSkyHubService&apos; service.{newLine}.
        /// </summary>
        public static string LogDemoSkyHubServiceCreate(object newLine) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogDemoSkyHubServiceCreate", "newLine"), newLine);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create &apos;DemoSkyHubService&apos; service.{newLine}.
        /// </summary>
        public static string LogDemoSkyHubServiceCreateFormatString {
            get {
                return _resourceManager.GetString("LogDemoSkyHubServiceCreate") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the scoped service creation.  ///  Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogDemoSkyHubServiceExecuteAsyncCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogDemoSkyHubServiceExecuteAsyncCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogDemoSkyHubServiceExecuteAsyncCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogDemoSkyHubServiceExecuteAsyncCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that demo mode starting has been stared.  ///  Looks up a localized string similar to Demo mode starting has been...{newLine}.
        /// </summary>
        public static string LogDemoSkyHubServiceExecuteAsyncStart(object newLine) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogDemoSkyHubServiceExecuteAsyncStart", "newLine"), newLine);
        }

        /// <summary>
        ///    Looks up a localized string similar to Demo mode starting has been...{newLine}.
        /// </summary>
        public static string LogDemoSkyHubServiceExecuteAsyncStartFormatString {
            get {
                return _resourceManager.GetString("LogDemoSkyHubServiceExecuteAsyncStart") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that demo mode started successfully.  ///  Looks up a localized string similar to Demo mode started successfully.
        /// </summary>
        public static string LogDemoSkyHubServiceExecuteAsyncStopSuccess {
            get {
                return GetString("LogDemoSkyHubServiceExecuteAsyncStopSuccess");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that demo mode starting failed.  ///  Looks up a localized string similar to Demo mode staring failed!.
        /// </summary>
        public static string LogDemoSkyHubServiceExecuteAsyncStopError {
            get {
                return GetString("LogDemoSkyHubServiceExecuteAsyncStopError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the scoped service creation.  ///  Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogDemoSkyHubServiceStopAsyncCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogDemoSkyHubServiceStopAsyncCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogDemoSkyHubServiceStopAsyncCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogDemoSkyHubServiceStopAsyncCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that demo mode stopping has been stared.  ///  Looks up a localized string similar to Demo mode stopping has been...{newLine}.
        /// </summary>
        public static string LogDemoSkyHubServiceStopAsyncStart(object newLine) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogDemoSkyHubServiceStopAsyncStart", "newLine"), newLine);
        }

        /// <summary>
        ///    Looks up a localized string similar to Demo mode stopping has been...{newLine}.
        /// </summary>
        public static string LogDemoSkyHubServiceStopAsyncStartFormatString {
            get {
                return _resourceManager.GetString("LogDemoSkyHubServiceStopAsyncStart") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that demo mode stopped successfully.  ///  Looks up a localized string similar to Demo mode stopped successfully.
        /// </summary>
        public static string LogDemoSkyHubServiceStopAsyncStopSuccess {
            get {
                return GetString("LogDemoSkyHubServiceStopAsyncStopSuccess");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating receiving error.  ///  Looks up a localized string similar to Socket-Exception on receiving Error.
        /// </summary>
        public static string LogDemoSkyHubServiceReceiveAsyncError {
            get {
                return GetString("LogDemoSkyHubServiceReceiveAsyncError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the unsupported payload type.  ///  Looks up a localized string similar to Unsupported payload type {payloadType}.
        /// </summary>
        public static string LogDemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadTypeWarning(object payloadType) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogDemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadTypeWarning", "payloadType"), payloadType);
        }

        /// <summary>
        ///    Looks up a localized string similar to Unsupported payload type {payloadType}.
        /// </summary>
        public static string LogDemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadTypeWarningFormatString {
            get {
                return _resourceManager.GetString("LogDemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadTypeWarning") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the unsupported payload message type.  ///  Looks up a localized string similar to Unsupported payload message type {payloadMessageType}.
        /// </summary>
        public static string LogDemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadMessageTypeWarning(object payloadMessageType) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogDemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadMessageTypeWarning", "payloadMessageType"), payloadMessageType);
        }

        /// <summary>
        ///    Looks up a localized string similar to Unsupported payload message type {payloadMessageType}.
        /// </summary>
        public static string LogDemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadMessageTypeWarningFormatString {
            get {
                return _resourceManager.GetString("LogDemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadMessageTypeWarning") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the unsupported command.  ///  Looks up a localized string similar to Unsupported command {command}.
        /// </summary>
        public static string LogDemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedCommandWarning(object command) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogDemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedCommandWarning", "command"), command);
        }

        /// <summary>
        ///    Looks up a localized string similar to Unsupported command {command}.
        /// </summary>
        public static string LogDemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedCommandWarningFormatString {
            get {
                return _resourceManager.GetString("LogDemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedCommandWarning") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating error state of the messages queue AsyncTask.  ///  Looks up a localized string similar to Process agent-command-request Error.
        /// </summary>
        public static string LogDemoSkyHubServiceProcessMessagesQueueAsyncError {
            get {
                return GetString("LogDemoSkyHubServiceProcessMessagesQueueAsyncError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating an error in telemetry empty simulation AsyncTask.  ///  Looks up a localized string similar to Telemetry-Empty-Simulation-Async-Task Error.
        /// </summary>
        public static string LogDemoSkyHubServiceTelemetryEmptySimulationAsyncError {
            get {
                return GetString("LogDemoSkyHubServiceTelemetryEmptySimulationAsyncError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the scoped service creation.  ///  Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSshClientServiceGetPathStatusAsyncCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceGetPathStatusAsyncCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSshClientServiceGetPathStatusAsyncCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceGetPathStatusAsyncCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the path status query has been started.
        /// </summary>
        public static string LogSshClientServiceGetPathStatusAsyncStart(object newLine) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceGetPathStatusAsyncStart", "newLine"), newLine);
        }

        /// <summary>
        ///    Looks up the format string of the path status query start message.
        /// </summary>
        public static string LogSshClientServiceGetPathStatusAsyncStartFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceGetPathStatusAsyncStart") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that Sky Hub response stopped.  ///  Looks up a localized string similar to Sky Hub response canceled..
        /// </summary>
        public static string LogSshClientServiceGetPathStatusAsyncStopCancel {
            get {
                return GetString("LogSshClientServiceGetPathStatusAsyncStopCancel");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating comand exucution time out.  ///  Looks up a localized string similar to Comand &apos;df&apos; execution time out!.
        /// </summary>
        public static string LogSshClientServiceGetPathStatusAsyncStopError {
            get {
                return GetString("LogSshClientServiceGetPathStatusAsyncStopError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating comand exucution has finished.  ///  Looks up a localized string similar to Query path status has been finished with success!.
        /// </summary>
        public static string LogSshClientServiceGetPathStatusAsyncStopSuccess {
            get {
                return GetString("LogSshClientServiceGetPathStatusAsyncStopSuccess");
            }
        }
        
        /// <summary>
        ///    Gets the &quot;MB&quot; units of measurement.  ///  Looks up a localized string similar to MB.
        /// </summary>
        public static string LabelMegabytes {
            get {
                return GetString("LabelMegabytes");
            }
        }
        
        /// <summary>
        ///    Gets the &quot;gigabytes&quot; units of measurement.  ///  Looks up a localized string similar to GB.
        /// </summary>
        public static string LabelGigabytes {
            get {
                return GetString("LabelGigabytes");
            }
        }
        
        /// <summary>
        ///    Gets the &quot;Selected&quot; label.  ///  Looks up a localized string similar to Selected.
        /// </summary>
        public static string LabelSelected {
            get {
                return GetString("LabelSelected");
            }
        }
        
        /// <summary>
        ///    Gets the &quot;free device storage&quot; label.  ///  Looks up a localized string similar to Free:.
        /// </summary>
        public static string LabelFree {
            get {
                return GetString("LabelFree");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the scoped service creation.  ///  Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogManageLogsViewModelRefreshAsyncCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogManageLogsViewModelRefreshAsyncCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogManageLogsViewModelRefreshAsyncCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogManageLogsViewModelRefreshAsyncCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the files refreshing is started.  ///  Looks up a localized string similar to Search for logs....
        /// </summary>
        public static string LogManageLogsViewModelRefreshAsyncStart {
            get {
                return GetString("LogManageLogsViewModelRefreshAsyncStart");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the files refreshing failed.  ///  Looks up a localized string similar to Search for logs failed!.
        /// </summary>
        public static string LogManageLogsViewModelRefreshAsyncStopError {
            get {
                return GetString("LogManageLogsViewModelRefreshAsyncStopError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the files refreshing finished successfully.  ///  Looks up a localized string similar to Log file searching has been finished with success.
        /// </summary>
        public static string LogManageLogsViewModelRefreshAsyncStopSuccess {
            get {
                return GetString("LogManageLogsViewModelRefreshAsyncStopSuccess");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the scoped service creation.  ///  Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogManageLogsViewModelEraseLogsAsyncCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogManageLogsViewModelEraseLogsAsyncCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogManageLogsViewModelEraseLogsAsyncCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogManageLogsViewModelEraseLogsAsyncCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the logs deletion is started.  ///  Looks up a localized string similar to Remove logs....
        /// </summary>
        public static string LogManageLogsViewModelEraseLogsAsyncStart(object newLine) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogManageLogsViewModelEraseLogsAsyncStart", "newLine"), newLine);
        }

        /// <summary>
        ///    Looks up a localized string similar to Remove logs....
        /// </summary>
        public static string LogManageLogsViewModelEraseLogsAsyncStartFormatString {
            get {
                return _resourceManager.GetString("LogManageLogsViewModelEraseLogsAsyncStart") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the logs deletion has been canceled.  ///  Looks up a localized string similar to Logs are not removed: confirmation dialog closed!.
        /// </summary>
        public static string LogManageLogsViewModelEraseLogsAsyncStopCancel {
            get {
                return GetString("LogManageLogsViewModelEraseLogsAsyncStopCancel");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the logs deletion failed.  ///  Looks up a localized string similar to Logs erase failed!.
        /// </summary>
        public static string LogManageLogsViewModelEraseLogsAsyncStopError {
            get {
                return GetString("LogManageLogsViewModelEraseLogsAsyncStopError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the logs deletion finished successfully.  ///  Looks up a localized string similar to Logs have been successfully removed!.
        /// </summary>
        public static string LogManageLogsViewModelEraseLogsAsyncStopSuccess {
            get {
                return GetString("LogManageLogsViewModelEraseLogsAsyncStopSuccess");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the scoped service creation.  ///  Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogManageLogsViewModelEraseAllLogsAsyncCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogManageLogsViewModelEraseAllLogsAsyncCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogManageLogsViewModelEraseAllLogsAsyncCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogManageLogsViewModelEraseAllLogsAsyncCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the logs deletion is started.  ///  Looks up a localized string similar to Remove all logs....
        /// </summary>
        public static string LogManageLogsViewModelEraseAllLogsAsyncStart(object newLine) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogManageLogsViewModelEraseAllLogsAsyncStart", "newLine"), newLine);
        }

        /// <summary>
        ///    Looks up a localized string similar to Remove all logs....
        /// </summary>
        public static string LogManageLogsViewModelEraseAllLogsAsyncStartFormatString {
            get {
                return _resourceManager.GetString("LogManageLogsViewModelEraseAllLogsAsyncStart") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the logs deletion has been canceled.  ///  Looks up a localized string similar to All logs are not removed: confirmation dialog closed!.
        /// </summary>
        public static string LogManageLogsViewModelEraseAllLogsAsyncStopCancel {
            get {
                return GetString("LogManageLogsViewModelEraseAllLogsAsyncStopCancel");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the logs deletion failed.  ///  Looks up a localized string similar to Logs erase failed!.
        /// </summary>
        public static string LogManageLogsViewModelEraseAllLogsAsyncStopError {
            get {
                return GetString("LogManageLogsViewModelEraseAllLogsAsyncStopError");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the logs deletion finished successfully.  ///  Looks up a localized string similar to Logs have been successfully removed!.
        /// </summary>
        public static string LogManageLogsViewModelEraseAllLogsAsyncStopSuccess {
            get {
                return GetString("LogManageLogsViewModelEraseAllLogsAsyncStopSuccess");
            }
        }

        /// <summary>
        ///    Gets the &apos;Open firmware archive&apos; title.  ///  Looks up a localized string similar to Open firmware archive.
        /// </summary>
        public static string LabelFilePickerTitleOpenFirmwareFile {
            get {
                return GetString("LabelFilePickerTitleOpenFirmwareFile");
            }
        }
        
        /// <summary>
        ///    Gets value of the &quot;ZIP archive&quot; file type.  ///  Looks up a localized string similar to ZIP(*.zip) Archive.
        /// </summary>
        public static string LabelArchive {
            get {
                return GetString("LabelArchive");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the scoped service creation.  ///  Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSshClientServiceDownloadFileAsyncCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceDownloadFileAsyncCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSshClientServiceDownloadFileAsyncCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceDownloadFileAsyncCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that search for logs has been started.  ///  Looks up a localized string similar to Trying to download log file....
        /// </summary>
        public static string LogSshClientServiceDownloadFileAsyncStart(object newLine) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceDownloadFileAsyncStart", "newLine"), newLine);
        }

        /// <summary>
        ///    Looks up a localized string similar to Trying to download log file....
        /// </summary>
        public static string LogSshClientServiceDownloadFileAsyncStartFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceDownloadFileAsyncStart") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the file downloading has been canceled.  ///  Looks up a localized string similar to &apos;{path}&apos; file downloading has been canceled!.
        /// </summary>
        public static string LogSshClientServiceDownloadFileAsyncStopCancel(object path) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceDownloadFileAsyncStopCancel", "path"), path);
        }

        /// <summary>
        ///    Looks up a localized string similar to &apos;{path}&apos; file downloading has been canceled!.
        /// </summary>
        public static string LogSshClientServiceDownloadFileAsyncStopCancelFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceDownloadFileAsyncStopCancel") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the file downloading failed.  ///  Looks up a localized string similar to &apos;{path}&apos; file downloading failed!.
        /// </summary>
        public static string LogSshClientServiceDownloadFileAsyncStopError(object path) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceDownloadFileAsyncStopError", "path"), path);
        }

        /// <summary>
        ///    Looks up a localized string similar to &apos;{path}&apos; file downloading failed!.
        /// </summary>
        public static string LogSshClientServiceDownloadFileAsyncStopErrorFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceDownloadFileAsyncStopError") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the file downloading finished successfully.  ///  Looks up a localized string similar to &apos;{path}&apos; file has been downloaded successfully.
        /// </summary>
        public static string LogSshClientServiceDownloadFileAsyncStopSuccess(object path) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceDownloadFileAsyncStopSuccess", "path"), path);
        }

        /// <summary>
        ///    Looks up a localized string similar to &apos;{path}&apos; file has been downloaded successfully.
        /// </summary>
        public static string LogSshClientServiceDownloadFileAsyncStopSuccessFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceDownloadFileAsyncStopSuccess") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the scoped service creation.  ///  Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSshClientServiceDeleteFileAsyncCreateScope(object serviceName) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceDeleteFileAsyncCreateScope", "serviceName"), serviceName);
        }

        /// <summary>
        ///    Looks up a localized string similar to Create a scope for service &apos;{serviceName}&apos;.
        /// </summary>
        public static string LogSshClientServiceDeleteFileAsyncCreateScopeFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceDeleteFileAsyncCreateScope") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that logs removing has been started.  ///  Looks up a localized string similar to Trying to remove log file....
        /// </summary>
        public static string LogSshClientServiceDeleteFileAsyncStart(object newLine) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceDeleteFileAsyncStart", "newLine"), newLine);
        }

        /// <summary>
        ///    Looks up a localized string similar to Trying to remove log file....
        /// </summary>
        public static string LogSshClientServiceDeleteFileAsyncStartFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceDeleteFileAsyncStart") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that removing of file has been cancelled.  ///  Looks up a localized string similar to &apos;{path}&apos; file removing has been canceled!.
        /// </summary>
        public static string LogSshClientServiceDeleteFileAsyncStopCancel(object path) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceDeleteFileAsyncStopCancel", "path"), path);
        }

        /// <summary>
        ///    Looks up a localized string similar to &apos;{path}&apos; file removing has been canceled!.
        /// </summary>
        public static string LogSshClientServiceDeleteFileAsyncStopCancelFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceDeleteFileAsyncStopCancel") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that file removing has failed.  ///  Looks up a localized string similar to &apos;{path}&apos; file removing failed!.
        /// </summary>
        public static string LogSshClientServiceDeleteFileAsyncStopError(object path) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceDeleteFileAsyncStopError", "path"), path);
        }

        /// <summary>
        ///    Looks up a localized string similar to &apos;{path}&apos; file removing failed!.
        /// </summary>
        public static string LogSshClientServiceDeleteFileAsyncStopErrorFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceDeleteFileAsyncStopError") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating that the file removing has finished successfully.  ///  Looks up a localized string similar to &apos;{path}&apos; file has been removed successfully.
        /// </summary>
        public static string LogSshClientServiceDeleteFileAsyncStopSuccess(object path) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogSshClientServiceDeleteFileAsyncStopSuccess", "path"), path);
        }

        /// <summary>
        ///    Looks up a localized string similar to &apos;{path}&apos; file has been removed successfully.
        /// </summary>
        public static string LogSshClientServiceDeleteFileAsyncStopSuccessFormatString {
            get {
                return _resourceManager.GetString("LogSshClientServiceDeleteFileAsyncStopSuccess") ?? String.Empty;
            }
        }

        /// <summary>
        ///    Gets value of the &quot;CSV file&quot; file type.  ///  Looks up a localized string similar to CSV(*.csv) File.
        /// </summary>
        public static string LabelExtensionCsv {
            get {
                return GetString("LabelExtensionCsv");
            }
        }
        
        /// <summary>
        ///    Gets value of the &quot;LOG file&quot; file type.  ///  Looks up a localized string similar to LOG(*.log) File.
        /// </summary>
        public static string LabelExtensionLog {
            get {
                return GetString("LabelExtensionLog");
            }
        }
        
        /// <summary>
        ///    Gets value of the &quot;RAW file&quot; file type.  ///  Looks up a localized string similar to RAW(*.raw) File.
        /// </summary>
        public static string LabelExtensionRaw {
            get {
                return GetString("LabelExtensionRaw");
            }
        }
        
        /// <summary>
        ///    Gets value of the &quot;SGY file&quot; file type.  ///  Looks up a localized string similar to SGY(*.sgy) File.
        /// </summary>
        public static string LabelExtensionSgy {
            get {
                return GetString("LabelExtensionSgy");
            }
        }
        
        /// <summary>
        ///    Gets value of the &quot;TXT file&quot; file type.  ///  Looks up a localized string similar to TXT(*.txt) File.
        /// </summary>
        public static string LabelExtensionTxt {
            get {
                return GetString("LabelExtensionTxt");
            }
        }
        
        /// <summary>
        ///    Gets the log message indicating the obstacle avoidance data received from the device and dispatched successfully.  ///  Looks up a localized string similar to Obstacle Avoidance Status Type: {newLine}.
        /// </summary>
        public static string LogDataHolderDispatchDataObstacleAvoidanceStatusType(object newLine) {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetString("LogDataHolderDispatchDataObstacleAvoidanceStatusType", "newLine"), newLine);
        }

        /// <summary>
        ///    Looks up a localized string similar to Obstacle Avoidance Status Type: {newLine}.
        /// </summary>
        public static string LogDataHolderDispatchDataObstacleAvoidanceStatusTypeFormatString {
            get {
                return _resourceManager.GetString("LogDataHolderDispatchDataObstacleAvoidanceStatusType") ?? String.Empty;
            }
        }
        
        /// <summary>
        ///    Replaces named formatters with positional ones (e.g. {foo} -&gt; {0}).
        /// </summary>
        /// <remarks>
        ///    This is necessary as the translators cannot safely change the number of parameters or their
        ///    order, while also ensuring that localized string parameters correspond with the ordering of
        ///    all our other parameters. e.g. `string.Format(Properties.Resources.Ciao, bar.Length, foo)`.
        /// </remarks>
        internal static string GetString(string name, params string[] formatterNames) {
            var value = _resourceManager.GetString(name) ?? String.Empty;

            for (var i = 0; i < formatterNames.Length; i++)
            {
                value = value.Replace("{" + formatterNames[i] + "}", $"{{{i}}}");
            }

            return value;
        }
    }
}

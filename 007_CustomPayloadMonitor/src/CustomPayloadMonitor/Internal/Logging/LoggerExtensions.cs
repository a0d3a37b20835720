/*
 * Turns the application's logging calls into fixed, cached entries, each with its own event id,
 * level and format text, all built once when the type first initializes. Field initializers run
 * first and create one LoggerMessage delegate per event. The static constructor then takes
 * ILoggerFactory from the generic host and fills s_loggers with one ILogger per LoggerName member,
 * and GetLogger hands those out by category string. Each extension method calls its delegate on
 * the caller's ILogger. Many then also fetch IUserInterfaceLogger from the host and write a
 * plain-text copy for the user interface. The methods that return a scope give back a disposable,
 * meant to wrap a start/stop pair of events.
 */
using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Logging;
using CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Payloads.Implementations;
using static CustomPayloadMonitor.Payloads.PayloadSubsystem;
using CustomPayloadMonitor.Properties;
using CustomPayloadMonitor.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Renci.SshNet.Sftp;
using Stat.Common;
using Stat.Hosting.Avalonia;
using Stat.Logging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;

using EventId = Microsoft.Extensions.Logging.EventId;
using ILogger = Microsoft.Extensions.Logging.ILogger;
using ILoggerFactory = Microsoft.Extensions.Logging.ILoggerFactory;
using LogLevel = Microsoft.Extensions.Logging.LogLevel;
using LoggerFactoryExtensions = Microsoft.Extensions.Logging.LoggerFactoryExtensions;
using LoggerMessage = Microsoft.Extensions.Logging.LoggerMessage;
using NullLogger = Microsoft.Extensions.Logging.Abstractions.NullLogger;

namespace CustomPayloadMonitor.Internal.Logging;

/// <summary>
/// Provides a structured logging extensions.
/// </summary>
/// <remarks>
/// <para>
/// Logging extensions are inspired by <i>High performance logging</i>. See https://learn.microsoft.com/en-us/dotnet/core/extensions/high-performance-logging
/// and https://stackoverflow.com/questions/51719484/avoid-allocations-with-string-createformatprovider-and-params-object-values/64572019#64572019 for more information.
/// </para>
/// </remarks>
[Localizable(false)]
[SuppressMessage("Blocker Code Smell", "S927:Parameter names should match base declaration and other partial definitions", Justification = "<Pending>")]
internal static class LoggerExtensions
{
    #region Fields

    /// <summary>
    /// Cache of one ILogger per LoggerName member, filled only by the static constructor and read
    /// only by GetLogger. Static field initializers run in textual order before the static
    /// constructor body, so this empty dictionary exists by the time the constructor adds to it.
    /// After initialization nothing writes to it again, so the dictionary is only read from then
    /// on.
    /// </summary>
    private static readonly Dictionary<LoggerName, ILogger> s_loggers = [];

    #region DownloadAndInstallOnVersion3

    /// <summary>
    /// LoggerMessage.Define parses the format text once, here, and returns a delegate that first
    /// checks logger.IsEnabled for its level and formats nothing when that level is off. Define
    /// counts the placeholders in the text against the number of type arguments. Here there are
    /// none, so the resource must have no placeholders, or Define throws. Because this runs in a
    /// static initializer, such a throw makes every later use of the class fail with
    /// TypeInitializationException. The event name comes from nameof, so renaming the extension
    /// method also renames the event.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_downloadAndInstallOnVersion3InstallationStarted = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 0,
            name: nameof(DownloadAndInstallOnVersion3InstallationStarted)),
        formatString: Resources.LogDownloadAndInstallOnVersion3InstallationStarted);

    /// <summary>
    /// The only value is the status text, so the format resource must hold exactly one placeholder.
    /// The paired method gives the UI the caller's raw status instead of this template, so the two
    /// outputs can read differently.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_downloadAndInstallOnVersion3DisplayUpdateStatus = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 1,
            name: nameof(DownloadAndInstallOnVersion3DisplayUpdateStatus)),
        formatString: Resources.LogDownloadAndInstallOnVersion3DisplayUpdateStatusFormatString);

    #endregion DownloadAndInstallOnVersion3
    #region FirmwareUpdatePresenter

    /// <summary>
    /// Event ids 2 to 15 cover the firmware update presenter in the order declared here. This first
    /// one takes no values, and its paired method reuses the same resource property, read afresh at
    /// call time, as the UI message.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_firmwareUpdatePresenterUpdateAsyncUploadingLicense = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 2,
            name: nameof(FirmwareUpdatePresenterUpdateAsyncUploadingLicense)),
        formatString: Resources.LogFirmwareUpdatePresenterUpdateAsyncUploadingLicense);

    /// <summary>
    /// The paired method sends this same resource text to the UI under the SkyHub category. Editing
    /// the resource entry therefore changes both the structured log and the UI copy.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_firmwareUpdatePresenterUpdateAsyncUploadingFirmware = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 3,
            name: nameof(FirmwareUpdatePresenterUpdateAsyncUploadingFirmware)),
        formatString: Resources.LogFirmwareUpdatePresenterUpdateAsyncUploadingFirmware);

    /// <summary>
    /// Carries only the optional exception as extra detail, and the paired method hands that
    /// exception to both the structured entry and the UI writer.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_firmwareUpdatePresenterUpdateAsyncUploadingFirmwareDependencies = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 4,
            name: nameof(FirmwareUpdatePresenterUpdateAsyncUploadingFirmwareDependencies)),
        formatString: Resources.LogFirmwareUpdatePresenterUpdateAsyncUploadingFirmwareDependencies);

    /// <summary>
    /// The template is parsed once, at type initialization, while the paired method reads the
    /// resource property again on every call for the UI. So any change in what that property
    /// returns after startup shows up only in the UI copy.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_firmwareUpdatePresenterUpdateAsyncUnpackingFirmware = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 5,
            name: nameof(FirmwareUpdatePresenterUpdateAsyncUnpackingFirmware)),
        formatString: Resources.LogFirmwareUpdatePresenterUpdateAsyncUnpackingFirmware);

    /// <summary>
    /// Ids are fixed numbers, not positions. A new event added anywhere in this class must take an
    /// id that is still free, and the first free one is 120, because 118 and 119 are already used
    /// further down.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_firmwareUpdatePresenterUpdateAsyncUnpackingFirmwareDependencies = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 6,
            name: nameof(FirmwareUpdatePresenterUpdateAsyncUnpackingFirmwareDependencies)),
        formatString: Resources.LogFirmwareUpdatePresenterUpdateAsyncUnpackingFirmwareDependencies);

    /// <summary>
    /// Argument-free like its neighbours, so Define returns an Action that takes just the logger
    /// and an exception, and the paired method passes nothing else.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_firmwareUpdatePresenterUpdateAsyncInstalling = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 7,
            name: nameof(FirmwareUpdatePresenterUpdateAsyncInstalling)),
        formatString: Resources.LogFirmwareUpdatePresenterUpdateAsyncInstalling);

    /// <summary>
    /// The only event in the presenter block that carries a value. The caller's error text fills
    /// its one placeholder, and the paired method passes that same text, unformatted, to the UI at
    /// Error level.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_firmwareUpdatePresenterUpdateAsyncFailed = LoggerMessage.Define<string>(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 8,
            name: nameof(FirmwareUpdatePresenterUpdateAsyncFailed)),
        formatString: Resources.LogFirmwareUpdatePresenterUpdateAsyncFailedFormatString);

    /// <summary>
    /// Success of the update sequence. It carries no values, so the structured text and the UI copy
    /// both come from the same resource entry.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_firmwareUpdatePresenterUpdateAsyncSuccessfullyInstalled = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 9,
            name: nameof(FirmwareUpdatePresenterUpdateAsyncSuccessfullyInstalled)),
        formatString: Resources.LogFirmwareUpdatePresenterUpdateAsyncSuccessfullyInstalled);

    /// <summary>
    /// Opens the reboot reporting. Event 11 is its normal end, and events 12 and 13 are the failure
    /// endings.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_firmwareUpdatePresenterPerformRebootRebooting = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 10,
            name: nameof(FirmwareUpdatePresenterPerformRebootRebooting)),
        formatString: Resources.LogFirmwareUpdatePresenterPerformRebootRebooting);

    /// <summary>
    /// Marks the reboot as done. Adding a value such as a duration would need a new type argument
    /// and a matching placeholder in the resource, changed together, or initialization fails.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_firmwareUpdatePresenterPerformRebootRebooted = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 11,
            name: nameof(FirmwareUpdatePresenterPerformRebootRebooted)),
        formatString: Resources.LogFirmwareUpdatePresenterPerformRebootRebooted);

    /// <summary>
    /// Logged at Error. Whatever exception the caller passes is attached to the structured entry
    /// and also forwarded to the UI writer.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_firmwareUpdatePresenterPerformRebootError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 12,
            name: nameof(FirmwareUpdatePresenterPerformRebootError)),
        formatString: Resources.LogFirmwareUpdatePresenterPerformRebootError);

    /// <summary>
    /// Kept as a separate id from event 12, so that log sinks or filters keyed on event id can tell
    /// a reboot timeout from other reboot failures.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_firmwareUpdatePresenterPerformRebootTimeoutError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 13,
            name: nameof(FirmwareUpdatePresenterPerformRebootTimeoutError)),
        formatString: Resources.LogFirmwareUpdatePresenterPerformRebootTimeoutError);

    /// <summary>
    /// Together with event 15 this forms a start/success pair. The presenter block has no failure
    /// event for this step.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_firmwareUpdatePresenterStopSkyHubServiceStart = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 14,
            name: nameof(FirmwareUpdatePresenterStopSkyHubServiceStart)),
        formatString: Resources.LogFirmwareUpdatePresenterStopSkyHubServiceStart);

    /// <summary>
    /// The last presenter id. The version checker block continues at 16, so presenter events added
    /// later must take free ids instead.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_firmwareUpdatePresenterStopSkyHubServiceStopSuccess = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 15,
            name: nameof(FirmwareUpdatePresenterStopSkyHubServiceStopSuccess)),
        formatString: Resources.LogFirmwareUpdatePresenterStopSkyHubServiceStopSuccess);

    #endregion FirmwareUpdatePresenter
    #region FirmwareVersionChecker

    private static readonly Action<ILogger, ushort, ushort, ushort, ushort, Exception?> s_firmwareVersionCheckerCheckCompatibilityAndDisplayVersionInformation = LoggerMessage.Define<ushort, ushort, ushort, ushort>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 16,
            name: nameof(FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionInformation)),
        formatString: Resources.LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionInformationFormatString);

    /// <summary>
    /// An Error with no values. What went missing is not named in the entry, so only an exception
    /// passed by the caller can add detail.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_firmwareVersionCheckerCheckCompatibilityAndDisplayVersionChangelogMissingError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 17,
            name: nameof(FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionChangelogMissingError)),
        formatString: Resources.LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionChangelogMissingError);

    /// <summary>
    /// Kept apart from event 21, so firmware rejected as obsolete and firmware rejected as
    /// incompatible can be told apart by id alone.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_firmwareVersionCheckerCheckCompatibilityAndDisplayVersionObsoleteError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 18,
            name: nameof(FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionObsoleteError)),
        formatString: Resources.LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionObsoleteError);

    /// <summary>
    /// Cancellation is logged at Information, not Error. A sink filtering at Warning or above
    /// therefore drops it but still keeps events 20 and 21.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_firmwareVersionCheckerCheckCompatibilityAndDisplayVersionCanceled = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 19,
            name: nameof(FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionCanceled)),
        formatString: Resources.LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionCanceled);

    /// <summary>
    /// The general failure of the compatibility check. The cause reaches the log only through the
    /// exception argument.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_firmwareVersionCheckerCheckCompatibilityAndDisplayVersionFailed = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 20,
            name: nameof(FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionFailed)),
        formatString: Resources.LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionFailed);

    /// <summary>
    /// The last version-checker id. Like events 17, 18 and 20, its UI copy is sent at Error.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_firmwareVersionCheckerCheckCompatibilityAndDisplayVersionNotCompatible = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 21,
            name: nameof(FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionNotCompatible)),
        formatString: Resources.LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionNotCompatible);

    #endregion FirmwareVersionChecker
    #region GprDataHolder

    /// <summary>
    /// One string value, the message. Unlike most mirrored events, the paired method lets its
    /// caller choose the UI category, instead of using a LoggerName member.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_gprDataHolderDispatchDataTextMessage = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 22,
            name: nameof(GprDataHolderDispatchDataTextMessage)),
        formatString: Resources.LogGprDataHolderDispatchDataTextMessageFormatString);

    #endregion GprDataHolder
    #region RadarCommandSender

    /// <summary>
    /// Two strings, bound in the order command info then destination. Because binding is by
    /// position, reordering the placeholders in the resource would not reorder the values, only
    /// what their names suggest.
    /// </summary>
    private static readonly Action<ILogger, string, string, Exception?> s_radarCommandSenderSendCommand = LoggerMessage.Define<string, string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 23,
            name: nameof(RadarCommandSenderSendCommand)),
        formatString: Resources.LogRadarCommandSenderSendCommandFormatString);

    /// <summary>
    /// One value, the command name. The paired method writes it to the ILogger only; sending and
    /// success of a radar command never reach the UI.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_radarCommandSenderSendCommandSuccess = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 24,
            name: nameof(RadarCommandSenderSendCommandSuccess)),
        formatString: Resources.LogRadarCommandSenderSendCommandSuccessFormatString);

    /// <summary>
    /// An Error carrying the command name. The UI copy is built by a separate resource method,
    /// Resources.LogRadarCommandSenderSendCommandError, so the two texts may differ.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_radarCommandSenderSendCommandError = LoggerMessage.Define<string>(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 25,
            name: nameof(RadarCommandSenderSendCommandError)),
        formatString: Resources.LogRadarCommandSenderSendCommandErrorFormatString);

    /// <summary>
    /// An Error with the command name and then a status string. The same pair is passed to the UI
    /// resource method in the same order.
    /// </summary>
    private static readonly Action<ILogger, string, string, Exception?> s_radarCommandSenderSendCommandStatusError = LoggerMessage.Define<string, string>(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 26,
            name: nameof(RadarCommandSenderSendCommandStatusError)),
        formatString: Resources.LogRadarCommandSenderSendCommandStatusErrorFormatString);

    /// <summary>
    /// Carries an exception message as plain text, next to the optional exception object. So the
    /// message still appears when the caller has only the text and no exception instance.
    /// </summary>
    private static readonly Action<ILogger, string, string, Exception?> s_radarCommandSenderSendCommandExceptionError = LoggerMessage.Define<string, string>(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 27,
            name: nameof(RadarCommandSenderSendCommandExceptionError)),
        formatString: Resources.LogRadarCommandSenderSendCommandExceptionErrorFormatString);

    #endregion RadarCommandSender
    #region Shared

    /// <summary>
    /// Shared by more than one caller, so this id alone does not identify where the error came
    /// from. Its UI copy goes under the General category instead of SkyHub.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_minMaxError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 28,
            name: nameof(MinMaxError)),
        formatString: Resources.LogMinMaxError);

    #endregion Shared
    #region LicenseToolViewModel

    /// <summary>
    /// The license tool block uses ids 29 to 34: start, success and error of an update, then
    /// checking, getting and error of a read.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_licenseToolViewModelUpdateLicenseFileAsyncStart = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 29,
            name: nameof(LicenseToolViewModelUpdateLicenseFileAsyncStart)),
        formatString: Resources.LogLicenseToolViewModelUpdateLicenseFileAsyncStart);

    /// <summary>
    /// The success ending of the update started by event 29. It is logged at Information and
    /// mirrored to the UI.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_licenseToolViewModelUpdateLicenseFileAsyncStopSuccess = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 30,
            name: nameof(LicenseToolViewModelUpdateLicenseFileAsyncStopSuccess)),
        formatString: Resources.LogLicenseToolViewModelUpdateLicenseFileAsyncStopSuccess);

    /// <summary>
    /// The Error ending of that same update, reported in place of event 30. The cause comes only
    /// from the exception argument.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_licenseToolViewModelUpdateLicenseFileAsyncStopError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 31,
            name: nameof(LicenseToolViewModelUpdateLicenseFileAsyncStopError)),
        formatString: Resources.LogLicenseToolViewModelUpdateLicenseFileAsyncStopError);

    /// <summary>
    /// First step of the license read. It and event 33 are Information, while event 34 reports the
    /// failure at Error.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_licenseToolViewModelGetLicenseFileAsyncChecking = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 32,
            name: nameof(LicenseToolViewModelGetLicenseFileAsyncChecking)),
        formatString: Resources.LogLicenseToolViewModelGetLicenseFileAsyncChecking);

    /// <summary>
    /// The second read step, with no values. The UI copy is the resource text unchanged.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_licenseToolViewModelGetLicenseFileAsyncGetting = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 33,
            name: nameof(LicenseToolViewModelGetLicenseFileAsyncGetting)),
        formatString: Resources.LogLicenseToolViewModelGetLicenseFileAsyncGetting);

    /// <summary>
    /// An Error with no values. The paired method forwards the exception to both the structured
    /// entry and the UI writer.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_licenseToolViewModelGetLicenseFileAsyncError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 34,
            name: nameof(LicenseToolViewModelGetLicenseFileAsyncError)),
        formatString: Resources.LogLicenseToolViewModelGetLicenseFileAsyncError);

    #endregion LicenseToolViewModel
    #region SkyHubViewModel

    /// <summary>
    /// Opens the SkyHub view-model block, ids 35 to 40. This one reports at Error with no values
    /// that no firmware was found.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_skyHubViewModelFindFirmwareStopError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 35,
            name: nameof(SkyHubViewModelFindFirmwareStopError)),
        formatString: Resources.LogSkyHubViewModelFindFirmwareStopError);

    /// <summary>
    /// The only Information event of this block; every other id from 35 to 40 is Error.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_skyHubViewModelRebootStarted = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 36,
            name: nameof(SkyHubViewModelRebootStarted)),
        formatString: Resources.LogSkyHubViewModelRebootStarted);

    /// <summary>
    /// The Error ending of the reboot that event 36 announced.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_skyHubViewModelRebootStopError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 37,
            name: nameof(SkyHubViewModelRebootStopError)),
        formatString: Resources.LogSkyHubViewModelRebootStopError);

    /// <summary>
    /// Carries the SSH error text as its one value. The paired method builds the UI copy through a
    /// resource method that takes the same text.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_skyHubViewModelGetDeviceVersionSshStopError = LoggerMessage.Define<string>(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 38,
            name: nameof(SkyHubViewModelGetDeviceVersionSshStopError)),
        formatString: Resources.LogSkyHubViewModelGetDeviceVersionSshStopErrorFormatString);

    /// <summary>
    /// Kept apart from events 38 and 40, so a device version outside the supported range can be
    /// picked out by id without reading the message.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_skyHubViewModelGetDeviceVersionOutOfSupportStopError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 39,
            name: nameof(SkyHubViewModelGetDeviceVersionOutOfSupportStopError)),
        formatString: Resources.LogSkyHubViewModelGetDeviceVersionOutOfSupportStopError);

    /// <summary>
    /// The generic failure of the device version query, used when neither the SSH nor the
    /// out-of-support case applies.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_skyHubViewModelGetDeviceVersionStopError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 40,
            name: nameof(SkyHubViewModelGetDeviceVersionStopError)),
        formatString: Resources.LogSkyHubViewModelGetDeviceVersionStopError);

    #endregion SkyHubViewModel
    #region ManageLogsViewModel

    /// <summary>
    /// Error with no values. This ManageLogsViewModel block covers ids 41 to 48, and a second block
    /// further down continues at 103.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_manageLogsViewModelDownloadError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 41,
            name: nameof(ManageLogsViewModelDownloadError)),
        formatString: Resources.LogManageLogsViewModelDownloadError);

    /// <summary>
    /// Records the name of the file being erased as its only value. The UI copy is built from the
    /// same name by a resource method.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_manageLogsViewModelEraseStart = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 42,
            name: nameof(ManageLogsViewModelEraseStart)),
        formatString: Resources.LogManageLogsViewModelEraseStartFormatString);

    /// <summary>
    /// The success ending of the erase that event 42 began. The file name is not repeated, so
    /// matching them relies on order or scope.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_manageLogsViewModelEraseStopSuccess = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 43,
            name: nameof(ManageLogsViewModelEraseStopSuccess)),
        formatString: Resources.LogManageLogsViewModelEraseStopSuccess);

    /// <summary>
    /// The Error ending of that erase. The exception is passed through to both outputs.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_manageLogsViewModelEraseStopError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 44,
            name: nameof(ManageLogsViewModelEraseStopError)),
        formatString: Resources.LogManageLogsViewModelEraseStopError);

    /// <summary>
    /// Cancelling an erase is logged at Information, so it is not counted with the error entries.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_manageLogsViewModelEraseStopCancel = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 45,
            name: nameof(ManageLogsViewModelEraseStopCancel)),
        formatString: Resources.LogManageLogsViewModelEraseStopCancel);

    /// <summary>
    /// Records the name of the file being downloaded. The placeholder count must stay at one,
    /// because Define is given one type argument.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_manageLogsViewModelDownloadAsyncStart = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 46,
            name: nameof(ManageLogsViewModelDownloadAsyncStart)),
        formatString: Resources.LogManageLogsViewModelDownloadAsyncStartFormatString);

    /// <summary>
    /// The success ending of the download that event 46 began.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_manageLogsViewModelDownloadAsyncStopSuccess = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 47,
            name: nameof(ManageLogsViewModelDownloadAsyncStopSuccess)),
        formatString: Resources.LogManageLogsViewModelDownloadAsyncStopSuccess);

    /// <summary>
    /// The Error ending of that download, with its own id separate from event 41, which the
    /// separate download error method logs.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_manageLogsViewModelDownloadAsyncStopError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 48,
            name: nameof(ManageLogsViewModelDownloadAsyncStopError)),
        formatString: Resources.LogManageLogsViewModelDownloadAsyncStopError);

    #endregion ManageLogsViewModel
    #region SettingsService

    /// <summary>
    /// DefineScope takes no level and no id. Its delegate formats the service name into the scope
    /// state, and the logging providers attach that state to every entry written until the returned
    /// object is disposed. The text is fetched by key through GetString, so a misspelled key is not
    /// caught when compiling.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_settingsServiceCreateCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogSettingsServiceCreateCreateScope"));

    /// <summary>
    /// The resource method receives Environment.NewLine while this text is built, once, at type
    /// initialization. Whatever string it returns must still hold exactly one placeholder, for the
    /// Defined or NotDefined marker.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_settingsServiceCreate = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 49,
            name: nameof(SettingsServiceCreate)),
        formatString: Resources.LogSettingsServiceCreate(Environment.NewLine));

    /// <summary>
    /// Scope for reading the settings. Like every scope in this class it takes one string, the
    /// service name, and has no event id.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_settingsServiceGetSettingsCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogSettingsServiceGetSettingsCreateScope"));

    /// <summary>
    /// Logged at Trace, so unless the logger's minimum level is Trace the delegate returns before
    /// any formatting happens.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_settingsServiceGetSettingsStart = LoggerMessage.Define(
        logLevel: LogLevel.Trace,
        eventId: new EventId(
            id: 50,
            name: nameof(SettingsServiceGetSettingsStart)),
        formatString: Resources.LogSettingsServiceGetSettingsStart);

    /// <summary>
    /// Closes event 50, also at Trace, so reading settings leaves no trace at Information or above.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_settingsServiceGetSettingsStopSuccess = LoggerMessage.Define(
        logLevel: LogLevel.Trace,
        eventId: new EventId(
            id: 51,
            name: nameof(SettingsServiceGetSettingsStopSuccess)),
        formatString: Resources.LogSettingsServiceGetSettingsStopSuccess);

    /// <summary>
    /// Scope for saving the settings. The caller disposes it after the save events, so they share
    /// the scope state.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_settingsServiceSaveSettingsCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogSettingsServiceSaveSettingsCreateScope"));

    /// <summary>
    /// Starts at Trace while its success, event 53, is Information. So with a minimum level of
    /// Information a save shows only its completion.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_settingsServiceSaveSettingsStart = LoggerMessage.Define(
        logLevel: LogLevel.Trace,
        eventId: new EventId(
            id: 52,
            name: nameof(SettingsServiceSaveSettingsStart)),
        formatString: Resources.LogSettingsServiceSaveSettingsStart);

    /// <summary>
    /// Completion of a save, at Information. It is written to the ILogger only, with no UI copy.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_settingsServiceSaveSettingsStopSuccess = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 53,
            name: nameof(SettingsServiceSaveSettingsStopSuccess)),
        formatString: Resources.LogSettingsServiceSaveSettingsStopSuccess);

    /// <summary>
    /// Scope for loading the settings. Entries logged while it is open carry the service name.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_settingsServiceLoadSettingsCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogSettingsServiceLoadSettingsCreateScope"));

    /// <summary>
    /// Loading follows the same split as saving: the start is at Trace and the success is at
    /// Information.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_settingsServiceLoadSettingsStart = LoggerMessage.Define(
        logLevel: LogLevel.Trace,
        eventId: new EventId(
            id: 54,
            name: nameof(SettingsServiceLoadSettingsStart)),
        formatString: Resources.LogSettingsServiceLoadSettingsStart);

    /// <summary>
    /// Success of the load at Information. Like the other settings events it has no UI copy.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_settingsServiceLoadSettingsStopSuccess = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 55,
            name: nameof(SettingsServiceLoadSettingsStopSuccess)),
        formatString: Resources.LogSettingsServiceLoadSettingsStopSuccess);

    /// <summary>
    /// The only Warning in the settings block. It takes no values, so any reason for it has to come
    /// from the exception.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_settingsServiceLoadSettingsWarning = LoggerMessage.Define(
        logLevel: LogLevel.Warning,
        eventId: new EventId(
            id: 56,
            name: nameof(SettingsServiceLoadSettingsWarning)),
        formatString: Resources.LogSettingsServiceLoadSettingsWarning);

    /// <summary>
    /// Scope for creating the default settings. Pair it with events 57 and 58 inside a using block.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_settingsServiceCreateDefaultSettingsCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogSettingsServiceCreateDefaultSettingsCreateScope"));

    /// <summary>
    /// Start of default-settings creation at Trace.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_settingsServiceCreateDefaultSettingsStart = LoggerMessage.Define(
        logLevel: LogLevel.Trace,
        eventId: new EventId(
            id: 57,
            name: nameof(SettingsServiceCreateDefaultSettingsStart)),
        formatString: Resources.LogSettingsServiceCreateDefaultSettingsStart);

    /// <summary>
    /// The last settings id. The metadata provider block continues at 59.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_settingsServiceCreateDefaultSettingsStopSuccess = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 58,
            name: nameof(SettingsServiceCreateDefaultSettingsStopSuccess)),
        formatString: Resources.LogSettingsServiceCreateDefaultSettingsStopSuccess);

    #endregion SettingsService
    #region MetadataProviderService

    /// <summary>
    /// Unlike the other scopes, this one reads its text through a typed resource member. The
    /// compiler checks that member, whereas a GetString key is only looked up at run time.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_metadataProviderServiceCreateCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.LogMetadataProviderServiceCreateCreateScopeFormatString);

    /// <summary>
    /// Takes no values, unlike the Create events that carry a value, which report whether their
    /// dependencies were supplied.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_metadataProviderServiceCreate = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 59,
            name: nameof(MetadataProviderServiceCreate)),
        formatString: Resources.LogMetadataProviderServiceCreate);

    /// <summary>
    /// Scope for loading metadata. Dispose it after event 61 or 62 so that both carry the service
    /// name.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_metadataProviderServiceLoadMetadataCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogMetadataProviderServiceLoadMetadataCreateScope"));

    /// <summary>
    /// Start of the metadata load at Trace.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_metadataProviderServiceLoadMetadataStart = LoggerMessage.Define(
        logLevel: LogLevel.Trace,
        eventId: new EventId(
            id: 60,
            name: nameof(MetadataProviderServiceLoadMetadataStart)),
        formatString: Resources.LogMetadataProviderServiceLoadMetadataStart);

    /// <summary>
    /// Success of the metadata load at Information.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_metadataProviderServiceLoadMetadataStopSuccess = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 61,
            name: nameof(MetadataProviderServiceLoadMetadataStopSuccess)),
        formatString: Resources.LogMetadataProviderServiceLoadMetadataStopSuccess);

    /// <summary>
    /// An Error that the paired method writes to the ILogger only. A failed metadata load never
    /// shows up in the UI.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_metadataProviderServiceLoadMetadataStopError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 62,
            name: nameof(MetadataProviderServiceLoadMetadataStopError)),
        formatString: Resources.LogMetadataProviderServiceLoadMetadataStopError);

    #endregion MetadataProviderService
    #region FactoryService

    /// <summary>
    /// Scope for building the factory service.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_factoryServiceCreateCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogFactoryServiceCreateCreateScope"));

    /// <summary>
    /// Three strings, each a Defined or NotDefined marker for one dependency, in the order metadata
    /// provider, settings service, service provider. The resource method receives
    /// Environment.NewLine when the text is built.
    /// </summary>
    private static readonly Action<ILogger, string, string, string, Exception?> s_factoryServiceCreate = LoggerMessage.Define<string, string, string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 63,
            name: nameof(FactoryServiceCreate)),
        formatString: Resources.LogFactoryServiceCreate(Environment.NewLine));

    #endregion FactoryService
    #region DataHolder

    /// <summary>
    /// Scope for building a data holder.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_dataHolderCreateCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogDataHolderCreateCreateScope"));

    /// <summary>
    /// One presence marker, for the owner passed to the data holder.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_dataHolderCreate = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 64,
            name: nameof(DataHolderCreate)),
        formatString: Resources.LogDataHolderCreate(Environment.NewLine));

    /// <summary>
    /// Takes the message type as a ushort and the raw byte array, both typed. At Trace, the array
    /// is handed over only when Trace is enabled for the logger, so no text is built otherwise.
    /// </summary>
    private static readonly Action<ILogger, ushort, byte[], Exception?> s_dataHolderDispatchData = LoggerMessage.Define<ushort, byte[]>(
        logLevel: LogLevel.Trace,
        eventId: new EventId(
            id: 65,
            name: nameof(DataHolderDispatchData)),
        formatString: Resources.LogDataHolderDispatchData(Environment.NewLine));

    /// <summary>
    /// Takes six values, the most LoggerMessage.Define accepts. The two enums stay typed in the
    /// entry and are turned into text only when it is formatted.
    /// </summary>
    private static readonly Action<ILogger, double, double, double, double, AlgorithmStatus, MissionState, Exception?> s_dataHolderDispatchDataTerrainFollowingStatusType = LoggerMessage.Define<double, double, double, double, AlgorithmStatus, MissionState>(
        logLevel: LogLevel.Trace,
        eventId: new EventId(
            id: 66,
            name: nameof(DataHolderDispatchDataTerrainFollowingStatusType)),
        formatString: Resources.LogDataHolderDispatchDataTerrainFollowingStatusType(Environment.NewLine));

    /// <summary>
    /// Needs seven values, one more than LoggerMessage.Define supports, so it goes through
    /// DefineExtensions.Define with positional arguments. The placeholder order in the resource
    /// must follow float, float, float, status, state, float, float.
    /// </summary>
    private static readonly Action<ILogger, float, float, float, AlgorithmStatus, MissionState, float, float, Exception?> s_dataHolderDispatchDataGrasshopperStatusType = DefineExtensions.Define<float, float, float, AlgorithmStatus, MissionState, float, float>(
        LogLevel.Trace,
        new EventId(
            id: 67,
            name: nameof(DataHolderDispatchDataGrasshopperStatusType)),
        Resources.LogDataHolderDispatchDataGrasshopperStatusType(Environment.NewLine));

    /// <summary>
    /// A float distance, two flags and the safe-action name as text. The method takes the name
    /// already converted to a string.
    /// </summary>
    private static readonly Action<ILogger, float, bool, bool, string, Exception?> s_dataHolderDispatchDataObstacleAvoidanceStatusType = LoggerMessage.Define<float, bool, bool, string>(
        logLevel: LogLevel.Trace,
        eventId: new EventId(
            id: 68,
            name: nameof(DataHolderDispatchDataObstacleAvoidanceStatusType)),
        formatString: Resources.LogDataHolderDispatchDataObstacleAvoidanceStatusType(Environment.NewLine));

    /// <summary>
    /// The only DataHolder event above Information. The others are one Information create event and
    /// four Trace dispatch events.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_dataHolderDispatchDataError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 69,
            name: nameof(DataHolderDispatchDataError)),
        formatString: Resources.LogDataHolderDispatchDataError);

    #endregion DataHolder
    #region DemoSkyHubService

    /// <summary>
    /// Scope for building the demo SkyHub service, whose events use ids 70 to 81.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_demoSkyHubServiceCreateCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogDemoSkyHubServiceCreateCreateScope"));

    /// <summary>
    /// One presence marker, for the metadata provider given to the demo service.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_demoSkyHubServiceCreate = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 70,
            name: nameof(DemoSkyHubServiceCreate)),
        formatString: Resources.LogDemoSkyHubServiceCreate(Environment.NewLine));

    /// <summary>
    /// Scope for the demo service's ExecuteAsync run.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_demoSkyHubServiceExecuteAsyncCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogDemoSkyHubServiceExecuteAsyncCreateScope"));

    /// <summary>
    /// Records only whether ExecuteAsync received a real stopping token, as a Defined or NotDefined
    /// marker.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_demoSkyHubServiceExecuteAsyncStart = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 71,
            name: nameof(DemoSkyHubServiceExecuteAsyncStart)),
        formatString: Resources.LogDemoSkyHubServiceExecuteAsyncStart(Environment.NewLine));

    /// <summary>
    /// Normal end of ExecuteAsync, at Information, with no UI copy.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_demoSkyHubServiceExecuteAsyncStopSuccess = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 72,
            name: nameof(DemoSkyHubServiceExecuteAsyncStopSuccess)),
        formatString: Resources.LogDemoSkyHubServiceExecuteAsyncStopSuccess);

    /// <summary>
    /// Error end of ExecuteAsync. The exception is the only detail it carries.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_demoSkyHubServiceExecuteAsyncStopError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 73,
            name: nameof(DemoSkyHubServiceExecuteAsyncStopError)),
        formatString: Resources.LogDemoSkyHubServiceExecuteAsyncStopError);

    /// <summary>
    /// Scope for the demo service's StopAsync.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_demoSkyHubServiceStopAsyncCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogDemoSkyHubServiceStopAsyncCreateScope"));

    /// <summary>
    /// Records the same kind of token marker as event 71, here for StopAsync.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_demoSkyHubServiceStopAsyncStart = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 74,
            name: nameof(DemoSkyHubServiceStopAsyncStart)),
        formatString: Resources.LogDemoSkyHubServiceStopAsyncStart(Environment.NewLine));

    /// <summary>
    /// Success ending of StopAsync.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_demoSkyHubServiceStopAsyncStopSuccess = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 75,
            name: nameof(DemoSkyHubServiceStopAsyncStopSuccess)),
        formatString: Resources.LogDemoSkyHubServiceStopAsyncStopSuccess);

    /// <summary>
    /// An Error from the demo service's receive path. It reaches the ILogger only.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_demoSkyHubServiceReceiveAsyncError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 76,
            name: nameof(DemoSkyHubServiceReceiveAsyncError)),
        formatString: Resources.LogDemoSkyHubServiceReceiveAsyncError);

    /// <summary>
    /// A Warning carrying the PayloadType value typed, so it is turned into text only when the
    /// entry is actually written.
    /// </summary>
    private static readonly Action<ILogger, PayloadType, Exception?> s_demoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadTypeWarning = LoggerMessage.Define<PayloadType>(
        logLevel: LogLevel.Warning,
        eventId: new EventId(
            id: 77,
            name: nameof(DemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadTypeWarning)),
        formatString: Resources.LogDemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadTypeWarningFormatString);

    /// <summary>
    /// Events 77 to 79 are unsupported-input warnings that differ only in which enum value they
    /// carry; this one carries a PayloadMessageType.
    /// </summary>
    private static readonly Action<ILogger, PayloadMessageType, Exception?> s_demoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadMessageTypeWarning = LoggerMessage.Define<PayloadMessageType>(
        logLevel: LogLevel.Warning,
        eventId: new EventId(
            id: 78,
            name: nameof(DemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadMessageTypeWarning)),
        formatString: Resources.LogDemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadMessageTypeWarningFormatString);

    /// <summary>
    /// Commands.Commands is the type named Commands inside the CustomPayloadMonitor.Commands
    /// namespace. A bare Commands at this point would resolve to the namespace, not the type.
    /// </summary>
    private static readonly Action<ILogger, Commands.Commands, Exception?> s_demoSkyHubServiceProcessMessagesQueueAsyncUnsupportedCommandWarning = LoggerMessage.Define<Commands.Commands>(
        logLevel: LogLevel.Warning,
        eventId: new EventId(
            id: 79,
            name: nameof(DemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedCommandWarning)),
        formatString: Resources.LogDemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedCommandWarningFormatString);

    /// <summary>
    /// An Error from the demo service's message queue loop.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_demoSkyHubServiceProcessMessagesQueueAsyncError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 80,
            name: nameof(DemoSkyHubServiceProcessMessagesQueueAsyncError)),
        formatString: Resources.LogDemoSkyHubServiceProcessMessagesQueueAsyncError);

    /// <summary>
    /// The last demo-service id, an Error with no values.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_demoSkyHubServiceTelemetryEmptySimulationAsyncError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 81,
            name: nameof(DemoSkyHubServiceTelemetryEmptySimulationAsyncError)),
        formatString: Resources.LogDemoSkyHubServiceTelemetryEmptySimulationAsyncError);

    #endregion DemoSkyHubService
    #region SshClientService

    /// <summary>
    /// Scope for building the SSH client service, whose events use ids 82 to 102.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_sshClientServiceCreateCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogSshClientServiceCreateCreateScope"));

    /// <summary>
    /// Unlike the other Create events that carry a value, its text is read by key through
    /// GetString. The entry must still hold one placeholder, for the settings-service marker.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_sshClientServiceCreate = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 82,
            name: nameof(SshClientServiceCreate)),
        formatString: Resources.GetString("LogSshClientServiceCreate"));

    /// <summary>
    /// Scope for detecting the SkyHub architecture.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_sshClientServiceGetSkyHubArchitectureAsyncCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogSshClientServiceGetSkyHubArchitectureAsyncCreateScope"));

    /// <summary>
    /// Records only the token presence marker.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_sshClientServiceGetSkyHubArchitectureAsyncStart = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 83,
            name: nameof(SshClientServiceGetSkyHubArchitectureAsyncStart)),
        formatString: Resources.LogSshClientServiceGetSkyHubArchitectureAsyncStart(Environment.NewLine));

    /// <summary>
    /// Carries the detected SkyHubArchitecture value typed. The paired method also passes it to a
    /// resource method for the UI copy.
    /// </summary>
    private static readonly Action<ILogger, SkyHubArchitecture, Exception?> s_sshClientServiceGetSkyHubArchitectureAsyncStopSuccess = LoggerMessage.Define<SkyHubArchitecture>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 84,
            name: nameof(SshClientServiceGetSkyHubArchitectureAsyncStopSuccess)),
        formatString: Resources.LogSshClientServiceGetSkyHubArchitectureAsyncStopSuccessFormatString);

    /// <summary>
    /// Cancellation of the architecture query, at Information.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_sshClientServiceGetSkyHubArchitectureAsyncStopCancel = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 85,
            name: nameof(SshClientServiceGetSkyHubArchitectureAsyncStopCancel)),
        formatString: Resources.LogSshClientServiceGetSkyHubArchitectureAsyncStopCancel);

    /// <summary>
    /// Error ending of the architecture query.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_sshClientServiceGetSkyHubArchitectureAsyncStopError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 86,
            name: nameof(SshClientServiceGetSkyHubArchitectureAsyncStopError)),
        formatString: Resources.LogSshClientServiceGetSkyHubArchitectureAsyncStopError);

    /// <summary>
    /// Scope for listing the log files.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_sshClientServiceFindAllLogFilesAsyncCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogSshClientServiceFindAllLogFilesAsyncCreateScope"));

    /// <summary>
    /// Start of the listing, with the token marker as its only value.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_sshClientServiceFindAllLogFilesAsyncStart = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 87,
            name: nameof(SshClientServiceFindAllLogFilesAsyncStart)),
        formatString: Resources.LogSshClientServiceFindAllLogFilesAsyncStart(Environment.NewLine));

    /// <summary>
    /// Takes an int count instead of the files themselves, so no file names enter this entry.
    /// </summary>
    private static readonly Action<ILogger, int, Exception?> s_sshClientServiceFindAllLogFilesAsyncStopSuccess = LoggerMessage.Define<int>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 88,
            name: nameof(SshClientServiceFindAllLogFilesAsyncStopSuccess)),
        formatString: Resources.LogSshClientServiceFindAllLogFilesAsyncStopSuccessFormatString);

    /// <summary>
    /// Cancellation of the listing.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_sshClientServiceFindAllLogFilesAsyncStopCancel = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 89,
            name: nameof(SshClientServiceFindAllLogFilesAsyncStopCancel)),
        formatString: Resources.LogSshClientServiceFindAllLogFilesAsyncStopCancel);

    /// <summary>
    /// Error ending of the listing.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_sshClientServiceFindAllLogFilesAsyncStopError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 90,
            name: nameof(SshClientServiceFindAllLogFilesAsyncStopError)),
        formatString: Resources.LogSshClientServiceFindAllLogFilesAsyncStopError);

    /// <summary>
    /// Scope for querying a path's status.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_sshClientServiceGetPathStatusAsyncCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogSshClientServiceGetPathStatusAsyncCreateScope"));

    /// <summary>
    /// Two strings: the path, then the token marker, in that order.
    /// </summary>
    private static readonly Action<ILogger, string, string, Exception?> s_sshClientServiceGetPathStatusAsyncStart = LoggerMessage.Define<string, string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 91,
            name: nameof(SshClientServiceGetPathStatusAsyncStart)),
        formatString: Resources.LogSshClientServiceGetPathStatusAsyncStart(Environment.NewLine));

    /// <summary>
    /// No values, so the path appears only in the scope state and in event 91.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_sshClientServiceGetPathStatusAsyncStopSuccess = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 92,
            name: nameof(SshClientServiceGetPathStatusAsyncStopSuccess)),
        formatString: Resources.LogSshClientServiceGetPathStatusAsyncStopSuccess);

    /// <summary>
    /// Cancellation of the path query.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_sshClientServiceGetPathStatusAsyncStopCancel = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 93,
            name: nameof(SshClientServiceGetPathStatusAsyncStopCancel)),
        formatString: Resources.LogSshClientServiceGetPathStatusAsyncStopCancel);

    /// <summary>
    /// Error ending of the path query.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_sshClientServiceGetPathStatusAsyncStopError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 94,
            name: nameof(SshClientServiceGetPathStatusAsyncStopError)),
        formatString: Resources.LogSshClientServiceGetPathStatusAsyncStopError);

    /// <summary>
    /// Scope for a file download.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_sshClientServiceDownloadFileAsyncCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogSshClientServiceDownloadFileAsyncCreateScope"));

    /// <summary>
    /// Four strings: the remote path, the local path, then presence markers for the progress
    /// reporter and the token.
    /// </summary>
    private static readonly Action<ILogger, string, string, string, string, Exception?> s_sshClientServiceDownloadFileAsyncStart = LoggerMessage.Define<string, string, string, string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 95,
            name: nameof(SshClientServiceDownloadFileAsyncStart)),
        formatString: Resources.LogSshClientServiceDownloadFileAsyncStart(Environment.NewLine));

    /// <summary>
    /// Carries the path as its only value. The paired method builds the UI copy from the same path.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_sshClientServiceDownloadFileAsyncStopSuccess = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 96,
            name: nameof(SshClientServiceDownloadFileAsyncStopSuccess)),
        formatString: Resources.LogSshClientServiceDownloadFileAsyncStopSuccessFormatString);

    /// <summary>
    /// Cancellation of a download, with the path, at Information.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_sshClientServiceDownloadFileAsyncStopCancel = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 97,
            name: nameof(SshClientServiceDownloadFileAsyncStopCancel)),
        formatString: Resources.LogSshClientServiceDownloadFileAsyncStopCancelFormatString);

    /// <summary>
    /// Error ending of a download, with the path.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_sshClientServiceDownloadFileAsyncStopError = LoggerMessage.Define<string>(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 98,
            name: nameof(SshClientServiceDownloadFileAsyncStopError)),
        formatString: Resources.LogSshClientServiceDownloadFileAsyncStopErrorFormatString);

    /// <summary>
    /// Scope for a file delete.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_sshClientServiceDeleteFileAsyncCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogSshClientServiceDeleteFileAsyncCreateScope"));

    /// <summary>
    /// Two strings: the remote path, then the token marker.
    /// </summary>
    private static readonly Action<ILogger, string, string, Exception?> s_sshClientServiceDeleteFileAsyncStart = LoggerMessage.Define<string, string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 99,
            name: nameof(SshClientServiceDeleteFileAsyncStart)),
        formatString: Resources.LogSshClientServiceDeleteFileAsyncStart(Environment.NewLine));

    /// <summary>
    /// Success of a delete, with the path.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_sshClientServiceDeleteFileAsyncStopSuccess = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 100,
            name: nameof(SshClientServiceDeleteFileAsyncStopSuccess)),
        formatString: Resources.LogSshClientServiceDeleteFileAsyncStopSuccessFormatString);

    /// <summary>
    /// Cancellation of a delete, with the path.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_sshClientServiceDeleteFileAsyncStopCancel = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 101,
            name: nameof(SshClientServiceDeleteFileAsyncStopCancel)),
        formatString: Resources.LogSshClientServiceDeleteFileAsyncStopCancelFormatString);

    /// <summary>
    /// The last SSH id: the Error ending of a delete.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_sshClientServiceDeleteFileAsyncStopError = LoggerMessage.Define<string>(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 102,
            name: nameof(SshClientServiceDeleteFileAsyncStopError)),
        formatString: Resources.LogSshClientServiceDeleteFileAsyncStopErrorFormatString);

    #endregion SshClientService
    #region ManageLogsViewModel

    /// <summary>
    /// Scope for refreshing the log list. This second ManageLogsViewModel block uses ids 103 to
    /// 119.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_manageLogsViewModelRefreshAsyncCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogManageLogsViewModelRefreshAsyncCreateScope"));

    /// <summary>
    /// Start of the refresh, with no values. Its paired method writes to the ILogger only.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_manageLogsViewModelRefreshAsyncStart = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 103,
            name: nameof(ManageLogsViewModelRefreshAsyncStart)),
        formatString: Resources.LogManageLogsViewModelRefreshAsyncStart);

    /// <summary>
    /// Success of the refresh. It is mirrored to the UI without the exception.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_manageLogsViewModelRefreshAsyncStopSuccess = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 104,
            name: nameof(ManageLogsViewModelRefreshAsyncStopSuccess)),
        formatString: Resources.LogManageLogsViewModelRefreshAsyncStopSuccess);

    /// <summary>
    /// Error ending of the refresh, mirrored to the UI together with the exception.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_manageLogsViewModelRefreshAsyncStopError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 105,
            name: nameof(ManageLogsViewModelRefreshAsyncStopError)),
        formatString: Resources.LogManageLogsViewModelRefreshAsyncStopError);

    /// <summary>
    /// Scope for downloading logs.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_manageLogsViewModelDownloadLogsAsyncCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogManageLogsViewModelDownloadLogsAsyncCreateScope"));

    /// <summary>
    /// Start of the log download, with the token marker.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_manageLogsViewModelDownloadLogsAsyncStart = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 106,
            name: nameof(ManageLogsViewModelDownloadLogsAsyncStart)),
        formatString: Resources.LogManageLogsViewModelDownloadLogsAsyncStart(Environment.NewLine));

    /// <summary>
    /// Success of the log download.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_manageLogsViewModelDownloadLogsAsyncStopSuccess = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 107,
            name: nameof(ManageLogsViewModelDownloadLogsAsyncStopSuccess)),
        formatString: Resources.LogManageLogsViewModelDownloadLogsAsyncStopSuccess);

    /// <summary>
    /// Cancellation of the log download, at Information.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_manageLogsViewModelDownloadLogsAsyncStopCancel = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 108,
            name: nameof(ManageLogsViewModelDownloadLogsAsyncStopCancel)),
        formatString: Resources.LogManageLogsViewModelDownloadLogsAsyncStopCancel);

    /// <summary>
    /// Error ending of the log download.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_manageLogsViewModelDownloadLogsAsyncStopError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 109,
            name: nameof(ManageLogsViewModelDownloadLogsAsyncStopError)),
        formatString: Resources.LogManageLogsViewModelDownloadLogsAsyncStopError);

    /// <summary>
    /// Scope for erasing logs.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_manageLogsViewModelEraseLogsAsyncCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogManageLogsViewModelEraseLogsAsyncCreateScope"));

    /// <summary>
    /// Start of the erase, with the token marker.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_manageLogsViewModelEraseLogsAsyncStart = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 110,
            name: nameof(ManageLogsViewModelEraseLogsAsyncStart)),
        formatString: Resources.LogManageLogsViewModelEraseLogsAsyncStart(Environment.NewLine));

    /// <summary>
    /// Success of the erase.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_manageLogsViewModelEraseLogsAsyncStopSuccess = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 111,
            name: nameof(ManageLogsViewModelEraseLogsAsyncStopSuccess)),
        formatString: Resources.LogManageLogsViewModelEraseLogsAsyncStopSuccess);

    /// <summary>
    /// Cancellation of the erase.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_manageLogsViewModelEraseLogsAsyncStopCancel = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 112,
            name: nameof(ManageLogsViewModelEraseLogsAsyncStopCancel)),
        formatString: Resources.LogManageLogsViewModelEraseLogsAsyncStopCancel);

    /// <summary>
    /// Error ending of the erase.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_manageLogsViewModelEraseLogsAsyncStopError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 113,
            name: nameof(ManageLogsViewModelEraseLogsAsyncStopError)),
        formatString: Resources.LogManageLogsViewModelEraseLogsAsyncStopError);

    /// <summary>
    /// Scope for erasing all logs, which brackets events 114 to 119.
    /// </summary>
    private static readonly Func<ILogger, string, IDisposable?> s_manageLogsViewModelEraseAllLogsAsyncCreateScope = LoggerMessage.DefineScope<string>(
        formatString: Resources.GetString("LogManageLogsViewModelEraseAllLogsAsyncCreateScope"));

    /// <summary>
    /// Start of erase-all, with the token marker.
    /// </summary>
    private static readonly Action<ILogger, string, Exception?> s_manageLogsViewModelEraseAllLogsAsyncStart = LoggerMessage.Define<string>(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 114,
            name: nameof(ManageLogsViewModelEraseAllLogsAsyncStart)),
        formatString: Resources.LogManageLogsViewModelEraseAllLogsAsyncStart(Environment.NewLine));

    /// <summary>
    /// Success of erase-all.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_manageLogsViewModelEraseAllLogsAsyncStopSuccess = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 115,
            name: nameof(ManageLogsViewModelEraseAllLogsAsyncStopSuccess)),
        formatString: Resources.LogManageLogsViewModelEraseAllLogsAsyncStopSuccess);

    /// <summary>
    /// Declared before events 116 and 117 but numbered 118. Ids are explicit, so the order of
    /// declaration does not matter, only that each number is unique. Logged at Debug with a file
    /// name, its length and a regular-file flag.
    /// </summary>
    private static readonly Action<ILogger, string, long, bool, Exception?> s_manageLogsViewModelEraseAllLogsLogSftpFile = LoggerMessage.Define<string, long, bool>(
        logLevel: LogLevel.Debug,
        eventId: new EventId(
            id: 118,
            name: nameof(ManageLogsViewModelEraseAllLogsLogSftpFile)),
        formatString: Resources.GetString("LogManageLogsViewModelEraseAllLogsLogSftpFile"));

    /// <summary>
    /// Logged at Debug with two doubles in megabytes, an actual value and a total. The caller
    /// computes both, and this event only records them.
    /// </summary>
    private static readonly Action<ILogger, double, double, Exception?> s_manageLogsViewModelEraseAllLogsLog = LoggerMessage.Define<double, double>(
        logLevel: LogLevel.Debug,
        eventId: new EventId(
            id: 119,
            name: nameof(ManageLogsViewModelEraseAllLogsLog)),
        formatString: Resources.GetString("LogManageLogsViewModelEraseAllLogsLog"));

    /// <summary>
    /// Cancellation of erase-all, at Information.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_manageLogsViewModelEraseAllLogsAsyncStopCancel = LoggerMessage.Define(
        logLevel: LogLevel.Information,
        eventId: new EventId(
            id: 116,
            name: nameof(ManageLogsViewModelEraseAllLogsAsyncStopCancel)),
        formatString: Resources.LogManageLogsViewModelEraseAllLogsAsyncStopCancel);

    /// <summary>
    /// Error ending of erase-all, the last event declared in this class.
    /// </summary>
    private static readonly Action<ILogger, Exception?> s_manageLogsViewModelEraseAllLogsAsyncStopError = LoggerMessage.Define(
        logLevel: LogLevel.Error,
        eventId: new EventId(
            id: 117,
            name: nameof(ManageLogsViewModelEraseAllLogsAsyncStopError)),
        formatString: Resources.LogManageLogsViewModelEraseAllLogsAsyncStopError);

    #endregion ManageLogsViewModel

    #endregion Fields

    /// <summary>
    /// Runs once, after every field initializer above. If anything here or in those initializers
    /// throws, the type stays unusable for the rest of the process, and each later access throws
    /// TypeInitializationException.
    /// </summary>
    static LoggerExtensions()
    {
        // GetRequiredService throws InvalidOperationException when ILoggerFactory is not
        // registered. So the generic host has to be available with logging set up before any
        // member of this class is first used.
        ILoggerFactory factory = GenericHost.GetHostInstance().Services.GetRequiredService<ILoggerFactory>();
        // Enum.GetValues yields one entry for each named LoggerName member, so every member gets
        // its own cached logger.
        foreach (LoggerName logger in Enum.GetValues<LoggerName>())
        {
            // The category is the string GetDescription returns, the same call GetLogger compares
            // against. Dictionary.Add throws ArgumentException on a duplicate key, which two
            // LoggerName names sharing one numeric value would produce.
            s_loggers.Add(logger, factory.CreateLogger(logger.GetDescription()));
        }
    }

    /// <summary>
    /// Maps a category string back to the logger cached for it. When nothing matches it returns a
    /// logger that discards everything, instead of throwing.
    /// </summary>
    internal static ILogger GetLogger(
        string loggerCategory)
    {
        // Scans all LoggerName members and calls GetDescription for each, on every call. The
        // string comparison is exact and case-sensitive. SingleOrDefault throws
        // InvalidOperationException if two members share a description, and returns the default
        // value 0 when none matches.
        LoggerName loggerName = Enum.GetValues<LoggerName>().SingleOrDefault(l => l.GetDescription() == loggerCategory);
        // Zero stands for no match here. For example, an unknown category gives 0 and the
        // NullLogger branch. A category that matches a member whose value is 0 takes that same
        // branch.
        if (loggerName != 0)
        {
            // This index cannot miss, because the static constructor added every LoggerName member
            // to the dictionary.
            return s_loggers[loggerName];
        }
        else
        {
            // NullLogger reports every level as disabled, so the delegates format nothing for it.
            // The UI copies the extension methods write still go out, because that path never asks
            // the logger.
            return NullLogger.Instance;
        }
    }

    #region Extensions

    #region DownloadAndInstallOnVersion3

    /// <summary>
    /// Writes event 0 through its cached delegate, then writes the same resource text to the UI at
    /// Information under the SkyHub category. The UI write does not check whether logger has
    /// Information enabled, so it happens even for a NullLogger.
    /// </summary>
    internal static void DownloadAndInstallOnVersion3InstallationStarted(
        this ILogger logger,
        Exception? exception = default)
    {
        // arg1 and arg2 are the parameter names of the Action that Define returned, so the logger
        // and the exception are matched by name.
        s_downloadAndInstallOnVersion3InstallationStarted(
            arg1: logger,
            arg2: exception);

        // The host's service provider is queried on every call. GetRequiredService throws when
        // IUserInterfaceLogger is not registered, instead of returning null, so such an exception
        // would come out of this logging call.
        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            // Category, message, level and exception reach the UI writer as separate values. The
            // message is the resource text itself, not a formatted template.
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogDownloadAndInstallOnVersion3InstallationStarted,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 1 with status as its value, and passes that same string unchanged as the UI
    /// message. So the UI shows exactly what the caller supplied.
    /// </summary>
    internal static void DownloadAndInstallOnVersion3DisplayUpdateStatus(
        this ILogger logger,
        string status,
        Exception? exception = default)
    {
        s_downloadAndInstallOnVersion3DisplayUpdateStatus(
            arg1: logger,
            arg2: status,
            arg3: exception);

        // The same host lookup as for event 0, done again here; nothing is cached between calls.
        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: status,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    #endregion DownloadAndInstallOnVersion3
    #region FirmwareUpdatePresenter

    /// <summary>
    /// Writes event 2, then copies the resource text to the UI under SkyHub at Information, along
    /// with any exception passed in.
    /// </summary>
    internal static void FirmwareUpdatePresenterUpdateAsyncUploadingLicense(
        this ILogger logger,
        Exception? exception = default)
    {
        s_firmwareUpdatePresenterUpdateAsyncUploadingLicense(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogFirmwareUpdatePresenterUpdateAsyncUploadingLicense,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 3, then the same resource text to the UI. Both outputs follow any edit to that
    /// resource entry.
    /// </summary>
    internal static void FirmwareUpdatePresenterUpdateAsyncUploadingFirmware(
        this ILogger logger,
        Exception? exception = default)
    {
        s_firmwareUpdatePresenterUpdateAsyncUploadingFirmware(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogFirmwareUpdatePresenterUpdateAsyncUploadingFirmware,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 4 and mirrors it to the UI. The optional exception is the only extra detail
    /// either output can carry.
    /// </summary>
    internal static void FirmwareUpdatePresenterUpdateAsyncUploadingFirmwareDependencies(
        this ILogger logger,
        Exception? exception = default)
    {
        s_firmwareUpdatePresenterUpdateAsyncUploadingFirmwareDependencies(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogFirmwareUpdatePresenterUpdateAsyncUploadingFirmwareDependencies,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 5 and mirrors it. The UI text is read from Resources at the moment of the call,
    /// unlike the template, which was fixed at startup.
    /// </summary>
    internal static void FirmwareUpdatePresenterUpdateAsyncUnpackingFirmware(
        this ILogger logger,
        Exception? exception = default)
    {
        s_firmwareUpdatePresenterUpdateAsyncUnpackingFirmware(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogFirmwareUpdatePresenterUpdateAsyncUnpackingFirmware,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 6 and mirrors it under the SkyHub category at Information.
    /// </summary>
    internal static void FirmwareUpdatePresenterUpdateAsyncUnpackingFirmwareDependencies(
        this ILogger logger,
        Exception? exception = default)
    {
        s_firmwareUpdatePresenterUpdateAsyncUnpackingFirmwareDependencies(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogFirmwareUpdatePresenterUpdateAsyncUnpackingFirmwareDependencies,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 7 and mirrors it. With no values to bind, the delegate call reduces to the
    /// logger and the exception.
    /// </summary>
    internal static void FirmwareUpdatePresenterUpdateAsyncInstalling(
        this ILogger logger,
        Exception? exception = default)
    {
        s_firmwareUpdatePresenterUpdateAsyncInstalling(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogFirmwareUpdatePresenterUpdateAsyncInstalling,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 9 and mirrors it to the UI. This is the success report of the update.
    /// </summary>
    internal static void FirmwareUpdatePresenterUpdateAsyncSuccessfullyInstalled(
        this ILogger logger,
        Exception? exception = default)
    {
        s_firmwareUpdatePresenterUpdateAsyncSuccessfullyInstalled(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogFirmwareUpdatePresenterUpdateAsyncSuccessfullyInstalled,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 8 at Error with the caller's error text, then gives the UI that same text at
    /// Error. No resource is involved in the UI copy.
    /// </summary>
    internal static void FirmwareUpdatePresenterUpdateAsyncFailed(
        this ILogger logger,
        string error,
        Exception? exception = default)
    {
        s_firmwareUpdatePresenterUpdateAsyncFailed(
            arg1: logger,
            arg2: error,
            arg3: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: error,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 10 and mirrors it. It opens the reboot reporting that events 11 to 13 close.
    /// </summary>
    internal static void FirmwareUpdatePresenterPerformRebootRebooting(
        this ILogger logger,
        Exception? exception = default)
    {
        s_firmwareUpdatePresenterPerformRebootRebooting(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogFirmwareUpdatePresenterPerformRebootRebooting,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 11 and mirrors it at Information.
    /// </summary>
    internal static void FirmwareUpdatePresenterPerformRebootRebooted(
        this ILogger logger,
        Exception? exception = default)
    {
        s_firmwareUpdatePresenterPerformRebootRebooted(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogFirmwareUpdatePresenterPerformRebootRebooted,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 12 at Error and forwards the exception to both the structured entry and the UI
    /// writer.
    /// </summary>
    internal static void FirmwareUpdatePresenterPerformRebootError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_firmwareUpdatePresenterPerformRebootError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogFirmwareUpdatePresenterPerformRebootError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 13 at Error and mirrors it. The separate id lets a reboot timeout be filtered
    /// apart from event 12.
    /// </summary>
    internal static void FirmwareUpdatePresenterPerformRebootTimeoutError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_firmwareUpdatePresenterPerformRebootTimeoutError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogFirmwareUpdatePresenterPerformRebootTimeoutError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 14 and mirrors it under SkyHub.
    /// </summary>
    internal static void FirmwareUpdatePresenterStopSkyHubServiceStart(
        this ILogger logger,
        Exception? exception = default)
    {
        s_firmwareUpdatePresenterStopSkyHubServiceStart(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogFirmwareUpdatePresenterStopSkyHubServiceStart,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 15 and mirrors it. It closes the pair opened by event 14.
    /// </summary>
    internal static void FirmwareUpdatePresenterStopSkyHubServiceStopSuccess(
        this ILogger logger,
        Exception? exception = default)
    {
        s_firmwareUpdatePresenterStopSkyHubServiceStopSuccess(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogFirmwareUpdatePresenterStopSkyHubServiceStopSuccess,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    #endregion FirmwareUpdatePresenter
    #region FirmwareVersionChecker

    internal static void FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionInformation(
        this ILogger logger,
        ushort major,
        ushort minor,
        ushort patch,
        ushort build,
        Exception? exception = default)
    {
        s_firmwareVersionCheckerCheckCompatibilityAndDisplayVersionInformation(
            arg1: logger,
            arg2: major,
            arg3: minor,
            arg4: patch,
            arg5: build,
            arg6: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            // The UI message is formatted here, at call time, by the resource method; the
            // structured entry is formatted separately, and only if Information is enabled.
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionInformation(
                    major,
                    minor,
                    patch,
                    build),
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 17 at Error and mirrors the resource text at Error.
    /// </summary>
    internal static void FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionChangelogMissingError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_firmwareVersionCheckerCheckCompatibilityAndDisplayVersionChangelogMissingError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionChangelogMissingError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 18 at Error and mirrors it. Obsolete firmware keeps its own id, apart from
    /// event 21.
    /// </summary>
    internal static void FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionObsoleteError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_firmwareVersionCheckerCheckCompatibilityAndDisplayVersionObsoleteError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionObsoleteError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 19 at Information and mirrors it at the same level, so a cancellation is not
    /// shown to the user as an error.
    /// </summary>
    internal static void FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionCanceled(
        this ILogger logger,
        Exception? exception = default)
    {
        s_firmwareVersionCheckerCheckCompatibilityAndDisplayVersionCanceled(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionCanceled,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 20 at Error and forwards the exception to both outputs.
    /// </summary>
    internal static void FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionFailed(
        this ILogger logger,
        Exception? exception = default)
    {
        s_firmwareVersionCheckerCheckCompatibilityAndDisplayVersionFailed(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionFailed,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 21 at Error and mirrors it under SkyHub.
    /// </summary>
    internal static void FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionNotCompatible(
        this ILogger logger,
        Exception? exception = default)
    {
        s_firmwareVersionCheckerCheckCompatibilityAndDisplayVersionNotCompatible(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogFirmwareVersionCheckerCheckCompatibilityAndDisplayVersionNotCompatible,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    #endregion FirmwareVersionChecker
    #region GprDataHolder

    /// <summary>
    /// The caller's logCategory becomes the UI category, while the structured entry stays under the
    /// category logger was created with. So the two outputs can be filed under different names.
    /// </summary>
    internal static void GprDataHolderDispatchDataTextMessage(
        this ILogger logger,
        string logCategory,
        string message,
        Exception? exception = default)
    {
        // The message goes in as the event's one value. The UI receives the same string,
        // unformatted.
        s_gprDataHolderDispatchDataTextMessage(
            arg1: logger,
            arg2: message,
            arg3: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: logCategory,
                message: message,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    #endregion GprDataHolder
    #region RadarCommandSender

    /// <summary>
    /// Writes event 23 to the ILogger only; sending a radar command produces no UI copy.
    /// </summary>
    internal static void RadarCommandSenderSendCommand(
        this ILogger logger,
        string logCategory,
        string commandInfo,
        string commandDestination,
        Exception? exception = default)
    {
        // Info goes to the first placeholder and destination to the second, by position.
        s_radarCommandSenderSendCommand(
            arg1: logger,
            arg2: commandInfo,
            arg3: commandDestination,
            arg4: exception);
    }

    /// <summary>
    /// Writes event 24 to the ILogger only. Among the radar methods, only the three failure
    /// variants below reach the UI.
    /// </summary>
    internal static void RadarCommandSenderSendCommandSuccess(
        this ILogger logger,
        string logCategory,
        string commandName,
        Exception? exception = default)
    {
        s_radarCommandSenderSendCommandSuccess(
            arg1: logger,
            arg2: commandName,
            arg3: exception);
    }

    /// <summary>
    /// Writes event 25 at Error, then gives the UI, under the caller's category, text built from
    /// commandName by a separate resource method.
    /// </summary>
    internal static void RadarCommandSenderSendCommandError(
        this ILogger logger,
        string logCategory,
        string commandName,
        Exception? exception = default)
    {
        s_radarCommandSenderSendCommandError(
            arg1: logger,
            arg2: commandName,
            arg3: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: logCategory,
                message: Resources.LogRadarCommandSenderSendCommandError(commandName),
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 26 with the command name and status, and builds the UI copy from the same two
    /// values in the same order.
    /// </summary>
    internal static void RadarCommandSenderSendCommandStatusError(
        this ILogger logger,
        string logCategory,
        string commandName,
        string status,
        Exception? exception = default)
    {
        s_radarCommandSenderSendCommandStatusError(
            arg1: logger,
            arg2: commandName,
            arg3: status,
            arg4: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: logCategory,
                message: Resources.LogRadarCommandSenderSendCommandStatusError(
                    commandName,
                    status),
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 27 with the exception message text. The UI copy combines commandName and
    /// exceptionMessage through a resource method, and the exception object is forwarded as well.
    /// </summary>
    internal static void RadarCommandSenderSendCommandExceptionError(
        this ILogger logger,
        string logCategory,
        string commandName,
        string exceptionMessage,
        Exception? exception = default)
    {
        s_radarCommandSenderSendCommandExceptionError(
            arg1: logger,
            arg2: commandName,
            arg3: exceptionMessage,
            arg4: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: logCategory,
                message: Resources.LogRadarCommandSenderSendCommandExceptionError(
                    commandName,
                    exceptionMessage),
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    #endregion RadarCommandSender
    #region Shared

    /// <summary>
    /// Writes event 28 at Error. Its UI copy goes under the General category, the one mirrored
    /// method here that uses neither SkyHub nor a caller-supplied category.
    /// </summary>
    internal static void MinMaxError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_minMaxError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.General.GetDescription(),
                message: Resources.LogMinMaxError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    #endregion Shared
    #region LicenseToolViewModel

    /// <summary>
    /// Writes event 29 and mirrors it under SkyHub. It opens a license update, which event 30 or 31
    /// ends.
    /// </summary>
    internal static void LicenseToolViewModelUpdateLicenseFileAsyncStart(
        this ILogger logger,
        Exception? exception = default)
    {
        s_licenseToolViewModelUpdateLicenseFileAsyncStart(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogLicenseToolViewModelUpdateLicenseFileAsyncStart,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 30 and mirrors it at Information. Unlike some later success methods, it passes
    /// the caller's exception on to the UI.
    /// </summary>
    internal static void LicenseToolViewModelUpdateLicenseFileAsyncStopSuccess(
        this ILogger logger,
        Exception? exception = default)
    {
        s_licenseToolViewModelUpdateLicenseFileAsyncStopSuccess(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogLicenseToolViewModelUpdateLicenseFileAsyncStopSuccess,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 31 at Error and mirrors it, exception included.
    /// </summary>
    internal static void LicenseToolViewModelUpdateLicenseFileAsyncStopError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_licenseToolViewModelUpdateLicenseFileAsyncStopError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogLicenseToolViewModelUpdateLicenseFileAsyncStopError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 32 and mirrors it. It is the first step of reading the license.
    /// </summary>
    internal static void LicenseToolViewModelGetLicenseFileAsyncChecking(
        this ILogger logger,
        Exception? exception = default)
    {
        s_licenseToolViewModelGetLicenseFileAsyncChecking(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogLicenseToolViewModelGetLicenseFileAsyncChecking,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 33 and mirrors it at Information.
    /// </summary>
    internal static void LicenseToolViewModelGetLicenseFileAsyncGetting(
        this ILogger logger,
        Exception? exception = default)
    {
        s_licenseToolViewModelGetLicenseFileAsyncGetting(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogLicenseToolViewModelGetLicenseFileAsyncGetting,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 34 at Error and mirrors it, exception included.
    /// </summary>
    internal static void LicenseToolViewModelGetLicenseFileAsyncError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_licenseToolViewModelGetLicenseFileAsyncError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogLicenseToolViewModelGetLicenseFileAsyncError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    #endregion LicenseToolViewModel
    #region SkyHubViewModel

    /// <summary>
    /// Writes event 35 at Error and mirrors it under SkyHub.
    /// </summary>
    internal static void SkyHubViewModelFindFirmwareStopError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_skyHubViewModelFindFirmwareStopError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSkyHubViewModelFindFirmwareStopError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 36, the one Information event of the SkyHub view-model block, and mirrors it.
    /// </summary>
    internal static void SkyHubViewModelRebootStarted(
        this ILogger logger,
        Exception? exception = default)
    {
        s_skyHubViewModelRebootStarted(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSkyHubViewModelRebootStarted,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 37 at Error and mirrors it. It is the failure ending of the reboot that event
    /// 36 reported.
    /// </summary>
    internal static void SkyHubViewModelRebootStopError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_skyHubViewModelRebootStopError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSkyHubViewModelRebootStopError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 38 with sshError as its value and builds the UI copy from the same text through
    /// a resource method.
    /// </summary>
    internal static void SkyHubViewModelGetDeviceVersionSshStopError(
        this ILogger logger,
        string sshError,
        Exception? exception = default)
    {
        s_skyHubViewModelGetDeviceVersionSshStopError(
            arg1: logger,
            arg2: sshError,
            arg3: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSkyHubViewModelGetDeviceVersionSshStopError(sshError),
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 39 at Error and mirrors it. There is no value to say which version was out of
    /// support.
    /// </summary>
    internal static void SkyHubViewModelGetDeviceVersionOutOfSupportStopError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_skyHubViewModelGetDeviceVersionOutOfSupportStopError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSkyHubViewModelGetDeviceVersionOutOfSupportStopError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 40 at Error, the generic version-query failure, and mirrors it.
    /// </summary>
    internal static void SkyHubViewModelGetDeviceVersionStopError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_skyHubViewModelGetDeviceVersionStopError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSkyHubViewModelGetDeviceVersionStopError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    #endregion SkyHubViewModel
    #region ManageLogsViewModel

    /// <summary>
    /// Writes event 41 at Error and mirrors it. This method is separate from the DownloadAsync
    /// error method, which logs event 48.
    /// </summary>
    internal static void ManageLogsViewModelDownloadError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_manageLogsViewModelDownloadError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogManageLogsViewModelDownloadError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 42 with the file name, and builds the UI copy from the same name with a
    /// resource method.
    /// </summary>
    internal static void ManageLogsViewModelEraseStart(
        this ILogger logger,
        string fileName,
        Exception? exception = default)
    {
        s_manageLogsViewModelEraseStart(
            arg1: logger,
            arg2: fileName,
            arg3: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogManageLogsViewModelEraseStart(fileName),
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 43 and mirrors it. The file name is not repeated, so a reader ties it to event
    /// 42 by order or scope.
    /// </summary>
    internal static void ManageLogsViewModelEraseStopSuccess(
        this ILogger logger,
        Exception? exception = default)
    {
        s_manageLogsViewModelEraseStopSuccess(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogManageLogsViewModelEraseStopSuccess,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 44 at Error and mirrors it, exception included.
    /// </summary>
    internal static void ManageLogsViewModelEraseStopError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_manageLogsViewModelEraseStopError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogManageLogsViewModelEraseStopError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 45 at Information and mirrors it. A cancelled erase does not appear as an
    /// error.
    /// </summary>
    internal static void ManageLogsViewModelEraseStopCancel(
        this ILogger logger,
        Exception? exception = default)
    {
        s_manageLogsViewModelEraseStopCancel(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogManageLogsViewModelEraseStopCancel,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 46 with the file name and mirrors a version built from that name.
    /// </summary>
    internal static void ManageLogsViewModelDownloadAsyncStart(
        this ILogger logger,
        string fileName,
        Exception? exception = default)
    {
        s_manageLogsViewModelDownloadAsyncStart(
            arg1: logger,
            arg2: fileName,
            arg3: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogManageLogsViewModelDownloadAsyncStart(fileName),
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 47 and mirrors it, passing the caller's exception through.
    /// </summary>
    internal static void ManageLogsViewModelDownloadAsyncStopSuccess(
        this ILogger logger,
        Exception? exception = default)
    {
        s_manageLogsViewModelDownloadAsyncStopSuccess(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogManageLogsViewModelDownloadAsyncStopSuccess,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 48 at Error and mirrors it.
    /// </summary>
    internal static void ManageLogsViewModelDownloadAsyncStopError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_manageLogsViewModelDownloadAsyncStopError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogManageLogsViewModelDownloadAsyncStopError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    #endregion ManageLogsViewModel
    #region SettingsService

    /// <summary>
    /// Returns the object that ends the scope when disposed, so callers wrap it in using. It is
    /// nullable because ILogger.BeginScope may return null, and a using statement accepts null
    /// without extra checks.
    /// </summary>
    internal static IDisposable? SettingsServiceCreateCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_settingsServiceCreateCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Logs only whether a hash password service was supplied, never the service itself. With a
    /// reference type, == default compares with null, so null logs NotDefined and any instance logs
    /// Defined.
    /// </summary>
    internal static void SettingsServiceCreate(
        this ILogger logger,
        IHashPasswordService? hashPasswordService,
        Exception? exception = default)
    {
        // The markers come from Stat.Logging's own resources, not from this project's Resources.
        // Changing how they read means changing that library's entries.
        s_settingsServiceCreate(
            arg1: logger,
            arg2: hashPasswordService == default ? Stat.Logging.Properties.Resources.NotDefined : Stat.Logging.Properties.Resources.Defined,
            arg3: exception);
    }

    /// <summary>
    /// Scope for reading settings. The service name becomes the scope state for the Trace events 50
    /// and 51.
    /// </summary>
    internal static IDisposable? SettingsServiceGetSettingsCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_settingsServiceGetSettingsCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Writes event 50 at Trace to the ILogger only. It costs an IsEnabled check and nothing more
    /// unless Trace is on.
    /// </summary>
    internal static void SettingsServiceGetSettingsStart(
        this ILogger logger,
        Exception? exception = default)
    {
        s_settingsServiceGetSettingsStart(
            arg1: logger,
            arg2: exception);
    }

    /// <summary>
    /// Writes event 51 at Trace, closing event 50.
    /// </summary>
    internal static void SettingsServiceGetSettingsStopSuccess(
        this ILogger logger,
        Exception? exception = default)
    {
        s_settingsServiceGetSettingsStopSuccess(
            arg1: logger,
            arg2: exception);
    }

    /// <summary>
    /// Returns the save scope. Disposing it before event 53 is logged would leave that entry
    /// without the service name.
    /// </summary>
    internal static IDisposable? SettingsServiceSaveSettingsCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_settingsServiceSaveSettingsCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Writes event 52 at Trace, the start of a save.
    /// </summary>
    internal static void SettingsServiceSaveSettingsStart(
        this ILogger logger,
        Exception? exception = default)
    {
        s_settingsServiceSaveSettingsStart(
            arg1: logger,
            arg2: exception);
    }

    /// <summary>
    /// Writes event 53 at Information, the end of a save. No UI copy is made.
    /// </summary>
    internal static void SettingsServiceSaveSettingsStopSuccess(
        this ILogger logger,
        Exception? exception = default)
    {
        s_settingsServiceSaveSettingsStopSuccess(
            arg1: logger,
            arg2: exception);
    }

    /// <summary>
    /// Returns the load scope for events 54 to 56.
    /// </summary>
    internal static IDisposable? SettingsServiceLoadSettingsCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_settingsServiceLoadSettingsCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Writes event 54 at Trace.
    /// </summary>
    internal static void SettingsServiceLoadSettingsStart(
        this ILogger logger,
        Exception? exception = default)
    {
        s_settingsServiceLoadSettingsStart(
            arg1: logger,
            arg2: exception);
    }

    /// <summary>
    /// Writes event 55 at Information.
    /// </summary>
    internal static void SettingsServiceLoadSettingsStopSuccess(
        this ILogger logger,
        Exception? exception = default)
    {
        s_settingsServiceLoadSettingsStopSuccess(
            arg1: logger,
            arg2: exception);
    }

    /// <summary>
    /// Writes event 56 as a Warning. The only detail it can carry is the optional exception.
    /// </summary>
    internal static void SettingsServiceLoadSettingsWarning(
        this ILogger logger,
        Exception? exception = default)
    {
        s_settingsServiceLoadSettingsWarning(
            arg1: logger,
            arg2: exception);
    }

    /// <summary>
    /// Returns the scope for creating default settings.
    /// </summary>
    internal static IDisposable? SettingsServiceCreateDefaultSettingsCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_settingsServiceCreateDefaultSettingsCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Writes event 57 at Trace.
    /// </summary>
    internal static void SettingsServiceCreateDefaultSettingsStart(
        this ILogger logger,
        Exception? exception = default)
    {
        s_settingsServiceCreateDefaultSettingsStart(
            arg1: logger,
            arg2: exception);
    }

    /// <summary>
    /// Writes event 58 at Information. It is the last settings method and, like the rest of them,
    /// ILogger-only.
    /// </summary>
    internal static void SettingsServiceCreateDefaultSettingsStopSuccess(
        this ILogger logger,
        Exception? exception = default)
    {
        s_settingsServiceCreateDefaultSettingsStopSuccess(
            arg1: logger,
            arg2: exception);
    }

    #endregion SettingsService
    #region MetadataProviderService

    /// <summary>
    /// Returns the scope built from the typed resource member, with the service name as its one
    /// value.
    /// </summary>
    internal static IDisposable? MetadataProviderServiceCreateCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_metadataProviderServiceCreateCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Writes event 59 with no dependency markers, and no UI copy.
    /// </summary>
    internal static void MetadataProviderServiceCreate(
        this ILogger logger,
        Exception? exception = default)
    {
        s_metadataProviderServiceCreate(
            arg1: logger,
            arg2: exception);
    }

    /// <summary>
    /// Returns the scope for a metadata load.
    /// </summary>
    internal static IDisposable? MetadataProviderServiceLoadMetadataCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_metadataProviderServiceLoadMetadataCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Writes event 60 at Trace.
    /// </summary>
    internal static void MetadataProviderServiceLoadMetadataStart(
        this ILogger logger,
        Exception? exception = default)
    {
        s_metadataProviderServiceLoadMetadataStart(
            arg1: logger,
            arg2: exception);
    }

    /// <summary>
    /// Writes event 61 at Information.
    /// </summary>
    internal static void MetadataProviderServiceLoadMetadataStopSuccess(
        this ILogger logger,
        Exception? exception = default)
    {
        s_metadataProviderServiceLoadMetadataStopSuccess(
            arg1: logger,
            arg2: exception);
    }

    /// <summary>
    /// Writes event 62 at Error to the ILogger only. A failed metadata load produces no UI message.
    /// </summary>
    internal static void MetadataProviderServiceLoadMetadataStopError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_metadataProviderServiceLoadMetadataStopError(
            arg1: logger,
            arg2: exception);
    }

    #endregion MetadataProviderService
    #region FactoryService

    /// <summary>
    /// Returns the factory construction scope.
    /// </summary>
    internal static IDisposable? FactoryServiceCreateCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_factoryServiceCreateCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Logs whether each of three dependencies was supplied, as Defined or NotDefined, never the
    /// objects themselves. With only a settings service given, the values are NotDefined, Defined,
    /// NotDefined.
    /// </summary>
    internal static void FactoryServiceCreate(
        this ILogger logger,
        IMetadataProviderService? metadataProviderService,
        ISettingsService? settingsService,
        IServiceProvider? serviceProvider,
        Exception? exception = default)
    {
        // Each argument is tested against null on its own line, so the marker order matches the
        // parameter order exactly.
        s_factoryServiceCreate(
            arg1: logger,
            arg2: metadataProviderService == null ? Stat.Logging.Properties.Resources.NotDefined : Stat.Logging.Properties.Resources.Defined,
            arg3: settingsService == null ? Stat.Logging.Properties.Resources.NotDefined : Stat.Logging.Properties.Resources.Defined,
            arg4: serviceProvider == null ? Stat.Logging.Properties.Resources.NotDefined : Stat.Logging.Properties.Resources.Defined,
            arg5: exception);
    }

    #endregion FactoryService
    #region DataHolder

    /// <summary>
    /// Returns the data holder construction scope.
    /// </summary>
    internal static IDisposable? DataHolderCreateCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_dataHolderCreateCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Logs only whether an owner was supplied. == default on the interface type compares with
    /// null.
    /// </summary>
    internal static void DataHolderCreate(
        this ILogger logger,
        IDataHolderOwner? owner,
        Exception? exception = default)
    {
        s_dataHolderCreate(
            arg1: logger,
            arg2: owner == default ? Stat.Logging.Properties.Resources.NotDefined : Stat.Logging.Properties.Resources.Defined,
            arg3: exception);
    }

    /// <summary>
    /// Writes event 65 at Trace with the type and the raw content array. The array is passed as it
    /// is, and nothing is formatted unless Trace is enabled.
    /// </summary>
    internal static void DataHolderDispatchData(
        this ILogger logger,
        ushort type,
        byte[] content,
        Exception? exception = default)
    {
        s_dataHolderDispatchData(
            arg1: logger,
            arg2: type,
            arg3: content,
            arg4: exception);
    }

    /// <summary>
    /// Writes event 66 at Trace with six values, in the order the parameters are declared.
    /// </summary>
    internal static void DataHolderDispatchDataTerrainFollowingStatusType(
        this ILogger logger,
        double terrainFollowingTargetAltitude,
        double safeAltitude,
        double missionVelocity,
        double returnVelocity,
        AlgorithmStatus terrainFollowingStatus,
        MissionState terrainFollowingState,
        Exception? exception = default)
    {
        s_dataHolderDispatchDataTerrainFollowingStatusType(
            arg1: logger,
            arg2: terrainFollowingTargetAltitude,
            arg3: safeAltitude,
            arg4: missionVelocity,
            arg5: returnVelocity,
            arg6: terrainFollowingStatus,
            arg7: terrainFollowingState,
            arg8: exception);
    }

    /// <summary>
    /// Writes event 67 through the seven-argument delegate. The exception is the ninth argument,
    /// because the logger comes first and seven values follow it.
    /// </summary>
    internal static void DataHolderDispatchDataGrasshopperStatusType(
        this ILogger logger,
        float descentTo,
        float descentSpeed,
        float hoverTime,
        AlgorithmStatus algorithmStatus,
        MissionState missionState,
        float targetAltitude,
        float speed,
        Exception? exception = default)
    {
        s_dataHolderDispatchDataGrasshopperStatusType(
            arg1: logger,
            arg2: descentTo,
            arg3: descentSpeed,
            arg4: hoverTime,
            arg5: algorithmStatus,
            arg6: missionState,
            arg7: targetAltitude,
            arg8: speed,
            arg9: exception);
    }

    /// <summary>
    /// Writes event 68 at Trace. The caller supplies the safe action as a name string, not as an
    /// enum.
    /// </summary>
    internal static void DataHolderDispatchDataObstacleAvoidanceStatusType(
        this ILogger logger,
        float safeDistance,
        bool isActivated,
        bool isArmed,
        string safeActionName,
        Exception? exception = default)
    {
        s_dataHolderDispatchDataObstacleAvoidanceStatusType(
            arg1: logger,
            arg2: safeDistance,
            arg3: isActivated,
            arg4: isArmed,
            arg5: safeActionName,
            arg6: exception);
    }

    /// <summary>
    /// Writes event 69 at Error to the ILogger only.
    /// </summary>
    internal static void DataHolderDispatchDataError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_dataHolderDispatchDataError(
            arg1: logger,
            arg2: exception);
    }

    #endregion DataHolder
    #region DemoSkyHubService

    /// <summary>
    /// Returns the demo service construction scope.
    /// </summary>
    internal static IDisposable? DemoSkyHubServiceCreateCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_demoSkyHubServiceCreateCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Logs whether the metadata provider was supplied, as a Defined or NotDefined marker.
    /// </summary>
    internal static void DemoSkyHubServiceCreate(
        this ILogger logger,
        IMetadataProviderService? metadataProviderService,
        Exception? exception = default)
    {
        s_demoSkyHubServiceCreate(
            arg1: logger,
            arg2: metadataProviderService == default ? Stat.Logging.Properties.Resources.NotDefined : Stat.Logging.Properties.Resources.Defined,
            arg3: exception);
    }

    /// <summary>
    /// Returns the ExecuteAsync scope.
    /// </summary>
    internal static IDisposable? DemoSkyHubServiceExecuteAsyncCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_demoSkyHubServiceExecuteAsyncCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// CancellationToken is a struct, so == default compares it with default(CancellationToken),
    /// which equals CancellationToken.None. A token from a CancellationTokenSource compares unequal
    /// and logs Defined. The in modifier passes it by read-only reference.
    /// </summary>
    internal static void DemoSkyHubServiceExecuteAsyncStart(
        this ILogger logger,
        in CancellationToken stoppingToken,
        Exception? exception = default)
    {
        s_demoSkyHubServiceExecuteAsyncStart(
            arg1: logger,
            arg2: stoppingToken == default ? Stat.Logging.Properties.Resources.NotDefined : Stat.Logging.Properties.Resources.Defined,
            arg3: exception);
    }

    /// <summary>
    /// Writes event 72 to the ILogger only.
    /// </summary>
    internal static void DemoSkyHubServiceExecuteAsyncStopSuccess(
        this ILogger logger,
        Exception? exception = default)
    {
        s_demoSkyHubServiceExecuteAsyncStopSuccess(
            arg1: logger,
            arg2: exception);
    }

    /// <summary>
    /// Writes event 73 at Error to the ILogger only.
    /// </summary>
    internal static void DemoSkyHubServiceExecuteAsyncStopError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_demoSkyHubServiceExecuteAsyncStopError(
            arg1: logger,
            arg2: exception);
    }

    /// <summary>
    /// Returns the StopAsync scope.
    /// </summary>
    internal static IDisposable? DemoSkyHubServiceStopAsyncCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_demoSkyHubServiceStopAsyncCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Logs the StopAsync token marker in the same way as the ExecuteAsync start.
    /// </summary>
    internal static void DemoSkyHubServiceStopAsyncStart(
        this ILogger logger,
        in CancellationToken stoppingToken,
        Exception? exception = default)
    {
        s_demoSkyHubServiceStopAsyncStart(
            arg1: logger,
            arg2: stoppingToken == default ? Stat.Logging.Properties.Resources.NotDefined : Stat.Logging.Properties.Resources.Defined,
            arg3: exception);
    }

    /// <summary>
    /// Writes event 75 to the ILogger only.
    /// </summary>
    internal static void DemoSkyHubServiceStopAsyncStopSuccess(
        this ILogger logger,
        Exception? exception = default)
    {
        s_demoSkyHubServiceStopAsyncStopSuccess(
            arg1: logger,
            arg2: exception);
    }

    /// <summary>
    /// Writes event 76 at Error. The demo service's failures never reach the UI.
    /// </summary>
    internal static void DemoSkyHubServiceReceiveAsyncError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_demoSkyHubServiceReceiveAsyncError(
            arg1: logger,
            arg2: exception);
    }

    /// <summary>
    /// Writes event 77 as a Warning with the PayloadType value, typed.
    /// </summary>
    internal static void DemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadTypeWarning(
        this ILogger logger,
        PayloadType payloadType,
        Exception? exception = default)
    {
        s_demoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadTypeWarning(
            arg1: logger,
            arg2: payloadType,
            arg3: exception);
    }

    /// <summary>
    /// Writes event 78 as a Warning with the PayloadMessageType value.
    /// </summary>
    internal static void DemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadMessageTypeWarning(
        this ILogger logger,
        PayloadMessageType payloadMessageType,
        Exception? exception = default)
    {
        s_demoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadMessageTypeWarning(
            arg1: logger,
            arg2: payloadMessageType,
            arg3: exception);
    }

    /// <summary>
    /// Writes event 79 as a Warning with the command enum value.
    /// </summary>
    internal static void DemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedCommandWarning(
        this ILogger logger,
        Commands.Commands commands,
        Exception? exception = default)
    {
        s_demoSkyHubServiceProcessMessagesQueueAsyncUnsupportedCommandWarning(
            arg1: logger,
            arg2: commands,
            arg3: exception);
    }

    /// <summary>
    /// Writes event 80 at Error to the ILogger only.
    /// </summary>
    internal static void DemoSkyHubServiceProcessMessagesQueueAsyncError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_demoSkyHubServiceProcessMessagesQueueAsyncError(
            arg1: logger,
            arg2: exception);
    }

    /// <summary>
    /// Writes event 81 at Error to the ILogger only.
    /// </summary>
    internal static void DemoSkyHubServiceTelemetryEmptySimulationAsyncError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_demoSkyHubServiceTelemetryEmptySimulationAsyncError(
            arg1: logger,
            arg2: exception);
    }

    #endregion DemoSkyHubService
    #region SshClientService

    /// <summary>
    /// Returns the SSH client construction scope.
    /// </summary>
    internal static IDisposable? SshClientServiceCreateCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_sshClientServiceCreateCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Logs whether a settings service was supplied, through a template looked up by key.
    /// </summary>
    internal static void SshClientServiceCreate(
        this ILogger logger,
        ISettingsService? settingsService,
        Exception? exception = default)
    {
        s_sshClientServiceCreate(
            arg1: logger,
            arg2: settingsService == default ? Stat.Logging.Properties.Resources.NotDefined : Stat.Logging.Properties.Resources.Defined,
            arg3: exception);
    }

    /// <summary>
    /// Returns the architecture query scope.
    /// </summary>
    internal static IDisposable? SshClientServiceGetSkyHubArchitectureAsyncCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_sshClientServiceGetSkyHubArchitectureAsyncCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Logs only the token marker. The start of SSH operations is not mirrored to the UI.
    /// </summary>
    internal static void SshClientServiceGetSkyHubArchitectureAsyncStart(
        this ILogger logger,
        in CancellationToken cancellationToken,
        Exception? exception = default)
    {
        s_sshClientServiceGetSkyHubArchitectureAsyncStart(
            arg1: logger,
            arg2: cancellationToken == default ? Stat.Logging.Properties.Resources.NotDefined : Stat.Logging.Properties.Resources.Defined,
            arg3: exception);
    }

    /// <summary>
    /// Writes event 84 with the architecture and mirrors text built from it. The UI copy always
    /// gets a null exception, so the exception parameter reaches only the structured entry.
    /// </summary>
    internal static void SshClientServiceGetSkyHubArchitectureAsyncStopSuccess(
        this ILogger logger,
        SkyHubArchitecture skyHubArchitecture,
        Exception? exception = default)
    {
        s_sshClientServiceGetSkyHubArchitectureAsyncStopSuccess(
            arg1: logger,
            arg2: skyHubArchitecture,
            arg3: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSshClientServiceGetSkyHubArchitectureAsyncStopSuccess(skyHubArchitecture),
                logLevel: LogLevel.Information,
                exception: null);
        }
    }

    /// <summary>
    /// Writes event 85 and mirrors it, passing the caller's exception on to the UI.
    /// </summary>
    internal static void SshClientServiceGetSkyHubArchitectureAsyncStopCancel(
        this ILogger logger,
        Exception? exception = default)
    {
        s_sshClientServiceGetSkyHubArchitectureAsyncStopCancel(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSshClientServiceGetSkyHubArchitectureAsyncStopCancel,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 86 at Error and mirrors it, exception included.
    /// </summary>
    internal static void SshClientServiceGetSkyHubArchitectureAsyncStopError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_sshClientServiceGetSkyHubArchitectureAsyncStopError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSshClientServiceGetSkyHubArchitectureAsyncStopError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Returns the scope for listing the log files.
    /// </summary>
    internal static IDisposable? SshClientServiceFindAllLogFilesAsyncCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_sshClientServiceFindAllLogFilesAsyncCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Logs the token marker only, with no UI copy.
    /// </summary>
    internal static void SshClientServiceFindAllLogFilesAsyncStart(
        this ILogger logger,
        in CancellationToken cancellationToken,
        Exception? exception = default)
    {
        s_sshClientServiceFindAllLogFilesAsyncStart(
            arg1: logger,
            arg2: cancellationToken == default ? Stat.Logging.Properties.Resources.NotDefined : Stat.Logging.Properties.Resources.Defined,
            arg3: exception);
    }

    /// <summary>
    /// Reads files.Count once for each output; a null files throws NullReferenceException before
    /// anything is logged. With three files the delegate gets 3, and the UI text is built from 3.
    /// </summary>
    internal static void SshClientServiceFindAllLogFilesAsyncStopSuccess(
        this ILogger logger,
        Collection<ISftpFile> files,
        Exception? exception = default)
    {
        s_sshClientServiceFindAllLogFilesAsyncStopSuccess(
            arg1: logger,
            arg2: files.Count,
            arg3: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSshClientServiceFindAllLogFilesAsyncStopSuccess(files.Count),
                logLevel: LogLevel.Information,
                exception: null);
        }
    }

    /// <summary>
    /// Writes event 89 and mirrors it at Information.
    /// </summary>
    internal static void SshClientServiceFindAllLogFilesAsyncStopCancel(
        this ILogger logger,
        Exception? exception = default)
    {
        s_sshClientServiceFindAllLogFilesAsyncStopCancel(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSshClientServiceFindAllLogFilesAsyncStopCancel,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 90 at Error and mirrors it, exception included.
    /// </summary>
    internal static void SshClientServiceFindAllLogFilesAsyncStopError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_sshClientServiceFindAllLogFilesAsyncStopError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSshClientServiceFindAllLogFilesAsyncStopError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Returns the path status scope.
    /// </summary>
    internal static IDisposable? SshClientServiceGetPathStatusAsyncCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_sshClientServiceGetPathStatusAsyncCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Logs the path and the token marker, in that order, to the ILogger only.
    /// </summary>
    internal static void SshClientServiceGetPathStatusAsyncStart(
        this ILogger logger,
        string path,
        in CancellationToken cancellationToken,
        Exception? exception = default)
    {
        s_sshClientServiceGetPathStatusAsyncStart(
            arg1: logger,
            arg2: path,
            arg3: cancellationToken == default ? Stat.Logging.Properties.Resources.NotDefined : Stat.Logging.Properties.Resources.Defined,
            arg4: exception);
    }

    /// <summary>
    /// Writes event 92 and mirrors the resource text. The UI exception is null whatever the caller
    /// passed.
    /// </summary>
    internal static void SshClientServiceGetPathStatusAsyncStopSuccess(
        this ILogger logger,
        Exception? exception = default)
    {
        s_sshClientServiceGetPathStatusAsyncStopSuccess(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSshClientServiceGetPathStatusAsyncStopSuccess,
                logLevel: LogLevel.Information,
                exception: null);
        }
    }

    /// <summary>
    /// Writes event 93 and mirrors it, with the caller's exception.
    /// </summary>
    internal static void SshClientServiceGetPathStatusAsyncStopCancel(
        this ILogger logger,
        Exception? exception = default)
    {
        s_sshClientServiceGetPathStatusAsyncStopCancel(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSshClientServiceGetPathStatusAsyncStopCancel,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 94 at Error and mirrors it.
    /// </summary>
    internal static void SshClientServiceGetPathStatusAsyncStopError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_sshClientServiceGetPathStatusAsyncStopError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSshClientServiceGetPathStatusAsyncStopError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Returns the download scope.
    /// </summary>
    internal static IDisposable? SshClientServiceDownloadFileAsyncCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_sshClientServiceDownloadFileAsyncCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Logs both paths and two presence markers. The progress reporter is tested against null and
    /// the token against default, so it gives NotDefined for no reporter, or for
    /// CancellationToken.None.
    /// </summary>
    internal static void SshClientServiceDownloadFileAsyncStart(
        this ILogger logger,
        string remoteFilePath,
        string localFilePath,
        IProgress<ulong>? sizeProgress,
        in CancellationToken cancellationToken,
        Exception? exception = default)
    {
        s_sshClientServiceDownloadFileAsyncStart(
            arg1: logger,
            arg2: remoteFilePath,
            arg3: localFilePath,
            arg4: sizeProgress == null ? Stat.Logging.Properties.Resources.NotDefined : Stat.Logging.Properties.Resources.Defined,
            arg5: cancellationToken == default ? Stat.Logging.Properties.Resources.NotDefined : Stat.Logging.Properties.Resources.Defined,
            arg6: exception);
    }

    /// <summary>
    /// Writes event 96 with the path and mirrors text built from it. The UI exception is always
    /// null here.
    /// </summary>
    internal static void SshClientServiceDownloadFileAsyncStopSuccess(
        this ILogger logger,
        string path,
        Exception? exception = default)
    {
        s_sshClientServiceDownloadFileAsyncStopSuccess(
            arg1: logger,
            arg2: path,
            arg3: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSshClientServiceDownloadFileAsyncStopSuccess(path),
                logLevel: LogLevel.Information,
                exception: null);
        }
    }

    /// <summary>
    /// Writes event 97 with the path and mirrors it, with the caller's exception.
    /// </summary>
    internal static void SshClientServiceDownloadFileAsyncStopCancel(
        this ILogger logger,
        string path,
        Exception? exception = default)
    {
        s_sshClientServiceDownloadFileAsyncStopCancel(
            arg1: logger,
            arg2: path,
            arg3: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSshClientServiceDownloadFileAsyncStopCancel(path),
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 98 at Error with the path and mirrors it.
    /// </summary>
    internal static void SshClientServiceDownloadFileAsyncStopError(
        this ILogger logger,
        string path,
        Exception? exception = default)
    {
        s_sshClientServiceDownloadFileAsyncStopError(
            arg1: logger,
            arg2: path,
            arg3: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSshClientServiceDownloadFileAsyncStopError(path),
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Returns the delete scope.
    /// </summary>
    internal static IDisposable? SshClientServiceDeleteFileAsyncCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_sshClientServiceDeleteFileAsyncCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Logs the remote path and the token marker to the ILogger only.
    /// </summary>
    internal static void SshClientServiceDeleteFileAsyncStart(
        this ILogger logger,
        string remoteFilePath,
        in CancellationToken cancellationToken,
        Exception? exception = default)
    {
        s_sshClientServiceDeleteFileAsyncStart(
            arg1: logger,
            arg2: remoteFilePath,
            arg3: cancellationToken == default ? Stat.Logging.Properties.Resources.NotDefined : Stat.Logging.Properties.Resources.Defined,
            arg4: exception);
    }

    /// <summary>
    /// Writes event 100 with the path and mirrors it. The UI copy drops the exception.
    /// </summary>
    internal static void SshClientServiceDeleteFileAsyncStopSuccess(
        this ILogger logger,
        string path,
        Exception? exception = default)
    {
        s_sshClientServiceDeleteFileAsyncStopSuccess(
            arg1: logger,
            arg2: path,
            arg3: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSshClientServiceDeleteFileAsyncStopSuccess(path),
                logLevel: LogLevel.Information,
                exception: null);
        }
    }

    /// <summary>
    /// Writes event 101 with the path and mirrors it, exception included.
    /// </summary>
    internal static void SshClientServiceDeleteFileAsyncStopCancel(
        this ILogger logger,
        string path,
        Exception? exception = default)
    {
        s_sshClientServiceDeleteFileAsyncStopCancel(
            arg1: logger,
            arg2: path,
            arg3: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSshClientServiceDeleteFileAsyncStopCancel(path),
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 102 at Error with the path and mirrors it.
    /// </summary>
    internal static void SshClientServiceDeleteFileAsyncStopError(
        this ILogger logger,
        string path,
        Exception? exception = default)
    {
        s_sshClientServiceDeleteFileAsyncStopError(
            arg1: logger,
            arg2: path,
            arg3: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogSshClientServiceDeleteFileAsyncStopError(path),
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    #endregion SshClientService
    #region ManageLogsViewModel

    /// <summary>
    /// Returns the refresh scope.
    /// </summary>
    internal static IDisposable? ManageLogsViewModelRefreshAsyncCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_manageLogsViewModelRefreshAsyncCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Writes event 103 to the ILogger only. A refresh shows up in the UI only when it ends.
    /// </summary>
    internal static void ManageLogsViewModelRefreshAsyncStart(
        this ILogger logger,
        Exception? exception = default)
    {
        s_manageLogsViewModelRefreshAsyncStart(
            arg1: logger,
            arg2: exception);
    }

    /// <summary>
    /// Writes event 104 and mirrors it. The UI copy always gets a null exception.
    /// </summary>
    internal static void ManageLogsViewModelRefreshAsyncStopSuccess(
        this ILogger logger,
        Exception? exception = default)
    {
        s_manageLogsViewModelRefreshAsyncStopSuccess(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogManageLogsViewModelRefreshAsyncStopSuccess,
                logLevel: LogLevel.Information,
                exception: null);
        }
    }

    /// <summary>
    /// Writes event 105 at Error and mirrors it, exception included.
    /// </summary>
    internal static void ManageLogsViewModelRefreshAsyncStopError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_manageLogsViewModelRefreshAsyncStopError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogManageLogsViewModelRefreshAsyncStopError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Returns the log download scope.
    /// </summary>
    internal static IDisposable? ManageLogsViewModelDownloadLogsAsyncCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_manageLogsViewModelDownloadLogsAsyncCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Logs the token marker only, with no UI copy.
    /// </summary>
    internal static void ManageLogsViewModelDownloadLogsAsyncStart(
        this ILogger logger,
        in CancellationToken cancellationToken,
        Exception? exception = default)
    {
        s_manageLogsViewModelDownloadLogsAsyncStart(
            arg1: logger,
            arg2: cancellationToken == default ? Stat.Logging.Properties.Resources.NotDefined : Stat.Logging.Properties.Resources.Defined,
            arg3: exception);
    }

    /// <summary>
    /// Writes event 107 and mirrors it, with a null exception in the UI copy.
    /// </summary>
    internal static void ManageLogsViewModelDownloadLogsAsyncStopSuccess(
        this ILogger logger,
        Exception? exception = default)
    {
        s_manageLogsViewModelDownloadLogsAsyncStopSuccess(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogManageLogsViewModelDownloadLogsAsyncStopSuccess,
                logLevel: LogLevel.Information,
                exception: null);
        }
    }

    /// <summary>
    /// Writes event 108 and mirrors it at Information.
    /// </summary>
    internal static void ManageLogsViewModelDownloadLogsAsyncStopCancel(
        this ILogger logger,
        Exception? exception = default)
    {
        s_manageLogsViewModelDownloadLogsAsyncStopCancel(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogManageLogsViewModelDownloadLogsAsyncStopCancel,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 109 at Error and mirrors it.
    /// </summary>
    internal static void ManageLogsViewModelDownloadLogsAsyncStopError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_manageLogsViewModelDownloadLogsAsyncStopError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogManageLogsViewModelDownloadLogsAsyncStopError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Returns the log erase scope.
    /// </summary>
    internal static IDisposable? ManageLogsViewModelEraseLogsAsyncCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_manageLogsViewModelEraseLogsAsyncCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Logs the token marker only.
    /// </summary>
    internal static void ManageLogsViewModelEraseLogsAsyncStart(
        this ILogger logger,
        in CancellationToken cancellationToken,
        Exception? exception = default)
    {
        s_manageLogsViewModelEraseLogsAsyncStart(
            arg1: logger,
            arg2: cancellationToken == default ? Stat.Logging.Properties.Resources.NotDefined : Stat.Logging.Properties.Resources.Defined,
            arg3: exception);
    }

    /// <summary>
    /// Writes event 111 and mirrors it, with a null exception in the UI copy.
    /// </summary>
    internal static void ManageLogsViewModelEraseLogsAsyncStopSuccess(
        this ILogger logger,
        Exception? exception = default)
    {
        s_manageLogsViewModelEraseLogsAsyncStopSuccess(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogManageLogsViewModelEraseLogsAsyncStopSuccess,
                logLevel: LogLevel.Information,
                exception: null);
        }
    }

    /// <summary>
    /// Writes event 112 and mirrors it at Information.
    /// </summary>
    internal static void ManageLogsViewModelEraseLogsAsyncStopCancel(
        this ILogger logger,
        Exception? exception = default)
    {
        s_manageLogsViewModelEraseLogsAsyncStopCancel(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogManageLogsViewModelEraseLogsAsyncStopCancel,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 113 at Error and mirrors it.
    /// </summary>
    internal static void ManageLogsViewModelEraseLogsAsyncStopError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_manageLogsViewModelEraseLogsAsyncStopError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogManageLogsViewModelEraseLogsAsyncStopError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    /// <summary>
    /// Returns the erase-all scope that brackets events 114 to 119.
    /// </summary>
    internal static IDisposable? ManageLogsViewModelEraseAllLogsAsyncCreateScope(
        this ILogger logger,
        string serviceName)
    {
        return s_manageLogsViewModelEraseAllLogsAsyncCreateScope(
            arg1: logger,
            arg2: serviceName);
    }

    /// <summary>
    /// Logs the token marker only.
    /// </summary>
    internal static void ManageLogsViewModelEraseAllLogsAsyncStart(
        this ILogger logger,
        in CancellationToken cancellationToken,
        Exception? exception = default)
    {
        s_manageLogsViewModelEraseAllLogsAsyncStart(
            arg1: logger,
            arg2: cancellationToken == default ? Stat.Logging.Properties.Resources.NotDefined : Stat.Logging.Properties.Resources.Defined,
            arg3: exception);
    }

    /// <summary>
    /// Writes event 115 and mirrors it, with a null exception in the UI copy.
    /// </summary>
    internal static void ManageLogsViewModelEraseAllLogsAsyncStopSuccess(
        this ILogger logger,
        Exception? exception = default)
    {
        s_manageLogsViewModelEraseAllLogsAsyncStopSuccess(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogManageLogsViewModelEraseAllLogsAsyncStopSuccess,
                logLevel: LogLevel.Information,
                exception: null);
        }
    }

    /// <summary>
    /// Writes event 118 at Debug with one file's name, length and regular-file flag, to the ILogger
    /// only.
    /// </summary>
    internal static void ManageLogsViewModelEraseAllLogsLogSftpFile(
        this ILogger logger,
        string name,
        long length,
        bool isRegularFile,
        Exception? exception = default)
    {
        s_manageLogsViewModelEraseAllLogsLogSftpFile(
            arg1: logger,
            arg2: name,
            arg3: length,
            arg4: isRegularFile,
            arg5: exception);
    }

    /// <summary>
    /// Writes event 119 at Debug with the two megabyte figures in the order actual, total. Nothing
    /// here converts units; the caller supplies values already in megabytes.
    /// </summary>
    internal static void ManageLogsViewModelEraseAllLogsLog(
        this ILogger logger,
        double actualMegaBytes,
        double totalMegaBytes,
        Exception? exception = default)
    {
        s_manageLogsViewModelEraseAllLogsLog(
            arg1: logger,
            arg2: actualMegaBytes,
            arg3: totalMegaBytes,
            arg4: exception);
    }

    /// <summary>
    /// Writes event 116 and mirrors it at Information, exception included.
    /// </summary>
    internal static void ManageLogsViewModelEraseAllLogsAsyncStopCancel(
        this ILogger logger,
        Exception? exception = default)
    {
        s_manageLogsViewModelEraseAllLogsAsyncStopCancel(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogManageLogsViewModelEraseAllLogsAsyncStopCancel,
                logLevel: LogLevel.Information,
                exception: exception);
        }
    }

    /// <summary>
    /// Writes event 117 at Error and mirrors it. This is the last extension method, and the last
    /// one that reaches the UI.
    /// </summary>
    internal static void ManageLogsViewModelEraseAllLogsAsyncStopError(
        this ILogger logger,
        Exception? exception = default)
    {
        s_manageLogsViewModelEraseAllLogsAsyncStopError(
            arg1: logger,
            arg2: exception);

        if (GenericHost.GetHostInstance().Services.GetRequiredService<IUserInterfaceLogger>() is IUserInterfaceLogger userInterfaceLogger)
        {
            userInterfaceLogger.WriteMessageLog(
                category: LoggerName.SkyHub.GetDescription(),
                message: Resources.LogManageLogsViewModelEraseAllLogsAsyncStopError,
                logLevel: LogLevel.Error,
                exception: exception);
        }
    }

    #endregion ManageLogsViewModel

    #endregion Extensions
}

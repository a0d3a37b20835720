/*
 * Compares a SkyHub device's firmware version with the version parsed from a changelog file stored
 * beside the entry assembly. Equal versions end quietly. A newer device, a missing changelog or an
 * unparsable version sends FirmwareNotCompatibleMessage. An older device queues an update dialog
 * on the UI thread; if it is accepted, the Manage SkyHub tool opens and starts an automatic
 * update. The logger is resolved from the generic host when the type initializes, so the host must
 * exist before this class is first used.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using ChangeLogParser;
using CustomPayloadMonitor.Internal.Logging;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Logging;
using CustomPayloadMonitor.Internal.Models.Messages;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Properties;
using CustomPayloadMonitor.ViewModels.Pages;
using CustomPayloadMonitor.ViewModels.Tools;
using CommunityToolkit.Mvvm.Messaging;
using Avalonia.Threading;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Stat.Common;
using Stat.Hosting.Avalonia;

namespace CustomPayloadMonitor.Internal.Services.FirmwareUpdater;

internal static class FirmwareVersionChecker
{
    /// <summary>
    /// Set only inside the UI-thread callback. After an accepted dialog it stays true until Update
    /// calls onSuccess or onFailure.
    /// </summary>
    internal static bool Running { get; private set; }

    public static Version? GetFirmwareVersion()
    {
        // Returns null without calling the parser when no changelog file is found; an empty file
        // still reaches the parser.
        var changelogData = ReadBundledChangeLogs();

        if (changelogData is null)
        {
            return null;
        }

        var parser = new Parser();

        return parser.GetVersion(changelogData);
    }

    [Localizable(false)]
    public static void CheckCompatibilityAndDisplayVersion(ushort major, ushort minor, ushort patch, ushort build)
    {
        s_logger.FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionInformation(major, minor, patch, build);

        // Only major.minor.patch take part in the comparison, and build is carried only into
        // messages. For example, device 3.1.0 build 9 against changelog version 3.1.0 compares
        // equal and returns with no message.
        var deviceVersion = new Version($"{major}.{minor}.{patch}");
        var changelogData = ReadBundledChangeLogs();

        // Content that is only whitespace counts as missing here, unlike in GetFirmwareVersion.
        if (string.IsNullOrWhiteSpace(changelogData))
        {
            s_logger.FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionChangelogMissingError();

            WeakReferenceMessenger.Default
                .Send(new FirmwareNotCompatibleMessage(new Version(major, minor, patch, build)));

            return;
        }

        var parser = new Parser();
        var fileVersion = parser.GetVersion(changelogData);

        if (fileVersion is null)
        {
            s_logger.FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionChangelogMissingError();

            WeakReferenceMessenger.Default
                .Send(new FirmwareNotCompatibleMessage(new Version(major, minor, patch, build)));

            return;
        }

        if (deviceVersion.CompareTo(fileVersion) == 0)
        {
            return;
        }

        // The device is newer than the bundled changelog: this logs the obsolete error and reports
        // not compatible, with no dialog.
        if (deviceVersion.CompareTo(fileVersion) > 0)
        {
            s_logger.FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionObsoleteError();

            WeakReferenceMessenger.Default
                .Send(new FirmwareNotCompatibleMessage(new Version(major, minor, patch, build)));

            return;
        }

        // Reaching this point means the device is older than the changelog. The single entry
        // carries the full changelog text, labelled with the device's version.
        var changelogs = new Collection<ChangelogModel>
        {
            new(Resources.LabelSkyHubFirmware, changelogData, deviceVersion.ToString())
        };

        // Queued without awaiting, so this method returns before the dialog is shown or answered;
        // the lambda runs on the UI thread.
        Dispatcher.UIThread.InvokeAsync(async () =>
        {
            try
            {
                Running = true;

                // ConfigureAwait(true) keeps the continuation on the UI thread, which the tool
                // selection and navigation below need.
                if (await DialogsService.ShowUpdateDialogAsync(GenericHost.GetHostInstance().Services, changelogs)
                        .ConfigureAwait(true))
                {
                    // Selecting the tool first makes DisplayedTool the SkyHub view model that is
                    // read next; the null-forgiving operator relies on that swap having happened.
                    GenericHost.GetHostInstance().Services.GetRequiredService<PageToolsViewModel>().SelectedTool = "Manage SkyHub";

                    var vm = GenericHost.GetHostInstance().Services.GetRequiredService<PageToolsViewModel>()
                        .DisplayedTool as SkyHubViewModel;

                    vm!.FindFirmware();

                    GenericHost.GetHostInstance().Services.GetRequiredService<INavigationService>()
                        .NavigateToToolsPage("Manage SkyHub");

                    // Running stays true here and is cleared by whichever callback Update invokes.
                    // Cancellation and other failures write different log entries, but both send
                    // the not-compatible message.
                    vm.Update(
                        isAutoChooseFirmware: true,
                        onSuccess: () => Running = false,
                        onFailure: e =>
                        {
                            if (e is OperationCanceledException)
                            {
                                s_logger.FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionCanceled();
                            }
                            else
                            {
                                s_logger.FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionFailed();
                            }

                            WeakReferenceMessenger.Default
                                .Send(new FirmwareNotCompatibleMessage(new Version(major, minor, patch, build)));

                            Running = false;
                        });

                    return;
                }

                // The dialog was declined: clear the flag and report the device as not compatible.
                Running = false;

                s_logger.FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionNotCompatible();

                WeakReferenceMessenger.Default
                    .Send(new FirmwareNotCompatibleMessage(new Version(major, minor, patch, build)));
            }
            catch (Exception)
            {
                // Any exception from the dialog, host lookups or navigation ends here and is
                // reported like a declined update.
                Running = false;

                s_logger.FirmwareVersionCheckerCheckCompatibilityAndDisplayVersionFailed();

                WeakReferenceMessenger.Default
                    .Send(new FirmwareNotCompatibleMessage(new Version(major, minor, patch, build)));
            }
        });
    }

    private static string? ReadBundledChangeLogs()
    {
        // Looks only in the entry assembly's folder; with no resolvable location the result is
        // null.
        var directory = Path.GetDirectoryName(Assembly.GetEntryAssembly()?.Location);

        if (string.IsNullOrWhiteSpace(directory))
        {
            return null;
        }

        var fallbackChangelogPath = Path.Combine(directory, "firmware", "changelog-skyhub.md");

        // Null when the file is absent; a read error from File.ReadAllText is not caught here.
        return !File.Exists(fallbackChangelogPath) ? null : File.ReadAllText(fallbackChangelogPath);
    }

    private static readonly ILogger s_logger = GenericHost.GetHostInstance().Services
        .GetRequiredService<ILoggerFactory>().CreateLogger(LoggerName.SkyHub.GetDescription());
}

/*
 * Stores the firmware version the hub reports, logs it and shows it on the hub management tool,
 * then checks it against the compatible 2.10 level. When the firmware is older, it downloads the
 * changelog. It then offers an update dialog on the UI scheduler, unless the settings already
 * suggest this exact version. Choosing Later logs an error and disconnects; choosing Update opens
 * the hub tool and starts its firmware update.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using ReactiveUI;
using CustomPayloadMonitor.ViewModels;
using CustomPayloadMonitor.ViewModels.Tools;
using System.Linq;
using CustomPayloadMonitor.Tools.RestClient;
using CustomPayloadMonitor.Settings;
using CustomPayloadMonitor.Models;
using CustomPayloadMonitor.Views;

namespace CustomPayloadMonitor.Services
{
    public static class FirmwareVerisonChecker
    {
        public static ushort CompatibleMajor { get; } = 2;
        public static ushort CompatibleMinor { get; } = 10;
        /// <summary>
        /// Null until the first check call; after that they hold the last reported major and minor.
        /// </summary>
        public static ushort? ActualMajor { get; private set; } = null;
        public static ushort? ActualMinor { get; private set; } = null;

        public static async void CheckCompatibilityAndDisplayVersion(ushort major, ushort minor, ushort patch, ushort build)
        {
            ActualMajor = major;
            ActualMinor = minor;
            LogViewModel.GetLogger().WriteLog(UIHelper.SkyHub, "Firmware version: v" + major + "." + minor  + "." + patch + "." + build, LogMessageModel.MessageType.INFO);
            var skyhub = ToolsViewModel.GetWindow().Tools.FirstOrDefault(x => x.Name == "Manage QuameNex SkyHub") as SkyhubViewModel;
            // Build is left out, so firmware 2.9.3 build 7 gives "2.9.3", the string later
            // compared with the suggested version from settings.
            string currentVersion = new Version(major + "."
                                        + minor + "." + patch).ToString();
            skyhub.Firmware = "QuameNex SkyHub v" + major + "." + minor + "." + patch + " build " + build;
            if (IsOldVersion(major, minor))
            {
                UpdateManager updater = new UpdateManager();
                var Changelogs = new List<ChangelogModel>();
                string changelog = await updater.GetChangeLog(SettingsManager.GetSettings().SkyhubChangelogURL);
                // An empty changelog ends the check without showing any dialog.
                if (changelog == String.Empty) return;
                var model = new ChangelogModel("QuameNex SkyHub firmware", changelog, currentVersion);
                Changelogs.Add(model);
                // UI work is queued on ReactiveUI's main-thread scheduler, so it runs on the UI
                // thread whatever thread the changelog await resumed on.
                RxApp.MainThreadScheduler.Schedule(async () =>
                {
                    if (SettingsManager.GetSettings().SkyhubSuggestedVersion != currentVersion)
                    {
                        UpdateCloseAction result = await UpdateDialogView.ShowUpdateDialog(Changelogs, TypeOfUpdate.SkyHub);
                        if (result == UpdateCloseAction.Later)
                        {
                            LogViewModel.GetLogger().WriteLog(UIHelper.SkyHub, "QuameNex SkyHub is not compatible with current version of QuameNex-CPM", LogMessageModel.MessageType.ERROR);
                            StartWindowViewModel.GetWindow().Disconnect();
                        }
                        if (result == UpdateCloseAction.Update)
                        {
                            // The tool is selected before DisplayedTool is read, and the firmware
                            // is located before Update is called.
                            ToolsViewModel.GetWindow().SelectedTool = "Manage QuameNex SkyHub";
                            var displayedSkyhub = ToolsViewModel.GetWindow().DisplayedTool as SkyhubViewModel;
                            displayedSkyhub.FindFirmware();
                            MainWindowViewModel.GetWindow().Tools("Manage QuameNex SkyHub");
                            displayedSkyhub.Update();
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Only major and minor count: with 2.10 required, 2.9 and 1.20 are old, while 2.10 and 3.0
        /// pass.
        /// </summary>
        private static bool IsOldVersion(ushort major, ushort minor)
        {
            if (CompatibleMajor > major)
            {
                return true;
            }
            if (CompatibleMajor == major && CompatibleMinor > minor)
            {
                return true;
            }
            return false;
        }
    }
}

/*
 * Drives the main window. One shared instance holds the page shown in the main area (Content) and
 * the log panel (LogContent), and it switches pages by handing out the singleton view models of
 * the start, payloads, settings and tools screens. Creating the instance through GetWindow checks
 * the license first, then starts an update check, then attaches the logger and the start page.
 * UpdateDialog fetches two changelogs and an update response, and when all three are non-empty it
 * may show a dialog whose answer is stored in settings, runs the updater or closes the main
 * window. Navigation keeps only the current page and one previous page, so Back toggles between
 * two pages rather than walking a history.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Threading.Tasks;
using System.Threading;
using Avalonia.Controls;
using ReactiveUI;
using CustomPayloadMonitor.Models;
using CustomPayloadMonitor.Services;
using CustomPayloadMonitor.License;
using CustomPayloadMonitor.Settings;
using CustomPayloadMonitor.Views;
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using System.Reflection;

namespace CustomPayloadMonitor.ViewModels
{
    public class MainWindowViewModel : ViewModelBase {

        /// <summary>
        /// Created lazily by GetWindow under locker, and the constructor is private, so no second
        /// instance can be built from outside.
        /// </summary>
        private static MainWindowViewModel instance;
        private static object locker = new object();

        /// <summary>
        /// The constructor sets neither page field, so both start as Start, the enum's first value,
        /// which matches the page the constructor shows.
        /// </summary>
        private Window currentWindow;
        private Window previousWindow;
        private ViewModelBase _content;
        private ViewModelBase _logContent;
        /// <summary>
        /// Parsed as an absolute height of 48 units for the log row.
        /// </summary>
        private GridLength _logHeight = GridLength.Parse("48");
        /// <summary>
        /// Stops a second UpdateDialog run from starting while one is still awaiting, because a
        /// call made meanwhile returns at once.
        /// </summary>
        private bool isCheckRunning = false;

        /// <summary>
        /// Settings is recorded as a page, but Back maps it to Start.
        /// </summary>
        enum Window
        {
            Start,
            Settings,
            Tools,
            Payloads
        }

        public GridLength LogHeight
        {
            get => _logHeight;
            set => this.RaiseAndSetIfChanged(ref _logHeight, value);
        }

        public ViewModelBase Content
        {
            get => _content;
            private set => this.RaiseAndSetIfChanged(ref _content, value);
        }

        public ViewModelBase LogContent
        {
            get => _logContent;
            private set => this.RaiseAndSetIfChanged(ref _logContent, value);
        }

        /// <summary>
        /// The license dialog comes before the update check, and UpdateDialog runs synchronously
        /// only up to its first await, so the logger and start page are set while the check is
        /// still pending.
        /// </summary>
        private MainWindowViewModel()
        {
            CheckLicense();
            UpdateDialog(false);
            LogContent = LogViewModel.GetLogger();
            Content = StartWindowViewModel.GetWindow();
        }

        void CheckLicense()
        {
            if (!LicenseController.IsLicenseAсtivated)
            {
                ShowLicenseDialog();
            }
        }

        void ShowLicenseDialog()
        {
           LicenseActivationView.ShowLicenseDialog();
        }



        /// <summary>
        /// This method is async void, so callers can neither await it nor see its exceptions.
        /// forceUpdate shows the dialog even for a version skipped before, and nothing happens
        /// unless the maintenance tool exists.
        /// </summary>
        public async void UpdateDialog(bool forceUpdate)
        {
            if(isCheckRunning)
            {
                return;
            }
            isCheckRunning = true;
            var updateManager = new UpdateManager();
            if(updateManager.IsMaintenanceToolExists())
            {
                LogViewModel.GetLogger().WriteLog(UIHelper.General, "Checking for updates...", LogMessageModel.MessageType.INFO);
                // Waits about 100 ms on a thread-pool thread, leaving the UI thread free, before
                // the changelog requests start.
                await Task.Run(() => {
                    Thread.Sleep(100);
                });
                string cpmContent = await updateManager.GetChangeLog(SettingsManager.GetSettings().CpmChangelogURL);
                string skyhubContent = await updateManager.GetChangeLog(SettingsManager.GetSettings().SkyhubChangelogURL);
                var response = await updateManager.CheckUpdate();
                // An empty result from any of the three calls is handled like no update, and the
                // latest-version message is logged.
                if (response != String.Empty && skyhubContent != String.Empty && cpmContent != String.Empty)
                {
                    string newVersion = updateManager.ParseVersion(response);
                    LogViewModel.GetLogger().WriteLog(UIHelper.General, $"New version available (v.{newVersion})", LogMessageModel.MessageType.INFO);
                    // CpmSuggestedVersion holds the version last skipped, and the dialog is
                    // suppressed only when the new version equals it and forceUpdate is false.
                    if (forceUpdate || newVersion != SettingsManager.GetSettings().CpmSuggestedVersion )
                    {
                        List<ChangelogModel> changelogs = new List<ChangelogModel>();
                        ChangelogModel cpmChangelog = new ChangelogModel("QuameNex-CPM", cpmContent,
                                           Assembly.GetEntryAssembly().GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion);
                        string version;
                        // The firmware version uses the actual major and minor when both are known
                        // and the compatible ones otherwise, with the patch fixed at 0; for
                        // example, actual 2 and 5 give "2.5.0".
                        if(FirmwareVerisonChecker.ActualMajor == null || FirmwareVerisonChecker.ActualMinor == null)
                        {
                            version = $"{FirmwareVerisonChecker.CompatibleMajor}.{FirmwareVerisonChecker.CompatibleMinor}.0";
                        } else
                        {
                            version = $"{FirmwareVerisonChecker.ActualMajor}.{FirmwareVerisonChecker.ActualMinor}.0";
                        }
                        
                        ChangelogModel skyhubChangelog = new ChangelogModel("QuameNex SkyHub firmware", skyhubContent, version);
                        changelogs.Add(cpmChangelog);
                        changelogs.Add(skyhubChangelog);
                        var response2 = await UpdateDialogView.ShowUpdateDialog(changelogs, TypeOfUpdate.Cpm);

                        switch (response2)
                        {
                            // Storing the version makes later non-forced checks pass over this
                            // same version.
                            case UpdateCloseAction.Skip:
                                {
                                    SettingsManager.GetSettings().CpmSuggestedVersion = newVersion;
                                    break;
                                }
                            case UpdateCloseAction.Update:
                                {
                                    // The main window is closed right after the updater is
                                    // started.
                                    updateManager.RunUpdate();
                                    (Application.Current.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime).MainWindow.Close();
                                    break;
                                }
                            case UpdateCloseAction.Later:
                                {
                                    // Clearing the stored version lets the dialog appear again on
                                    // the next check.
                                    SettingsManager.GetSettings().CpmSuggestedVersion = String.Empty;
                                    break;
                                }
                        }
                    }
                } else
                {
                    LogViewModel.GetLogger().WriteLog(UIHelper.General, $"The latest version installed", LogMessageModel.MessageType.INFO);
                }
            }
            isCheckRunning = false;
        }


        /// <summary>
        /// Entering payloads records the current page as the one Back returns to.
        /// </summary>
        public void Start()
        {
            previousWindow = currentWindow;
            currentWindow = Window.Payloads;
            Content = MainPayloadWindowViewModel.GetWindow();
        }

        /// <summary>
        /// Swaps the current and previous pages. For example, from Start, calling Tools and then
        /// Back shows Start and leaves Tools as the previous page, so a second Back returns to
        /// Tools.
        /// </summary>
        public void Back()
        {
            var temp = currentWindow;

            switch(previousWindow)
            {
                case Window.Payloads:
                    Content = MainPayloadWindowViewModel.GetWindow();
                    currentWindow = Window.Payloads;
                    break;
                case Window.Start:
                case Window.Settings:
                    Content = StartWindowViewModel.GetWindow();
                    currentWindow = Window.Start;
                    break;
                case Window.Tools:
                    Content = ToolsViewModel.GetWindow();
                    currentWindow = Window.Tools;
                    break;


            }
            previousWindow = temp;
        }

        /// <summary>
        /// The requested tab is selected only if its name is in SettingsList; otherwise the tab
        /// selected last stays shown.
        /// </summary>
        public void Settings(string settings)
        {
           
            previousWindow = currentWindow;
            currentWindow = Window.Settings;
            if(SettingsWindowViewModel.GetWindow().SettingsList.Contains(settings))
            {
                SettingsWindowViewModel.GetWindow().SelectedSettings = settings;
            }
            Content = SettingsWindowViewModel.GetWindow();
        }

        /// <summary>
        /// A tool value of "-1" keeps the tool already selected. The displayed tool is refreshed
        /// each time the page is opened, after Content is set.
        /// </summary>
        public void Tools(string tool)
        {
            previousWindow = currentWindow;
            currentWindow = Window.Tools;
            if(tool != "-1")
            {
                ToolsViewModel.GetWindow().SelectedTool = tool;
            }
            Content = ToolsViewModel.GetWindow();
            ToolsViewModel.GetWindow().DisplayedTool.Refresh();
        }

        /// <summary>
        /// Double-checked locking: the outer check skips the lock once the instance exists, and the
        /// inner check stops two threads that both passed the outer check from building two
        /// instances.
        /// </summary>
        public static MainWindowViewModel GetWindow()
        {
            if (instance == null)
            {
                lock(locker)
                {
                    if (instance == null)
                    {
                        instance = new MainWindowViewModel();
                    }
                }
            }
            return instance;
        }
    }
}

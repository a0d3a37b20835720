/*
 * Handles Avalonia startup and shutdown for the desktop lifetime. At startup it opens the main
 * window at the size stored in the saved settings and binds the window's view model. It then
 * creates the per-user app-data folder, configures log4net and deletes old log files. It also
 * hooks logging of unhandled exceptions and the exit handler. On exit it saves settings, closes
 * the connection held by the start window's view model, then kills its own process.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Xml;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using Avalonia.ReactiveUI;
using System.Runtime.InteropServices;

namespace CustomPayloadMonitor
{
    public class App : Application
    {
        private const string FOLDER_NAME = "CustomPayloadMonitor";
        private const int DAYS_FOR_DELETE = 5;
        /// <summary>
        /// Relative path combined with ApplicationData in both SetLogConfig and CleanUpLogs, so
        /// both point at the same log folder.
        /// </summary>
        private static String logFolder = "CustomPayloadMonitor//Logs//";

        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(Program));

        public override void Initialize()
        {
            AvaloniaXamlLoader.Load(this);
        }

        public override void OnFrameworkInitializationCompleted()
        {
            if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
            {
                desktop.MainWindow = new Views.MainWindow()
                {
                    Height = Settings.SettingsManager.GetSettings().WSize.Height,
                    Width = Settings.SettingsManager.GetSettings().WSize.Width
                };
                desktop.MainWindow.DataContext = ViewModels.MainWindowViewModel.GetWindow();

                String folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), FOLDER_NAME);

                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
                // The config file is read before the unhandled-exception handler is attached, so
                // an error here is not logged by that handler.
                SetLogConfig();
                CleanUpLogs();
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                desktop.Exit += app_OnExit;
            }

            base.OnFrameworkInitializationCompleted();
        }

        private static void SetLogConfig()
        {
            XmlDocument log4netConfig = new XmlDocument();
            // The path is relative, so the file is looked up in the current working directory.
            log4netConfig.Load(File.OpenRead("log4net.config"));

            var repo = log4net.LogManager.CreateRepository(
            System.Reflection.Assembly.GetEntryAssembly(),
            typeof(log4net.Repository.Hierarchy.Hierarchy));

            // Only the "log4net" child element of the loaded document is given to the
            // configurator.
            log4net.Config.XmlConfigurator.Configure(repo, log4netConfig["log4net"]);

            // On Linux only, each FileAppender's target is redirected into the app-data log
            // folder; ActivateOptions makes the appender apply the changed File property.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                var logRepository = log4net.LogManager.GetRepository(System.Reflection.Assembly.GetEntryAssembly()) as log4net.Repository.Hierarchy.Hierarchy;
                var appenders = logRepository?.GetAppenders();
                if (appenders != null)
                {
                    foreach (var appender in appenders)
                    {
                        if (appender is log4net.Appender.FileAppender)
                        {
                            (appender as log4net.Appender.FileAppender).File = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), logFolder);
                            (appender as log4net.Appender.FileAppender).ActivateOptions();
                        }
                    }
                }
            }
        }

        private static void CleanUpLogs()
        {
            DirectoryInfo dir = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),logFolder));
            if (!dir.Exists) return;
            FileInfo[] files = dir.GetFiles("*.*");
            if (files.Length == 0) return;
            // With DAYS_FOR_DELETE at 5, a run at noon deletes every file created before noon five
            // days earlier; creation time decides, not last write.
            DateTime limit = DateTime.Now.AddDays(-DAYS_FOR_DELETE);
            foreach (FileInfo file in files)
            {
                if (file.CreationTime < limit)
                {
                    file.Delete();
                }
            }
        }

        private static void app_OnExit(object sender, EventArgs e)
        {
            // Settings are saved first, so a failure closing the connection does not lose them.
            Settings.SettingsManager.GetSettings().Save();

            ViewModels.StartWindowViewModel.GetWindow().connection.CloseConnection();

            try
            {
                // Ends the process immediately; any exception from Kill is swallowed.
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
            catch { }
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // If the thrown object is not an Exception, the cast yields null and only the message
            // is logged.
            log.Error("Unhandled error occured.", e.ExceptionObject as Exception);
        }
    }
}

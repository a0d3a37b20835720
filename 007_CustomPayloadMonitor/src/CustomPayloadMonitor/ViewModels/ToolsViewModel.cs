/*
 * Keeps one shared view model for the tools window. It holds the tool view models and displays the
 * one whose Name matches SelectedTool. Every ten seconds it tries an SSH connection to the SkyHub,
 * stores the result in IsWifiOrEthernetConnected, and then enables or disables every tool to
 * match. GetWindow builds the instance lazily, and building it runs the first selection and the
 * first check at once.
 */
using CustomPayloadMonitor.ViewModels.Tools;
using System.Collections.Generic;
using System;
using System.Threading.Tasks;
using Renci.SshNet;
using CustomPayloadMonitor.Settings;
using System.Timers;
using System.Linq;
using CustomPayloadMonitor.Models;
using ReactiveUI;
using Avalonia.Controls;
using CustomPayloadMonitor.Helpers;

namespace CustomPayloadMonitor.ViewModels
{
    public class ToolsViewModel : ViewModelBase
    {
        private static object locker = new object();
        /// <summary>
        /// Created once by GetWindow; the constructor is private, so every caller shares this
        /// instance.
        /// </summary>
        private static ToolsViewModel instance;

        public List<BaseTool> Tools { get; }
        private List<string> ToolsList { get; } = new List<string>()
        {
            "Manage Logs",
            "Manage QuameNex SkyHub",
        };

        private const int PING_PERIOD_MS = 10000;
        private SshClient ssh;
        /// <summary>
        /// AutoReset makes Elapsed fire every PING_PERIOD_MS (10 s) until stopped, and each firing
        /// starts a new SendPing.
        /// </summary>
        private Timer sshTimer = new Timer(PING_PERIOD_MS) { AutoReset = true };
        private string _selectedTool;
        private BaseTool _displayedTool;
        public string SelectedTool
        {
            get { return _selectedTool; }
            set
            {
                this.RaiseAndSetIfChanged(ref _selectedTool, value);

                // Runs even when the value is unchanged, so assigning the same name again still
                // refreshes the displayed tool.
                ShowTool();
            }
        }

        public BaseTool DisplayedTool
        {
            get { return _displayedTool; }

            set
            {
                this.RaiseAndSetIfChanged(ref _displayedTool, value);
            }
        }
        private bool _isWifiOrEthernetConnected;
        public bool IsWifiOrEthernetConnected
        {
            get { return _isWifiOrEthernetConnected; }
            set
            {
                this.RaiseAndSetIfChanged(ref _isWifiOrEthernetConnected, value);
            }
        }

        private ToolsViewModel()
        {
            Tools = new List<BaseTool>
            {
                new ManageLogsViewModel(),
                new SkyhubViewModel(),
            };

            // Goes through the setter, which looks the name up in Tools, so Tools must be filled
            // before this line.
            SelectedTool = "Manage Logs";

            sshTimer.Elapsed += (sender, e) => SendPing();


            // Checks once right away, so tools get their enabled state without waiting for the
            // first ten-second tick.
            SendPing();
            sshTimer.Start();
            
        }

        private void ShowTool()
        {
            DisplayedTool = Tools.FirstOrDefault(x => x.Name == SelectedTool);
            DisplayedTool.Refresh();
        }

        private async void SendPing()
        {
            await Task.Run(() =>
            {
                // Settings are read again on each ping, so a changed SkyHub address or login takes
                // effect at the next check.
                using (ssh = new SshClient(SettingsManager.GetSettings().SkyHub.IpAddress, 22, SettingsManager.GetSettings().SkyHub.User, SettingsManager.GetSettings().SkyHub.Password))
                {
                    try
                    {
                        ssh.Connect();

                        IsWifiOrEthernetConnected = true;

                        ssh.Disconnect();
                    }
                    catch (Exception e)
                    {
                        IsWifiOrEthernetConnected = false;
                    }
                }
            });

            // Runs only after the background connect attempt has finished, so each tool gets the
            // result of this ping.
            foreach (var tool in Tools)
            {
                tool.SetIsEnabled(IsWifiOrEthernetConnected);
            }
        }

        public static ToolsViewModel GetWindow()
        {
            if (instance == null)
            {
                // Double-checked lock: the outer test skips locking once the instance exists, and
                // the inner test stops two threads that both passed the outer test from each
                // building one.
                lock (locker)
                {
                    if (instance == null)
                    {
                        instance = new ToolsViewModel();
                    }
                }
            }

            return instance;
        }
    }
}

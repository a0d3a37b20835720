/*
 * Restores the saved window position on Windows when it falls inside the combined working area of
 * all screens, otherwise centres the window, and saves size and position when closing.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Platform;
using CustomPayloadMonitor.Settings;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace CustomPayloadMonitor.Views
{
    public class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            this.Closing += OnClosing;

        }
        private void OnClosing(object sender, EventArgs e)
        {
            // Height is passed before Width.
            SettingsManager.GetSettings().WSize.Save(Height, Width);
            SettingsManager.GetSettings().WPosition.Save(Position.X, Position.Y);
        }
        /// <summary>
        /// The bounds are the box enclosing every screen's working area; a saved coordinate of -100
        /// also leads to centring.
        /// </summary>
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
            int maxX = Screens.Primary.WorkingArea.Position.X + Screens.Primary.WorkingArea.Width;
            int minY = Screens.Primary.WorkingArea.Position.Y;
            int minX = Screens.Primary.WorkingArea.Position.X;
            int maxY = Screens.Primary.WorkingArea.Position.Y + Screens.Primary.WorkingArea.Height;
            if (Screens.All.Count > 1)
            {
                foreach (Screen screen in Screens.All)
                {
                    maxX = Math.Max(screen.WorkingArea.Position.X + screen.WorkingArea.Width, maxX);
                    minY = Math.Min(screen.WorkingArea.Position.Y, minY);
                    minX = Math.Min(screen.WorkingArea.Position.X, minX);
                    maxY = Math.Max(screen.WorkingArea.Position.Y + screen.WorkingArea.Height, maxY);
                }
            }
            Title = $"QuameNex-CPM { System.Reflection.Assembly.GetEntryAssembly().GetCustomAttribute<System.Reflection.AssemblyInformationalVersionAttribute>().InformationalVersion }";
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                if (SettingsManager.GetSettings().WPosition?.PositionX != -100 && SettingsManager.GetSettings().WPosition?.PositionY != -100 &&
                SettingsManager.GetSettings().WPosition?.PositionX <= maxX && SettingsManager.GetSettings().WPosition?.PositionX >= minX &&
                    SettingsManager.GetSettings().WPosition?.PositionY <= maxY && SettingsManager.GetSettings().WPosition?.PositionY >= minY)
                {
                    Position = new PixelPoint(SettingsManager.GetSettings().WPosition.PositionX, SettingsManager.GetSettings().WPosition.PositionY);
                }
                else
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen;
                }

            }
            else
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }

        }
    }
}

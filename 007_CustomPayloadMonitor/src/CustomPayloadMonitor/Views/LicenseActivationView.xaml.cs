/*
 * Opens one modal license activation window over the desktop main window, where Escape closes it,
 * and a static flag stops repeat calls from opening another.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using CustomPayloadMonitor.ViewModels;
using System;

namespace CustomPayloadMonitor.Views
{
    public class LicenseActivationView : Window
    {
        /// <summary>
        /// Shared by every instance; set before the dialog is shown and cleared only once it
        /// closes.
        /// </summary>
        private static bool isDialogOpened;
        public LicenseActivationView()
        {
            InitializeComponent();

            DataContext = LicenseActivationViewModel.GetWindow();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);

            KeyDown += (_, e) =>
            {
                if (e.Key == Key.Escape)
                {
                    Close();
                }
            };
        }

        public static async void ShowLicenseDialog()
        {
            if (isDialogOpened)
            {
                return;
            }

            isDialogOpened = true;
            var dialog = new LicenseActivationView();
            var desktop = (IClassicDesktopStyleApplicationLifetime)Application.Current.ApplicationLifetime;
            // Resumes when the window closes; the returned string is ignored.
            await dialog.ShowDialog<string>(desktop.MainWindow);
            isDialogOpened = false;
        }
    }
}

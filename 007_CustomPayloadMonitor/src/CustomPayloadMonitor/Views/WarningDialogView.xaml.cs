/*
 * A modal warning window asks the user to confirm, and reports the answer and the state of a "show
 * again" checkbox through static members. ShowWarningDialog opens it over the main window and
 * awaits its closing. The Ok, Cancel and Escape handlers each record the checkbox and close the
 * window, and only Ok sets the confirmation flag. A static guard keeps a second dialog from
 * opening while one is shown.
 */
using System;
using System.Reactive;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using Avalonia.ReactiveUI;
using CustomPayloadMonitor.ViewModels;

namespace CustomPayloadMonitor.Views
{
    public partial class WarningDialogView : Window
    {
        public static bool IsShowAgain { get; private set; }
        private static bool isConfirmed;
        private static bool isDialogOpened;

        public WarningDialogView()
        {
            AvaloniaXamlLoader.Load(this);
        }

        public static async Task<bool> ShowWarningDialog()
        {
            // A call made while a dialog is already open returns false at once, as if the user had
            // declined.
            if (isDialogOpened)
            {
                return false;
            }

            isDialogOpened = true;
            // Reset here so that closing through Cancel, Escape or the title bar yields false.
            isConfirmed = false;
            var warningDialog = new WarningDialogView();

            var life = (IClassicDesktopStyleApplicationLifetime) Application.Current.ApplicationLifetime;
            await warningDialog.ShowDialog<string>(life.MainWindow);
            isDialogOpened = false;
            return isConfirmed;
        }
        
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Escape) return;
            
            IsShowAgain = this.FindControl<CheckBox>("ShowAgain").IsChecked.Value;
            this.Close();
        }
        
        private void Cancel(object sender, Avalonia.Interactivity.RoutedEventArgs __)
        {
            IsShowAgain = this.FindControl<CheckBox>("ShowAgain").IsChecked.Value;
            this.Close();
        }
        
        private void Ok(object sender, Avalonia.Interactivity.RoutedEventArgs __)
        {
            isConfirmed = true;
            
            IsShowAgain = this.FindControl<CheckBox>("ShowAgain").IsChecked.Value;
            this.Close();
        }
    }
}

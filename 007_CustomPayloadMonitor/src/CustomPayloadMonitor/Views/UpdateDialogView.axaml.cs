using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using System.Collections.Generic;
using CustomPayloadMonitor.Models;
using CustomPayloadMonitor.ViewModels;
using System.Threading.Tasks;

namespace CustomPayloadMonitor.Views
{
    public partial class UpdateDialogView : Window
    {
        /// <summary>
        /// Indicates if the window is open
        /// </summary>
        static bool isDialogOpen = false;

        /// <summary>
        /// Action on dialog closed
        /// </summary>
        private static UpdateCloseAction action = UpdateCloseAction.Later;

        /// <summary>
        /// Constructor
        /// </summary>
        public UpdateDialogView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows dialog window
        /// </summary>
        /// <param name="changelogs">Changelogs to display</param>
        /// <param name="type">Type of update</param>
        /// <returns>Returns dialog result</returns>
        public async static Task<UpdateCloseAction> ShowUpdateDialog(List<ChangelogModel> changelogs, TypeOfUpdate type)
        {
            if (isDialogOpen == true)
            {
                return UpdateCloseAction.Later;
            }

            UpdateDialogViewModel viewModel = new UpdateDialogViewModel(changelogs, type);
            UpdateDialogView window = new UpdateDialogView();
            window.DataContext = viewModel;

            action = UpdateCloseAction.Later;
            isDialogOpen = true;
            await window.ShowDialog((Avalonia.Application.Current.ApplicationLifetime as Avalonia.Controls.ApplicationLifetimes.IClassicDesktopStyleApplicationLifetime).MainWindow).ConfigureAwait(false);
            isDialogOpen = false;

            return action;
        }

        /// <summary>
        /// Closes dialog
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Arguments</param>
        private void OnDialogCloseCancel(object sender, RoutedEventArgs e)
        {
            action = UpdateCloseAction.Later;
            Close();
        }

        /// <summary>
        /// Skip button action
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event</param>
        private void OnDialogSkip(object sender, RoutedEventArgs e)
        {
            action = UpdateCloseAction.Skip;
            Close();
        }

        private void OnDialogCloseOk(object sender, RoutedEventArgs e)
        {
            action = UpdateCloseAction.Update;
            Close();
        }
    }
}

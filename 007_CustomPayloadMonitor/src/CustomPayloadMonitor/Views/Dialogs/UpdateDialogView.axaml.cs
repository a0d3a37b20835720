/*
 * Avalonia dialog window whose constructor builds its controls from the paired markup file.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;

namespace CustomPayloadMonitor.Views.Dialogs
{
    internal sealed partial class UpdateDialogView : Window
    {
        public UpdateDialogView()
        {
            InitializeComponent();
        }
    }
}

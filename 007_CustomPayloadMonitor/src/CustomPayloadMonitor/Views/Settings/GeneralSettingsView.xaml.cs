/*
 * Code-behind for a settings user control; its only behavior is loading the paired XAML markup
 * when it is constructed.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
 


namespace CustomPayloadMonitor.Views.Settings
{
    public class GeneralSettingsView : UserControl
    {

        public GeneralSettingsView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}

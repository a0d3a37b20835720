/*
 * Code-behind for a user control; the constructor loads its content from the matching XAML markup.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace CustomPayloadMonitor.Views.Settings.Widgets
{
    public class GprSettingsView : UserControl
    {
        public GprSettingsView()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}

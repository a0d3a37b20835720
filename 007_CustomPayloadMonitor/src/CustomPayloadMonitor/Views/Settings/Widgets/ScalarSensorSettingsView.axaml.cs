/*
 * Code-behind for a user control whose constructor loads its layout from the matching XAML markup.
 */
using Avalonia.Controls;

namespace CustomPayloadMonitor.Views.Settings.Widgets
{
    public class ScalarSensorSettingsView : UserControl
    {
        public ScalarSensorSettingsView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
        }
    }
}

/*
 * Builds a settings user control whose layout comes from XAML markup loaded during construction.
 */
using Avalonia.Controls;

namespace CustomPayloadMonitor.Views.Settings
{
    internal sealed partial class GprSettingsView : UserControl
    {
        public GprSettingsView()
        {
            // Loads the markup through AvaloniaXamlLoader, because the loadXaml parameter defaults
            // to true.
            InitializeComponent();
        }
    }
}

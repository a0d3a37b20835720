/*
 * Code-behind for an Avalonia user control whose constructor only loads its XAML layout.
 */
using Avalonia.Controls;

namespace CustomPayloadMonitor.Views.Settings
{
    internal sealed partial class ScalarMinMaxSettingsView : UserControl
    {
        public ScalarMinMaxSettingsView()
        {
            InitializeComponent();
        }
    }
}

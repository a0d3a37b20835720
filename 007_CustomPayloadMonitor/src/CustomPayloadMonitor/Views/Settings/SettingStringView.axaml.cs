/*
 * An Avalonia user control whose content comes entirely from its paired markup file.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace CustomPayloadMonitor.Views.Settings
{
    internal sealed partial class SettingStringView : UserControl
    {
        public SettingStringView()
        {
            // Loads the markup-defined layout; without this call the control shows nothing.
            InitializeComponent();
        }
    }
}

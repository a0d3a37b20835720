/*
 * Avalonia user control whose constructor loads its markup-defined content via
 * InitializeComponent.
 */
using Avalonia.Controls;

namespace CustomPayloadMonitor.Views.Settings
{
    internal sealed partial class SettingDoubleView : UserControl
    {
        public SettingDoubleView()
        {
            InitializeComponent();
        }
    }
}

/*
 * Avalonia user control whose constructor only loads its paired XAML layout.
 */
using Avalonia.Controls;

namespace CustomPayloadMonitor.Views.Widgets
{
    internal sealed partial class ScalarExtendedWidgetView : UserControl
    {
        public ScalarExtendedWidgetView()
        {
            // Builds the XAML-defined child controls; without it the control stays empty.
            InitializeComponent();
        }
    }
}

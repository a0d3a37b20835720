/*
 * Avalonia user control whose content comes from its paired XAML.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

using CustomPayloadMonitor.Views;


namespace CustomPayloadMonitor.Views
{
    internal sealed partial class LogView : UserControl
    {
        public LogView()
        {
            // Loads that XAML; named child controls exist only afterward.
            InitializeComponent();
        }
    }
}

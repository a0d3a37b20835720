/*
 * Avalonia user control whose code-behind only builds its markup-defined layout when constructed.
 */
using Avalonia;
using Avalonia.Controls;
using CustomPayloadMonitor.Internal.Models;
using OxyPlot;

namespace CustomPayloadMonitor.Views.Widgets
{
    internal sealed partial class UniversalWidgetView : UserControl
    {
        public UniversalWidgetView()
        {
            // Loads the paired .axaml markup; without this call the control renders empty.
            InitializeComponent();
        }
    }
}

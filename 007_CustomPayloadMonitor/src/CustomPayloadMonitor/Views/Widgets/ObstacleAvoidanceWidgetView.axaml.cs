/*
 * Avalonia control code-behind; its constructor only builds the markup-defined visual tree.
 */
using Avalonia.Controls;
using CustomPayloadMonitor.Internal.Models;

namespace CustomPayloadMonitor.Views.Widgets;

internal sealed partial class ObstacleAvoidanceWidgetView : UserControl
{
    public ObstacleAvoidanceWidgetView()
    {
        // Loads the paired XAML; skipping it leaves the control empty.
        InitializeComponent();
    }
}

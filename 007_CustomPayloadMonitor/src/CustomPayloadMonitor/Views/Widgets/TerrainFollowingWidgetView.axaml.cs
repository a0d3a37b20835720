using Avalonia.Controls;

namespace CustomPayloadMonitor.Views.Widgets;

internal sealed partial class TerrainFollowingWidgetView : UserControl
{
    public TerrainFollowingWidgetView()
    {
        InitializeComponent();
    }
}

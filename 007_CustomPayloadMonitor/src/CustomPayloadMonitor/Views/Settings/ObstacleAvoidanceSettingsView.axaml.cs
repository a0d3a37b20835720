using Avalonia.Controls;

namespace CustomPayloadMonitor.Views.Settings;

/// <summary>
/// Page for setting editing.
/// </summary>
sealed partial class ObstacleAvoidanceSettingsView : UserControl
{
    /// <summary>
    /// Constructor.
    /// </summary>
    public ObstacleAvoidanceSettingsView()
    {
        // Loads the paired AXAML markup; without it the view stays empty.
        InitializeComponent();
    }
}

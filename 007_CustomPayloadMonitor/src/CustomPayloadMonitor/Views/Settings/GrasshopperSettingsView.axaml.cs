/*
 * Avalonia settings control whose layout is defined in paired markup.
 */
using Avalonia.Controls;

namespace CustomPayloadMonitor.Views.Settings;

internal sealed partial class GrasshopperSettingsView : UserControl
{
    public GrasshopperSettingsView()
    {
        // Loads the markup content; skipping it leaves the control empty.
        InitializeComponent();
    }
}

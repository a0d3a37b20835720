using Avalonia.Controls;

namespace CustomPayloadMonitor.Views.Settings;

/// <summary>
/// Interaction logic for SettingsView.axaml.
/// </summary>
sealed partial class SettingsView : UserControl
{
    /// <summary>
    /// Settings view component constructor
    /// </summary>
    public SettingsView()
    {
        // Loads SettingsView.axaml content; without it the view stays empty.
        InitializeComponent();
    }
}

/*
 * Avalonia user control code-behind that only loads its markup-defined layout when constructed.
 */
using Avalonia.Controls;

namespace CustomPayloadMonitor.Views.Settings;

using Avalonia;
using Avalonia.Markup.Xaml;

internal sealed partial class SkyHubSettingsView : UserControl
{
    public SkyHubSettingsView()
    {
        // Named controls from the markup are unavailable until this call returns.
        InitializeComponent();
    }
}

/*
 * Avalonia user control whose constructor only loads its paired XAML layout.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace CustomPayloadMonitor.Views.Settings;

internal sealed partial class ScalarSettingsView : UserControl
{
    public ScalarSettingsView()
    {
        InitializeComponent();
    }
}

/*
 * Avalonia user control whose constructor just loads its markup-defined layout through
 * InitializeComponent.
 */
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Media;

namespace CustomPayloadMonitor.Views.Settings;
internal sealed partial class UniversalSettingsView : UserControl
{
    public UniversalSettingsView()
    {
        InitializeComponent();
    }
}

using Avalonia.Controls;

namespace CustomPayloadMonitor.Views.Tools;

internal sealed partial class LicenseToolView : UserControl
{
    public LicenseToolView()
    {
        InitializeComponent();
    }
}

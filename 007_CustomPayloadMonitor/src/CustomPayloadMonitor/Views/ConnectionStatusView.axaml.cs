/*
 * Avalonia user control whose constructor only loads its markup-defined layout, with no logic of
 * its own.
 */
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Stat.Common;

namespace CustomPayloadMonitor.Views;

/// <summary>
/// QUAMENEX connection status view.
/// </summary>
internal sealed partial class ConnectionStatusView : UserControl
{
    public ConnectionStatusView()
    {
        // Must run first in the constructor, since named elements from the markup exist only after
        // it.
        InitializeComponent();
    }
}

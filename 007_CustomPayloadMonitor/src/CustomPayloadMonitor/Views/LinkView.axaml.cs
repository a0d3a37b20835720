/*
 * Avalonia user control that builds its content from its markup when constructed.
 */
using Avalonia.Controls;

namespace CustomPayloadMonitor.Views;

internal sealed partial class LinkView : UserControl
{
    public LinkView()
    {
        InitializeComponent(true);
    }
}

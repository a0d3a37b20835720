/*
 * Avalonia user control whose constructor loads the layout defined in its paired markup.
 */
using Avalonia.Controls;

namespace CustomPayloadMonitor.Views.Pages;

internal sealed partial class PagePayloadsView : UserControl
{
    public PagePayloadsView()
    {
        InitializeComponent();
    }
}

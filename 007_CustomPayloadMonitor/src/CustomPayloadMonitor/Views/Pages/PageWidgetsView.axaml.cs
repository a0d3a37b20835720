/*
 * Avalonia user control whose constructor loads its XAML-defined layout.
 */
namespace CustomPayloadMonitor.Views.Pages;

using Avalonia.Controls;

internal sealed partial class PageWidgetsView : UserControl
{
    public PageWidgetsView()
    {
        InitializeComponent();
    }
}

/*
 * Code-behind for an Avalonia user control whose constructor just builds its markup-defined
 * content.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;

namespace CustomPayloadMonitor.Views.Pages;

sealed partial class PageStartView : UserControl
{
    public PageStartView()
    {
        // Builds the control tree from the accompanying markup.
        InitializeComponent();
    }
}

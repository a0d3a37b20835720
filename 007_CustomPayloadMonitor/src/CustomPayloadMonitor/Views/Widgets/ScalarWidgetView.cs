/*
 * Declares a partial Avalonia UserControl for a scalar widget; the constructor only loads the
 * control's XAML layout.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Data.Converters;
using CustomPayloadMonitor.Internal;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Properties;
using CustomPayloadMonitor.ViewModels.Widgets;

namespace CustomPayloadMonitor.Views.Widgets;

internal sealed partial class ScalarWidgetView : UserControl
{
    public ScalarWidgetView()
    {
        // This must run first: elements and bindings declared in the markup don't exist until it
        // completes.
        InitializeComponent();
    }
}

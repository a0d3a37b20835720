/*
 * Avalonia view deriving from WidgetBaseView whose only logic is loading its paired XAML markup.
 */
using Avalonia.Controls;
using CustomPayloadMonitor.Internal.Converters;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Properties;
using Ninject;

namespace CustomPayloadMonitor.Views.Widgets;

internal sealed partial class GprWidgetView : WidgetBaseView
{
  public GprWidgetView()
  {
    // Builds the controls declared in the paired .axaml file; without this call the view stays
    // empty.
    InitializeComponent();
  }
}

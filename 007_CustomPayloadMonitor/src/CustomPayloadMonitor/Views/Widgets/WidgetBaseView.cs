/*
 * User control whose click handler opens the control's context menu named "Menu", anchored at the
 * clicked button.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;

namespace CustomPayloadMonitor.Views.Widgets;

internal class WidgetBaseView: UserControl
{
    private const string ContextMenuName = "Menu";

    internal void OnMenuButtonClick(object sender, RoutedEventArgs e)
    {
        // The handler must be attached to a Button, or the cast throws; Get needs a ContextMenu
        // registered under that name.
        this.Get<ContextMenu>(ContextMenuName).Open((Button)sender);
    }
}

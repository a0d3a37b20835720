/*
 * Base widget control whose click handler finds the clicked button by name and opens the "Menu"
 * context menu anchored to it.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;

namespace CustomPayloadMonitor.Views.Widgets
{
    public class BaseWidget : UserControl
    {
        public void OnMenuButtonClick(object sender, RoutedEventArgs e)
        {
            var button = (Button) sender;
            this.Get<ContextMenu>("Menu").Open(this.Get<Button>(button.Name));
        }
    }
}

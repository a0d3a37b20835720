/*
 * Avalonia user control code-behind whose constructor only builds its markup-defined content.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace CustomPayloadMonitor.Views.Pages
{
    internal sealed partial class PageSettingsView : UserControl
    {
        public PageSettingsView()
        {
            // Loads the paired XAML so the control's child elements exist once construction ends.
            this.InitializeComponent();
        }
    }
}

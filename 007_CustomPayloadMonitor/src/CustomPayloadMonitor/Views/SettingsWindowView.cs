/*
 * An Avalonia user control whose constructor loads its paired XAML markup to build its visual
 * content.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace CustomPayloadMonitor.Views
{
    public class SettingsWindowView : UserControl
    {
        public SettingsWindowView()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}

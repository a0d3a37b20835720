/*
 * Builds a BaseWidget whose controls come from its paired XAML markup, loaded once by the
 * constructor.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace CustomPayloadMonitor.Views.Widgets
{
    public class GprView : BaseWidget
    {
        public GprView()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}

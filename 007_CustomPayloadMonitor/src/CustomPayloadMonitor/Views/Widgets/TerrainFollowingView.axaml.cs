/*
 * Builds a BaseWidget whose controls come from its paired XAML markup, loaded once in the
 * constructor.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace CustomPayloadMonitor.Views.Widgets
{
    public class TerrainFollowingView : BaseWidget
    {
        public TerrainFollowingView()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}

/*
 * A user control whose visual content is defined in its paired XAML and loaded at construction.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Media;

namespace CustomPayloadMonitor.Views.Settings.Widgets
{
    public class CustomSensorSettingsView : UserControl
    {
        public CustomSensorSettingsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// AvaloniaXamlLoader.Load fills this control from the XAML resource that matches its type.
        /// </summary>
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}

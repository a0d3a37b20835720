using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;

namespace CustomPayloadMonitor.Views.Settings
{
    /// <summary>
    ///     Separate widget appearance settings view.
    /// </summary>
    internal sealed class WidgetSettingsView : UserControl
    {
        /// <summary>
        ///     Constructor.
        /// </summary>
        public WidgetSettingsView()
        {
            InitializeComponent();
        }

        /// <summary>
        ///     Initialize the view.
        /// </summary>
        /// <param name="loadXaml">Load XAML.</param>
        [ExcludeFromCodeCoverage]
        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml) AvaloniaXamlLoader.Load(this);
        }
    }
}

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
    internal sealed partial class WidgetSettingsView : UserControl
    {
        /// <summary>
        ///     Constructor.
        /// </summary>
        public WidgetSettingsView()
        {
            InitializeComponent();
        }
    }
}

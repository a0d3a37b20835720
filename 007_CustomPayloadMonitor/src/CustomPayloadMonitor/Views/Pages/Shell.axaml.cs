/*
 * Avalonia window code-behind whose constructor only builds the window from its XAML markup.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using CustomPayloadMonitor.ViewModels.Pages;
using CustomPayloadMonitor.Internal.Converters;
using Avalonia.Interactivity;

namespace CustomPayloadMonitor.Views.Pages
{
    internal sealed partial class Shell : Window
    {
        public Shell()
        {
            // Builds controls from markup; named controls are unavailable until this runs.
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a user control that loads its content from paired XAML when constructed.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Markup.Xaml;

namespace CustomPayloadMonitor.Views
{
    public class StartWindowView : UserControl
    {
        public StartWindowView()
            => InitializeComponent();

        /// <summary>
        /// Populates this instance from the XAML resource associated with its type.
        /// </summary>
        void InitializeComponent()
            => AvaloniaXamlLoader.Load(this);
    }
}

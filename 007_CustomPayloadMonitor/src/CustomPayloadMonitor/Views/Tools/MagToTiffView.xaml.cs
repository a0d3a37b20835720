/*
 * Code-behind for a tool user control; constructing it loads the paired XAML, which supplies the
 * control's visual tree and bindings.
 */
using System.Reactive.Linq;
using ReactiveUI;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Avalonia.Threading;
using CustomPayloadMonitor.ViewModels;
using CustomPayloadMonitor.ViewModels.Tools;
using CustomPayloadMonitor.Views.Tools;

namespace CustomPayloadMonitor.Views.Tools
{
    public class MagToTiffView : UserControl
    {
        public MagToTiffView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load fills this control from its XAML.
        /// </summary>
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}

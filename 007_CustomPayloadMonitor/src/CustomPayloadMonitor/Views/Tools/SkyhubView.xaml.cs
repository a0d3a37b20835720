/*
 * Code-behind for a tool user control that only loads its paired XAML markup when it is
 * constructed.
 */
using System.Reactive.Linq;
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using CustomPayloadMonitor.Views.Tools;
using Avalonia.Controls;
using CustomPayloadMonitor.ViewModels.Settings;
using ReactiveUI;

namespace CustomPayloadMonitor.Views.Tools
{
    public class SkyhubView : UserControl
    {

        public SkyhubView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before any named child in the markup can be looked up.
        /// </summary>
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}

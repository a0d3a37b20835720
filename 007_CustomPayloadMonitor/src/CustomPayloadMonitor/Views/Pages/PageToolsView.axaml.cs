using System.Timers;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using CustomPayloadMonitor.ViewModels;

namespace CustomPayloadMonitor.Views.Pages;

/// <summary>
/// PageToolsView.xaml code-behind class.
/// </summary>
sealed partial class PageToolsView : UserControl
{
    /// <summary>
    /// Create an instance of PageToolsView class.
    /// </summary>
    public PageToolsView()
    {
        // Loads the paired XAML, so controls declared there exist only after this call.
        InitializeComponent();
    }
}

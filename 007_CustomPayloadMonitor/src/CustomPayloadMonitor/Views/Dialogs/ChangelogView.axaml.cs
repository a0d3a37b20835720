/*
 * Code-behind user control whose constructor only builds its layout from the paired XAML markup.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace CustomPayloadMonitor.Views.Dialogs;
internal sealed partial class ChangelogView : UserControl
{
    public ChangelogView()
    {
        InitializeComponent();
    }
}

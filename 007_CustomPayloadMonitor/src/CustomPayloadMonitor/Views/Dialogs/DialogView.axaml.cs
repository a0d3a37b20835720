/*
 * Avalonia window code-behind whose constructor builds its XAML-declared content.
 */
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace CustomPayloadMonitor.Views.Dialogs;

internal sealed partial class DialogView: Window
{
    public DialogView()
    {
        // Loads the markup; controls exist only after this call.
        InitializeComponent();
    }

}

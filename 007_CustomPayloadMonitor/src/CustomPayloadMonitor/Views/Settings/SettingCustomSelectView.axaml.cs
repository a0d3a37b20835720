/*
 * Code-behind for a settings user control whose layout comes from its paired markup.
 */
using Avalonia.Controls;
using CustomPayloadMonitor.ViewModels.Settings;

namespace CustomPayloadMonitor.Views.Settings;

sealed partial class SettingCustomSelectView : UserControl
{
    public SettingCustomSelectView()
    {
        // Builds the controls declared in markup, so it must run before they are used.
        InitializeComponent();
    }
}

/*
 * A settings user control with no logic of its own; everything it shows comes from its Avalonia
 * XAML markup.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Metadata;
using Avalonia.Controls.Primitives;
using Avalonia.Markup.Xaml;
using Avalonia.Xaml.Interactions.Core;
using Avalonia.Xaml.Interactivity;
using CommunityToolkit.Mvvm.Input;
using CustomPayloadMonitor.Properties;

namespace CustomPayloadMonitor.Views.Settings;

internal sealed partial class TerrainFollowingSettingsView : UserControl
{
    public TerrainFollowingSettingsView()
    {
        // Builds the child controls defined in the markup; without this call the view would render
        // empty.
        InitializeComponent();
    }
}

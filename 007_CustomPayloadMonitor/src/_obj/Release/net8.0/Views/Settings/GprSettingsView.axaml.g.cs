#pragma warning disable 1591

namespace CustomPayloadMonitor.Views.Settings {
    using Avalonia;
    using Avalonia.Controls;
    using Avalonia.Data;
    using Avalonia.Markup.Xaml;
    using Avalonia.Markup.Xaml.MarkupExtensions;
    using Avalonia.Markup.Xaml.Templates;
    using Avalonia.Media;
    using Avalonia.Automation;
    using Avalonia.Controls.Primitives;
    using Avalonia.Layout;
    using Avalonia.Xaml.Interactions.Core;
    using Avalonia.Xaml.Interactivity;
    
    
    internal sealed partial class GprSettingsView : Avalonia.Controls.UserControl {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.2.0")]
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
        public void InitializeComponent(bool loadXaml = true) {
            if (loadXaml) {
                global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
            }
        }
    }
}

#pragma warning restore 1591

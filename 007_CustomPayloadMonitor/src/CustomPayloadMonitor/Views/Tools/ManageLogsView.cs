/*
 * Defines an internal, sealed Avalonia user control whose code here adds nothing beyond calling
 * InitializeComponent when an instance is built.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.LogicalTree;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Metadata;
using Avalonia.Styling;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Xaml.Interactivity;
using Avalonia.Xaml.Interactions.Core;
using CustomPayloadMonitor.Properties;
namespace CustomPayloadMonitor.Views.Tools
{
    internal sealed partial class ManageLogsView : UserControl
    {
        public ManageLogsView()
        {
            // This is the constructor's only step, so each instance is set up the same way and no
            // arguments are needed.
            InitializeComponent();
        }
    }
}

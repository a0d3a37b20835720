using Avalonia.Controls;

namespace CustomPayloadMonitor.Views.Widgets
{
    /// <summary>
    /// User Control to display grasshopper widget
    /// </summary>
    internal sealed partial class GrasshopperWidgetView : UserControl
    {
        /// <summary>
        /// Constructs the object
        /// </summary>
        public GrasshopperWidgetView()
        {
            // Loads the controls declared in the matching axaml markup; otherwise the view stays
            // empty.
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a user control whose layout is defined in AXAML markup.
 */
using Avalonia.Controls;

namespace CustomPayloadMonitor.Views
{
    internal sealed partial class PayloadControlView : UserControl
    {
        public PayloadControlView()
        {
            // Loads the markup into this control.
            InitializeComponent();

        }
    }
}

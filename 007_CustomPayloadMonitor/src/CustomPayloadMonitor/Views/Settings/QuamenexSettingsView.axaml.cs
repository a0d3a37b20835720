namespace CustomPayloadMonitor.Views.Settings
{

    using Avalonia.Controls;

    #pragma warning disable AVALONIA1128
    /// <summary>
    /// QUAMENEX connection view.
    /// </summary>
    /// <seealso cref="Avalonia.Controls.UserControl" />
    internal sealed partial class QuamenexSettingsView : UserControl
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="QuamenexSettingsView"/> class.
        /// </summary>
        public QuamenexSettingsView()
        {
            // Builds the control tree from the paired AXAML markup; without this call the view
            // stays empty.
            this.InitializeComponent();
        }

    }

}

namespace CustomPayloadMonitor.Views.Settings
{
    using Avalonia.Controls;

    /// <summary>
    /// Boolean parameter view.
    /// </summary>
    internal sealed partial class SettingBoolView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingBoolView"/> class.
        /// </summary>
        public SettingBoolView()
        {
            // Loads the paired .axaml markup; without it the control shows no content.
            this.InitializeComponent();
        }
    }
}

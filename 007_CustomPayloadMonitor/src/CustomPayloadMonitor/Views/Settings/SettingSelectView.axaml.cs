namespace CustomPayloadMonitor.Views.Settings
{
    using Avalonia.Controls;

    /// <summary>
    /// Select parameter view.
    /// </summary>
    internal sealed partial class SettingSelectView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingSelectView"/> class.
        /// </summary>
        public SettingSelectView()
        {
            this.InitializeComponent();
        }
    }
}

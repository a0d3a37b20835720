using CustomPayloadMonitor.ViewModels.Tools;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace CustomPayloadMonitor.Views.Tools
{
    /// <summary>
    /// SkyHub firmware upgrade view.
    /// </summary>
    sealed partial class SkyHubView : UserControl
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public SkyHubView()
        {
            this.InitializeComponent();
        }
    }
}

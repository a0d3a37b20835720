/*
 * Data-contract widget settings whose only setup is the name passed to the constructor.
 */
using System.Runtime.Serialization;

namespace CustomPayloadMonitor.ViewModels.Settings.Widgets
{
    [DataContract]
    public class AlgorithmSettingsViewModel : WidgetSettings
    {
        public AlgorithmSettingsViewModel(string name)
        {
            Name = name;
        }
    }
}

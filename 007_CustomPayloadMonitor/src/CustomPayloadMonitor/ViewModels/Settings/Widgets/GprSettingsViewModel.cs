/*
 * Settings for the GPR widget: a serialized trace count and a GprConfig collection built by
 * GprSettingsModel.Default. Default and Deserialize restore or copy only the trace count.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using CustomPayloadMonitor.Models;

namespace CustomPayloadMonitor.ViewModels.Settings.Widgets
{
    [DataContract]
    public class GprSettingsViewModel : WidgetSettings
    {
        private const int DEFAULT_QUANITY_OF_TRACES = 100;

        [DataMember]
        public int QuantityOfTraces { get; private set; } = 100;

        /// <summary>
        /// Not a DataMember, so it is not serialized, and Deserialize leaves it as built.
        /// </summary>
        public ObservableCollection<GprSettingsModel> GprConfig { get; } = GprSettingsModel.Default();

        public GprSettingsViewModel()
        {
            Name = "GPR";
        }

        public override void Default()
        {
            base.Default();
            QuantityOfTraces = DEFAULT_QUANITY_OF_TRACES;
        }

        public override void Deserialize(BaseSettings settings)
        {
            base.Deserialize(settings);
            if (settings is GprSettingsViewModel casted)
            {
                QuantityOfTraces = casted.QuantityOfTraces;
            }
            else
                Default();
        }
    }
}

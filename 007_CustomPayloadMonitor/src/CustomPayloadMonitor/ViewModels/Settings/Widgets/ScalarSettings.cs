/*
 * Shared base for scalar widget settings: text bounds, short name, unit and three display toggles,
 * all marked for serialization. The name and unit setters notify and call OnChanged, while the
 * toggles only notify.
 */
using System.Runtime.Serialization;
using ReactiveUI;

namespace CustomPayloadMonitor.ViewModels.Settings.Widgets
{
    [DataContract]
    public class ScalarSettings : WidgetSettings
    {
        private string _shortName = "";
        private string _measure = "";
        private bool _isShowHistoryPlot;
        private bool _isShowLimits;
        private bool _isInverse;

        /// <summary>
        /// The bounds are strings here as plain virtual auto-properties, so every reader parses
        /// them. The simulators and Apply use invariant-culture parsing, and derived classes
        /// override them with notifying setters.
        /// </summary>
        [DataMember]
        public virtual string MaxValue { get; set; }
        [DataMember]
        public virtual string MinValue { get; set; }

        [DataMember]
        public string ShortName
        {
            get => _shortName;
            set
            {
                this.RaiseAndSetIfChanged(ref _shortName, value);
                OnChanged();
            }
        }

        [DataMember]
        public string Measure
        {
            get => _measure;
            set
            {
                this.RaiseAndSetIfChanged(ref _measure, value);
                OnChanged();
            }
        }

        [DataMember]
        public bool IsShowHistoryPlot
        {
            get => _isShowHistoryPlot;
            set => this.RaiseAndSetIfChanged(ref _isShowHistoryPlot, value);
        }

        [DataMember]
        public bool IsShowLimits
        {
            get => _isShowLimits;
            set => this.RaiseAndSetIfChanged(ref _isShowLimits, value);
        }

        [DataMember]
        public bool IsInverse
        {
            get => _isInverse;
            set => this.RaiseAndSetIfChanged(ref _isInverse, value);
        }
    }
}

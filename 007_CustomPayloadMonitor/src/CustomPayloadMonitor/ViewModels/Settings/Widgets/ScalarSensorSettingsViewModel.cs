/*
 * Edits the limits of a scalar sensor whose min and max are held remotely, reached through the
 * link id in LinkViewModel. Apply sends set commands for the group's min and max parameters and
 * then requests both back. Reset only requests them, then calls Refresh. Refresh and CheckChanges
 * read the settings of the ScalarSensorViewModel with the same Name among the window's widgets.
 * Only the display flags are restored by Deserialize and Default.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Models;
using CustomPayloadMonitor.Models.WidgetModels;
using CustomPayloadMonitor.Services;
using CustomPayloadMonitor.ViewModels.Widgets;
using ReactiveUI;

namespace CustomPayloadMonitor.ViewModels.Settings.Widgets
{
    /// <summary>
    /// Represents the view model for Scalar Sensor widget settings.
    /// </summary>
    [DataContract]
    public class ScalarSensorSettingsViewModel : ScalarSettings
    {
        public const double MAX_VALUE = 1000;
        public const double DEFAULT_MIN_VALUE = 5;
        public const double DEFAULT_MAX_VALUE = 15;

        /// <summary>
        /// Group and the two parameter names address the min and max values in every command built
        /// by Reset and Apply.
        /// </summary>
        public string Group { get; }

        public string MinParameter { get; }

        public string MaxParameter { get; }

        public override string MaxValue
        {
            get => _maxValue;
            set
            {
                this.RaiseAndSetIfChanged(ref _maxValue, value);
                OnChanged();
            }
        }

        public override string MinValue
        {
            get => _minValue;
            set
            {
                this.RaiseAndSetIfChanged(ref _minValue, value);
                OnChanged();
            }
        }

        /// <summary>
        /// Default here does not touch the bounds, so they stay "0.00" until Refresh copies them
        /// from the widget.
        /// </summary>
        private string _maxValue = "0.00";
        private string _minValue = "0.00";

        /// <summary>
        /// Intializes new instance of <see cref="ScalarSensorSettingsViewModel"/>.
        /// </summary>
        public ScalarSensorSettingsViewModel(string name, string group, string minName, string maxName)
        {
            Name = name;
            Group = group;
            MinParameter = minName;
            MaxParameter = maxName;
        }

        /// <summary>
        /// Resets Scalar Sensor settings to default.
        /// </summary>
        public override async void Reset()
        {
            // Does not restore local defaults: it asks the remote side for both values and
            // re-reads them. As async void it cannot be awaited, and without a current link id it
            // does nothing.
            var id = LinkViewModel.GetInstance().CurrentID;
            var min = new GetSettingsCommand(Group, MinParameter);
            var max = new GetSettingsCommand(Group, MaxParameter);

            if (id.HasValue)
            {
                await Task.Run(() => RadarCommandSender.GetInstance().SendCommand(
                            UIHelper.EchoSounder,
                            "payload_command",
                            CommandSubsystem.CUSTOM_COMMAND_SUBSYSTEM_ID,
                            (int)id.Value, 1,
                            min));

                // Refresh runs only after the second one-second pause, so it reads whatever the
                // widget settings hold by then.
                await Task.Run(() => Thread.Sleep(1000));

                await Task.Run(() => RadarCommandSender.GetInstance().SendCommand(
                            UIHelper.EchoSounder,
                            "payload_command",
                            CommandSubsystem.CUSTOM_COMMAND_SUBSYSTEM_ID,
                            (int)id.Value, 1,
                            max));

                await Task.Run(() => Thread.Sleep(1000));
                Refresh();
            }
        }

        public override void Refresh()
        {
            var widgets = new ObservableCollection<IWidget<WidgetSettings>>();
            // Union drops a widget present in both lists. Either way, the lookup below needs a
            // widget with the same Name.
            foreach (var widget in MainPayloadWindowViewModel.GetWindow().AddedWidgets.Union(MainPayloadWindowViewModel.GetWindow().UnaddedWidgets))
            {
                widgets.Add(widget);
            }
            // If no widget matches, or the match is not a ScalarSensorViewModel, me is null and
            // reading me.Settings throws NullReferenceException.
            var me = widgets.FirstOrDefault(x => x.Name == Name) as ScalarSensorViewModel;
            MinValue = me.Settings.MinValue;
            MaxValue = me.Settings.MaxValue;
        }


        /// <summary>
        /// Uses the same strict min-below-max check as the custom sensor, then sends only while a
        /// link id is present. Nothing here writes the widget's own settings; they change only
        /// through whatever handles the replies.
        /// </summary>
        public override async void Apply()
        {
            var isMinValueCorrect = double.TryParse(MinValue, NumberStyles.Float, CultureInfo.InvariantCulture, out var minValue);
            var isMaxValueCorrect = double.TryParse(MaxValue, NumberStyles.Float, CultureInfo.InvariantCulture, out var maxValue);
            if (isMinValueCorrect && isMaxValueCorrect && minValue < maxValue)
            {
                var id = LinkViewModel.GetInstance().CurrentID;
                if (id.HasValue)
                {
                    // The raw text is sent unchanged, so "5.0" and "5" go out as different
                    // strings.
                    QuameNexSkyhubCommand minAlt = new SetSettingsCommand(Group, MinParameter, MinValue);
                    QuameNexSkyhubCommand maxAlt = new SetSettingsCommand(Group, MaxParameter, MaxValue);


                    await Task.Run(() => RadarCommandSender.GetInstance().SendCommand(
                            UIHelper.General,
                            "payload_command",
                            CommandSubsystem.CUSTOM_COMMAND_SUBSYSTEM_ID,
                            (int)id.Value, 1,
                            minAlt));

                    await Task.Run(() => RadarCommandSender.GetInstance().SendCommand(
                            UIHelper.General,
                            "payload_command",
                            CommandSubsystem.CUSTOM_COMMAND_SUBSYSTEM_ID,
                            (int)id.Value, 1,
                            maxAlt));


                    // The same variables are reused for the read-back requests. All four sends run
                    // one after another with no pause, unlike Reset.
                    minAlt = new GetSettingsCommand(Group, MinParameter);
                    maxAlt = new GetSettingsCommand(Group, MaxParameter);

                    await Task.Run(() => RadarCommandSender.GetInstance().SendCommand(
                            UIHelper.General,
                            "payload_command",
                            CommandSubsystem.CUSTOM_COMMAND_SUBSYSTEM_ID,
                            (int)id.Value, 1,
                            minAlt));

                    await Task.Run(() => RadarCommandSender.GetInstance().SendCommand(
                            UIHelper.General,
                            "payload_command",
                            CommandSubsystem.CUSTOM_COMMAND_SUBSYSTEM_ID,
                            (int)id.Value, 1,
                            maxAlt));
                }
            }
            else
                LogViewModel.GetLogger().WriteLog(UIHelper.General, "Min can’t be greater than Max", LogMessageModel.MessageType.ERROR, null);

        }

        /// <summary>
        /// Deserializes Scalar Sensor settings.
        /// </summary>
        /// <param name="settings">ScalarSensorSettingsViewModel's Base class <see cref="BaseSettings"/> object.</param>
        public override void Deserialize(BaseSettings settings)
        {
            // MinValue and MaxValue are not copied from the loaded object; in this class they are
            // filled from the widget by Refresh.
            base.Deserialize(settings);
            if (settings is ScalarSensorSettingsViewModel casted)
            {
                IsShowHistoryPlot = casted.IsShowHistoryPlot;
                IsShowLimits = casted.IsShowLimits;
                IsInverse = casted.IsInverse;
            }
            else
                Default();
        }

        public override void Default()
        {
            base.Default();
            IsShowHistoryPlot = false;
            IsShowLimits = false;
            IsInverse = false;
        }

        /// <summary>
        /// True when both bounds pass Validator and at least one differs as text from the widget's
        /// settings, so "5" against "5.0" counts as a change. The min-below-max rule is left to
        /// Apply, and a missing widget throws as in Refresh.
        /// </summary>
        public override bool CheckChanges()
        {
            ObservableCollection<IWidget<WidgetSettings>> widgets = new ObservableCollection<IWidget<WidgetSettings>>();
            foreach (var widget in MainPayloadWindowViewModel.GetWindow().AddedWidgets.Union(MainPayloadWindowViewModel.GetWindow().UnaddedWidgets))
            {
                widgets.Add(widget);
            }
            ScalarSensorViewModel me = widgets.FirstOrDefault(x => x.Name == Name) as ScalarSensorViewModel;
            var lastMinValue = me.Settings.MinValue;
            var lastMaxValue = me.Settings.MaxValue;

            return Validator.IsDoubleValueCorrect(MinValue) &&
                   Validator.IsDoubleValueCorrect(MaxValue) &&
                   (MinValue != lastMinValue || MaxValue != lastMaxValue);

        }
    }
}

/*
 * Edits a user-defined payload sensor whose settings are kept entirely in the local config.
 * Setters notify and call OnChanged. Apply and Reset push the edited values into the stored
 * settings object through SetNewSettings, rebuild the widget and re-sort both lists. SetFromConfig
 * and Deserialize load values back; Deserialize falls back to a default for each invalid field
 * separately. CheckChanges compares against the stored object to decide whether there is anything
 * to apply.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using CustomPayloadMonitor.Models;
using CustomPayloadMonitor.Services;
using CustomPayloadMonitor.Settings;
using CustomPayloadMonitor.ViewModels.Widgets;
using ReactiveUI;

namespace CustomPayloadMonitor.ViewModels.Settings.Widgets
{
    /// <summary>
    /// Represents the view model for Custom Sensor settings.
    /// </summary>
    [DataContract]
    public class CustomSensorSettingsViewModel : ScalarSettings
    {
        public const double MAX_VALUE = 1000;
        public const double DEFAULT_MIN_VALUE = 5;
        public const double DEFAULT_MAX_VALUE = 15;

        public const string DEFAULT_NAME = "Payload Example";
        public const string DEFAULT_SHORT_NAME = "PEX";
        public const string DEFAULT_MEASURE = "Units";

        public const ushort DEFAULT_MESSAGE_ID = 192;
        public const ushort MAX_MESSAGE_ID = 223;

        private string _payloadMessageId;
        [DataMember]
        public string PayloadMessageId
        {
            get => _payloadMessageId;
            set
            {
                // RaiseAndSetIfChanged notifies only on a real change, but OnChanged runs on every
                // assignment, including identical ones from Default or SetFromConfig.
                this.RaiseAndSetIfChanged(ref _payloadMessageId, value);
                OnChanged();
            }
        }

        [DataMember]
        public override string MaxValue
        {
            get => _maxValue;
            set
            {
                this.RaiseAndSetIfChanged(ref _maxValue, value);
                OnChanged();
            }
        }

        [DataMember]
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
        /// These initializers run before the base WidgetSettings constructor, which calls the
        /// overridden Default, so a new instance ends up with "15" and "5" rather than "0.00".
        /// </summary>
        private string _maxValue = "0.00";
        private string _minValue = "0.00";

        private string _displayableName = "";

        /// <summary>
        /// Not a DataMember, so it is not serialized. SetFromConfig and Deserialize rebuild it from
        /// Name, and SetNewSettings turns it back into Name on apply.
        /// </summary>
        public string DisplayName
        {
            get => _displayableName;
            set
            {
                this.RaiseAndSetIfChanged(ref _displayableName, value);
                OnChanged();
            }
        }

        /// <summary>
        /// Initializes new instance of <see cref="CustomSensorSettingsViewModel"/>.
        /// </summary>
        /// <param name="name">New widget name.</param>
        public CustomSensorSettingsViewModel(string name)
        {
            // Runs after the base constructor has already applied Default, so Name takes this
            // argument while DisplayName keeps DEFAULT_NAME.
            Name = name;
        }

        /// <summary>
        /// Resets Custom Sensor settings to default.
        /// </summary>
        public override void Reset()
        {
            // Follows the same store, set-up and sort sequence as Apply, but skips Apply's bound
            // check; the defaults 5 and 15 already pass it.
            Default();
            SettingsManager.GetSettings().CustomSensor.SetNewSettings(this);
            MainPayloadWindowViewModel.GetWindow().CustomSensor.SetupWidget();
            SettingsWindowViewModel.GetWindow().SortSettingsList();
            MainPayloadWindowViewModel.GetWindow().SortWidgetList();
        }

        public override void Refresh()
        {
        }

        /// <summary>
        /// Sets settings to default.
        /// </summary>
        public override void Default()
        {
            // base.Default only clears IsHided. Setting both Name and DisplayName keeps the name
            // unchanged when SetNewSettings later adopts DisplayName.
            base.Default();
            IsShowHistoryPlot = false;
            IsShowLimits = false;
            IsInverse = false;
            Name = DEFAULT_NAME;
            DisplayName = DEFAULT_NAME;
            ShortName = DEFAULT_SHORT_NAME;
            PayloadMessageId = DEFAULT_MESSAGE_ID.ToString();
            // For 15 and 5, ToString gives "15" and "5", which parse back in Apply's
            // invariant-culture TryParse.
            MaxValue = DEFAULT_MAX_VALUE.ToString();
            MinValue = DEFAULT_MIN_VALUE.ToString();
            Measure = DEFAULT_MEASURE;
        }

        /// <summary>
        /// Applies current Custom Sensor settings.
        /// </summary>
        public override void Apply()
        {
            // NumberStyles.Float with the invariant culture accepts "1.5" or "1e3" but rejects a
            // comma decimal such as "1,5".
            var isMinValueCorrect = double.TryParse(MinValue, NumberStyles.Float, CultureInfo.InvariantCulture, out var minValue);
            var isMaxValueCorrect = double.TryParse(MaxValue, NumberStyles.Float, CultureInfo.InvariantCulture, out var maxValue);
            // The test is strict, so equal bounds such as "5" and "5" are rejected. A parse
            // failure logs the same message, and nothing is stored or redrawn.
            if (isMinValueCorrect && isMaxValueCorrect && minValue < maxValue)
            {
                // The stored object takes the new values and name first, then the widget is set up
                // from it. The sorts run last, after the lists already hold the new name.
                SettingsManager.GetSettings().CustomSensor.SetNewSettings(this);
                MainPayloadWindowViewModel.GetWindow().CustomSensor.SetupWidget();
                SettingsWindowViewModel.GetWindow().SortSettingsList();
                MainPayloadWindowViewModel.GetWindow().SortWidgetList();
            }
            else
                LogViewModel.GetLogger().WriteLog(UIHelper.General, "Min can’t be greater than Max", LogMessageModel.MessageType.ERROR, null);
        }

        /// <summary>
        /// Sets Custom Sensor settings from config.
        /// </summary>
        public override void SetFromConfig()
        {
            var customSensor = SettingsManager.GetSettings().CustomSensor;
            // With no stored custom sensor, every current value is left as it was.
            if (customSensor != null)
            {
                IsShowHistoryPlot = customSensor.IsShowHistoryPlot;
                IsShowLimits = customSensor.IsShowLimits;
                IsInverse = customSensor.IsInverse;
                Name = customSensor.Name;
                DisplayName = customSensor.Name;
                Measure = customSensor.Measure;
                ShortName = customSensor.ShortName;
                PayloadMessageId = customSensor.PayloadMessageId;
                MaxValue = customSensor.MaxValue;
                MinValue = customSensor.MinValue;
            }
        }

        /// <summary>
        /// Called on the stored settings object with the edited view model; it renames the entry in
        /// every UI list. For example, renaming "Payload Example" to "Depth" removes the old name
        /// from SettingsList. It then replaces it in WidgetList if present, otherwise in
        /// AddedWidgetList, and adds and selects "Depth". If the old name is in neither widget
        /// list, the new name is still added to AddedWidgetList.
        /// </summary>
        public void SetNewSettings(CustomSensorSettingsViewModel customSensor)
        {
            SettingsWindowViewModel.GetWindow().SettingsList.Remove(Name);
            if (MainPayloadWindowViewModel.GetWindow().WidgetList.Contains(Name))
            {
                MainPayloadWindowViewModel.GetWindow().WidgetList.Remove(Name);
                MainPayloadWindowViewModel.GetWindow().WidgetList.Add(customSensor.DisplayName);
            }
            else
            {
                MainPayloadWindowViewModel.GetWindow().AddedWidgetList.Remove(Name);
                MainPayloadWindowViewModel.GetWindow().AddedWidgetList.Add(customSensor.DisplayName);
            }
            // Writes the adopted name back into the edited model too, so its Name and DisplayName
            // match for later CheckChanges comparisons.
            Name = customSensor.DisplayName;
            customSensor.Name = Name;
            SettingsWindowViewModel.GetWindow().SettingsList.Add(Name);
            SettingsWindowViewModel.GetWindow().SelectedSettings = Name;
            // Only the name, unit, short name, message id and bounds are copied here; display
            // flags are not.
            Measure = customSensor.Measure;
            ShortName = customSensor.ShortName;
            PayloadMessageId = customSensor.PayloadMessageId;
            MaxValue = customSensor.MaxValue;
            MinValue = customSensor.MinValue;

        }

        /// <summary>
        /// Deserializes Custom Sensor settings.
        /// </summary>
        /// <param name="settings">CustomSensorSettingsViewModel's Base class <see cref="BaseSettings"/> object.</param>
        public override void Deserialize(BaseSettings settings)
        {
            // Each loaded field is checked separately, so a file with a bad MaxValue still keeps
            // its other values. No min-below-max check is made here, so "20" and "10" load as they
            // are.
            base.Deserialize(settings);
            if (settings is CustomSensorSettingsViewModel casted)
            {
                IsShowHistoryPlot = casted.IsShowHistoryPlot;
                IsShowLimits = casted.IsShowLimits;
                IsInverse = casted.IsInverse;
                Name = casted.Name;
                DisplayName = casted.Name;
                Measure = casted.Measure;
                ShortName = casted.ShortName;
                PayloadMessageId = Validator.IsMessageIdCorrect(casted.PayloadMessageId) ? casted.PayloadMessageId : DEFAULT_MESSAGE_ID.ToString();
                MaxValue = Validator.IsDoubleValueCorrect(casted.MaxValue) ? casted.MaxValue : DEFAULT_MAX_VALUE.ToString();
                MinValue = Validator.IsDoubleValueCorrect(casted.MinValue) ? casted.MinValue : DEFAULT_MIN_VALUE.ToString();
            }
            else
                Default();
        }

        public override bool CheckChanges()
        {
            // Returns true only when all three fields pass Validator and at least one compared
            // field differs from the stored object. DisplayName is compared with the stored Name,
            // which SetNewSettings set from DisplayName. Display flags are not compared.
            CustomSensorSettingsViewModel currentSettings = SettingsManager.GetSettings().CustomSensor;

            return Validator.IsMessageIdCorrect(PayloadMessageId) &&
                   Validator.IsDoubleValueCorrect(MaxValue) &&
                   Validator.IsDoubleValueCorrect(MinValue) &&
                   (DisplayName != currentSettings.Name ||
                   ShortName != currentSettings.ShortName ||
                   Measure != currentSettings.Measure ||
                   MaxValue != currentSettings.MaxValue ||
                   MinValue != currentSettings.MinValue ||
                   PayloadMessageId != currentSettings.PayloadMessageId);

        }
    }
}

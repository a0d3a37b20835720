/*
 * Backs the settings page. One shared instance holds a settings view model per sensor or device, a
 * sorted list of their names for selection, and the entry currently shown. Selecting a name looks
 * up the matching entry by Name, refreshes it, and recomputes whether Apply is enabled by asking
 * that entry whether it has changes. Each entry reports edits through OnPropertyChanged, which
 * feeds the same check, and Apply and Reset act only on the displayed entry.
 */
using ReactiveUI;
using System.Collections.Generic;
using System.Linq;
using CustomPayloadMonitor.Services;
using CustomPayloadMonitor.Settings;
using CustomPayloadMonitor.ViewModels.Settings;
using CustomPayloadMonitor.ViewModels.Settings.Widgets;

namespace CustomPayloadMonitor.ViewModels
{
    public class SettingsWindowViewModel : ViewModelBase
    {
        private static SettingsWindowViewModel instance;
        private static object locker = new object();

        private string _selectedSettings;
        private bool _isApplyEnabled;
        private BaseSettings _displayedSettings;


        /// <summary>
        /// Can run only while IsApplyEnabled is true, because the WhenAnyValue observable is passed
        /// as its condition.
        /// </summary>
        private ReactiveCommand Apply { get; set; }

        public List<BaseSettings> Settings { get; }

        /// <summary>
        /// Starts with nine names; the custom sensor name is added and the list sorted during
        /// construction.
        /// </summary>
        public SortableObservableCollection<string> SettingsList { get; } = new SortableObservableCollection<string>
        {
            "Altimeter", "Anemometer", "Echo Sounder", "Gas Detector", "General", "QuameNex SkyHub", "QuameNex", "Metal Detector", "Conductivity Meter"
        };

        public string SelectedSettings
        {
            get => _selectedSettings;
            // ShowSettings must run before CheckChanges, which reads the entry that ShowSettings
            // sets.
            set
            {
                this.RaiseAndSetIfChanged(ref _selectedSettings, value);
                ShowSettings();
                CheckChanges();
            }
        }


        public bool IsApplyEnabled
        {
            get => _isApplyEnabled;
            set => this.RaiseAndSetIfChanged(ref _isApplyEnabled, value);
        }

        public BaseSettings DisplayedSettings
        {
            get => _displayedSettings;
            set => this.RaiseAndSetIfChanged(ref _displayedSettings, value);
        }

        private SettingsWindowViewModel()
        {
            var applyWhenExpression = this.WhenAnyValue(x => x.IsApplyEnabled);
            Apply = ReactiveCommand.Create(ApplyChanges, applyWhenExpression);
            // The custom sensor entry is appended after these nine. Because lookup takes the first
            // match, a custom name equal to a built-in one still resolves to the built-in entry.
            Settings = new List<BaseSettings>
            {
                new SkyHubSettingsViewModel(),
                new QuamenexSettingsViewModel(),
                new ScalarSensorSettingsViewModel("Altimeter","ALTIMETER","MIN_ALTITUDE_M","MAX_ALTITUDE_M"),
                new ScalarSensorSettingsViewModel("Echo Sounder","ECHOSOUNDER","MIN_DEPTH_M", "MAX_DEPTH_M"),
                new ScalarSensorSettingsViewModel("Gas Detector","GAS_DETECTOR","MIN_CONCENTRATION_PPM", "MAX_CONCENTRATION_PPM"),
                new ScalarSensorSettingsViewModel("Metal Detector", "METAL_DETECTOR", "MIN_OUTPUT_VALUE_MV", "MAX_OUTPUT_VALUE_MV"),
                new ScalarSensorSettingsViewModel("Conductivity Meter", "CONDUCTIVITY_METER", "MIN_OUTPUT_VALUE_MS_M","MAX_OUTPUT_VALUE_MS_M"),
                new ScalarSensorSettingsViewModel("Anemometer","ANEMOMETER","MIN_WIND_SPEED_MPS", "MAX_WIND_SPEED_MPS"),
                new GeneralSettingsViewModel()
            };
            ConfigureCustomSettings();
            SortSettingsList();
            // Handlers are attached before SetFromConfig, so loading may call CheckChanges; with
            // nothing displayed yet, this just leaves Apply disabled.
            foreach (var settings in Settings)
            {
                settings.OnPropertyChanged += CheckChanges;
                settings.SetFromConfig();
            }
                // Selecting General last shows that entry and sets the initial Apply state.
                SelectedSettings = "General";
        }

        private void CheckChanges()
        {
            // Having no displayed entry counts as having no changes.
            IsApplyEnabled = DisplayedSettings?.CheckChanges() ?? false;
        }

        private void ApplyChanges()
        {
            DisplayedSettings.Apply();
            IsApplyEnabled = false;
        }

        /// <summary>
        /// The name comes from saved settings, so the custom tab is always added, even when its
        /// name repeats one already listed.
        /// </summary>
        private void ConfigureCustomSettings()
        {
            var name = SettingsManager.GetSettings().CustomSensor.Name;
            SettingsList.Add(name);
            Settings.Add(new CustomSensorSettingsViewModel(name));
        }

        public void Reset()
        {
            DisplayedSettings?.Reset();
            IsApplyEnabled = false;
        }

        private void ShowSettings()
        {
            // The result is null when no entry has the selected name; the page then shows nothing
            // and Apply stays off.
            DisplayedSettings = Settings.FirstOrDefault(x => x.Name == SelectedSettings);
            if (DisplayedSettings != null)
            {
                DisplayedSettings.Refresh();
            }
        }

        public void SortSettingsList()
        {
            // Sorts by the name itself, so the custom name lands in its alphabetical place.
            SettingsList.Sort(x => x, System.ComponentModel.ListSortDirection.Ascending);
        }

        /// <summary>
        /// Uses the same double-checked lazy singleton pattern as the main window view model.
        /// </summary>
        public static SettingsWindowViewModel GetWindow()
        {
            if (instance == null)
            {
                lock (locker)
                {
                    if (instance == null)
                    {
                        instance = new SettingsWindowViewModel();
                    }
                }
            }
            return instance;
        }
    }
}

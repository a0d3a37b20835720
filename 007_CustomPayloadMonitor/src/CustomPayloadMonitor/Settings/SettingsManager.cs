/*
 * Holds the application's persisted settings as one process-wide object, stored as XML in the
 * user's application-data folder through DataContractSerializer. GetSettings creates the object on
 * first use, and the private constructor immediately calls Load. Load copies each section out of a
 * freshly deserialized instance into this one; if reading fails for any reason, it resets
 * everything with Default and writes a new file. Save first pulls current values from other view
 * models (the log tool, the start window and the main window's widget list), calls Encrypt on the
 * SkyHub and Quamenex sections, and overwrites the file. Load finishes by building WidgetSettings,
 * the list of per-widget settings objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using CustomPayloadMonitor.Settings.SettingsType;
using CustomPayloadMonitor.ViewModels;
using CustomPayloadMonitor.ViewModels.Settings;
using CustomPayloadMonitor.ViewModels.Settings.Widgets;
using CustomPayloadMonitor.ViewModels.Tools;

namespace CustomPayloadMonitor.Settings
{
    /// <summary>
    /// Only the [DataMember] properties go into the XML; the serializer, the path, the singleton
    /// and WidgetSettings are not written.
    /// </summary>
    [DataContract]
    public class SettingsManager 
    {
        #region properties fields

        /// <summary>
        /// Set once by GetSettings and returned on every later call.
        /// </summary>
        private static SettingsManager instance;

        private const string FOLDER_NAME = "CustomPayloadMonitor";

        /// <summary>
        /// The same serializer instance both reads the file in Load and writes it in Save and in
        /// Load's fallback.
        /// </summary>
        private DataContractSerializer ds;

        [DataMember] public SkyHubSettingsViewModel SkyHub { get; set; } = new SkyHubSettingsViewModel();

        [DataMember] public QuamenexSettingsViewModel Quamenex { get; set; } = new QuamenexSettingsViewModel();

        /// <summary>
        /// Has no initializer; it gets a value only from Default or from the loaded file.
        /// </summary>
        [DataMember]
        public WindowSize WSize { get; private set; }
        [DataMember]
        public ScalarSensorSettingsViewModel Altimeter { get; set; } = new ScalarSensorSettingsViewModel("Altimeter", "ALTIMETER", "MIN_ALTITUDE_M", "MAX_ALTITUDE_M");

        [DataMember]
        public ScalarSensorSettingsViewModel EchoSounder { get; set; } = new ScalarSensorSettingsViewModel("Echo Sounder", "ECHOSOUNDER", "MIN_ALTITUDE_M", "MAX_DEPTH_M");

        [DataMember]
        public GprSettingsViewModel Gpr { get; set; } = new GprSettingsViewModel();
        
        [DataMember]
        public AlgorithmSettingsViewModel Grasshopper { get; set; } = new AlgorithmSettingsViewModel("Grasshopper");

        [DataMember]
        public ManageLogsSettings ManageLogs { get; set; } = new ManageLogsSettings();
       
        /// <summary>
        /// Save refills this list from the main window each time, so its contents on disk mirror
        /// the widgets shown when Save ran.
        /// </summary>
        [DataMember]
        public List<string> AddedWidgetList { get; set; }

        [DataMember]
        public bool IsAutoStart { get; set; }

        [DataMember] 
        public ScalarSensorSettingsViewModel GasDetector { get; set; } =
            new ScalarSensorSettingsViewModel("Gas Detector", "GAS_DETECTOR", "MIN_CONCENTRATION_PPM", "MAX_CONCENTRATION_PPM");

        [DataMember] public AlgorithmSettingsViewModel TerrainFollowing { get; set; } =
            new AlgorithmSettingsViewModel("Terrain Following");

        [DataMember] public string CpmSuggestedVersion { get; set; }

        [DataMember] public string SkyhubSuggestedVersion { get; set; }

        [DataMember]
        public AlgorithmSettingsViewModel ObstacleAvoidance { get; set; } =
            new AlgorithmSettingsViewModel("Obstacle Avoidance");

        [DataMember]
        public ScalarSensorSettingsViewModel MetalDetector { get; set; } =
            new ScalarSensorSettingsViewModel("Metal Detector", "METAL_DETECTOR", 
                "MIN_OUTPUT_VALUE_MV", "MAX_OUTPUT_VALUE_MV");

        [DataMember]
        public ScalarSensorSettingsViewModel ConductivityMeter { get; set; } =
            new ScalarSensorSettingsViewModel("Conductivity Meter", "CONDUCTIVITY_METER", 
                "MIN_OUTPUT_VALUE_MS_M", "MAX_OUTPUT_VALUE_MS_M");

        [DataMember]
        public ScalarSensorSettingsViewModel Anemometer { get; set; } =
            new ScalarSensorSettingsViewModel("Anemometer", "ANEMOMETER",
                "MIN_WIND_SPEED_MPS", "MAX_WIND_SPEED_MPS");

        [DataMember]
        public CustomSensorSettingsViewModel CustomSensor { get; set; } = new CustomSensorSettingsViewModel("Payload Example");
        
        [DataMember] public string CpmChangelogURL { get; set; }
        
        [DataMember] public string SkyhubChangelogURL { get; set; }
        
        [DataMember] public bool VerboseGUILog { get; set; } 

        /// <summary>
        /// Nullable so that a file without this element reads as null and Load can substitute the
        /// 30000 ms default.
        /// </summary>
        [DataMember]
        public int? SendCommandResponseTimeoutMs { get; set; }

        [DataMember]
        public WindowPosition WPosition { get; set; }

        /// <summary>
        /// Path of the XML file inside the application-data folder; Load's fallback creates the
        /// FOLDER_NAME directory before writing here.
        /// </summary>
        private string settingsPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CustomPayloadMonitor//Settings.xml");

        private const string CpmChangelogDefaultPath = "https://updates.example/dl/changelogs/release/changelog-cpm.md";

        private const string SkyhubChangelogDefaultPath = "https://updates.example/dl/changelogs/release/changelog-skyhub.md";

        /// <summary>
        /// Not serialized; rebuilt at the end of every Load from the section objects already filled
        /// in.
        /// </summary>
        public List<WidgetSettings> WidgetSettings { get; private set; }

        
        /// <summary>
        /// Default wait for a command response: 30000 ms, i.e. 30 s.
        /// </summary>
        private const int SendCommandResponseTimeoutMsDefault = 30000;
        #endregion
        // Sets default settings values
        private void Default()
        {
            WSize = WindowSize.Default();
            // Each section resets its own values in place, so objects already referenced elsewhere
            // keep their identity.
            SkyHub.Default();
            Quamenex.Default();
            Altimeter.Default();
            Gpr.Default();
            GasDetector.Default();
            TerrainFollowing.Default();
            // Encrypt follows Default here just as it precedes writing in Save, matching the
            // Decrypt that Load runs after reading.
            SkyHub.Encrypt();
            Quamenex.Encrypt();
            ManageLogs.Default();
            EchoSounder.Default();
            CustomSensor.Default();
            MetalDetector.Default();
            ConductivityMeter.Default();
            Anemometer.Default();
            ObstacleAvoidance.Default();
            // Needs a non-null list because Save calls Clear on it before copying.
            AddedWidgetList = new List<string> { };
            IsAutoStart = true;
            SkyhubSuggestedVersion = "0.0.0";
            CpmSuggestedVersion = "0.0.0";
            WPosition = WindowPosition.Default();
            CpmChangelogURL = CpmChangelogDefaultPath;
            SkyhubChangelogURL = SkyhubChangelogDefaultPath;
            VerboseGUILog = false;
            SendCommandResponseTimeoutMs = SendCommandResponseTimeoutMsDefault;
            
        }

        /// <summary>
        /// Guards the first construction in GetSettings so two threads cannot both create an
        /// instance.
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>
        /// Private, so construction goes through GetSettings, and loading happens as part of
        /// creating the single instance.
        /// </summary>
        private SettingsManager()
        {
            ds = new DataContractSerializer(typeof(SettingsManager));
            Load();
        }

        /// <summary>
        ///     Saves the settings in XML file  
        /// </summary>
        public void Save()
        {
            // Expects the tools window to contain a tool named "Manage Logs" that is a
            // ManageLogsViewModel; otherwise the cast or the .Settings access fails before
            // anything is written.
            var settings = ToolsViewModel.GetWindow().Tools.FirstOrDefault(x => x.Name == "Manage Logs");
            ManageLogs = ((ManageLogsViewModel) settings).Settings;
            IsAutoStart = StartWindowViewModel.GetWindow().IsAutoStart;
            SkyHub.Encrypt();
            // Clears and refills the existing list instead of assigning the window's list, so this
            // object keeps its own copy.
            AddedWidgetList.Clear();
            foreach (var added in MainPayloadWindowViewModel.GetWindow().AddedWidgetList)
            { 
                 AddedWidgetList.Add(added); 
            } 
            Quamenex.Encrypt();
            // File.OpenWrite does not truncate an existing file, so SetLength(0) is needed;
            // without it a shorter XML would leave trailing bytes of the previous content and make
            // the file unreadable.
            using var fs = File.OpenWrite(settingsPath);
            fs.SetLength(0); 
            ds.WriteObject(fs, this);  
        }

        /// <summary>
        ///     Loads the settings from XML file
        /// </summary>
        private void Load()
        {
            // Any failure here, such as a missing file, malformed XML or an exception in a
            // section's Deserialize, falls through to the catch and resets all settings.
            try
            {
                SettingsManager manager;
                using (Stream stream = File.OpenRead(settingsPath))
                {
                    // The serializer creates this object without running the constructor, so it
                    // does not call Load again, and properties missing from the file stay null
                    // because their initializers do not run.
                    manager = (SettingsManager) ds.ReadObject(stream);
                }

                WSize = manager.WSize;
                // Each section is copied into the instance created by this object's initializer
                // rather than replaced, and the encrypted sections are decrypted right after
                // copying.
                SkyHub.Deserialize(manager.SkyHub);
                SkyHub.Decrypt();
                Quamenex.Deserialize(manager.Quamenex);
                Quamenex.Decrypt();
                Altimeter.Deserialize(manager.Altimeter);
                EchoSounder.Deserialize(manager.EchoSounder);
                Gpr.Deserialize(manager.Gpr);
                TerrainFollowing.Deserialize(manager.TerrainFollowing);
                Grasshopper.Deserialize(manager.Grasshopper);
                GasDetector.Deserialize(manager.GasDetector);
                MetalDetector.Deserialize(manager.MetalDetector);
                ConductivityMeter.Deserialize(manager.ConductivityMeter);
                Anemometer.Deserialize(manager.Anemometer);
                CustomSensor.Deserialize(manager.CustomSensor);
                ObstacleAvoidance.Deserialize(manager.ObstacleAvoidance);
                // The null fallbacks cover elements absent from an older file; for example a file
                // written before SendCommandResponseTimeoutMs existed yields null, and 30000 is
                // used.
                AddedWidgetList = manager.AddedWidgetList ?? new List<string>(); 
                ManageLogs = manager.ManageLogs;

                WPosition = manager.WPosition ?? new WindowPosition();
                SkyhubSuggestedVersion = manager.SkyhubSuggestedVersion;
                CpmSuggestedVersion = manager.CpmSuggestedVersion;
                CpmChangelogURL = manager.CpmChangelogURL ?? CpmChangelogDefaultPath;
                SkyhubChangelogURL = manager.SkyhubChangelogURL ?? SkyhubChangelogDefaultPath;
                VerboseGUILog = manager.VerboseGUILog;
                SendCommandResponseTimeoutMs = manager.SendCommandResponseTimeoutMs ?? SendCommandResponseTimeoutMsDefault;
            }
            catch (Exception)
            {
                // Writes the fresh defaults to disk so the next start finds a readable file;
                // File.Create replaces any corrupt file at that path.
                Default();
                string settingsDir = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), FOLDER_NAME);
                if (!Directory.Exists(settingsDir))
                    Directory.CreateDirectory(settingsDir);
                using Stream s = File.Create(settingsPath);
                ds.WriteObject(s, this);                
            }  

            // Built after both the normal and the fallback path, so WidgetSettings is always set
            // once construction finishes; the order here is the order consumers see.
            WidgetSettings = new List<WidgetSettings>
            {
                Altimeter,
                CustomSensor,
                EchoSounder,
                GasDetector,
                Gpr,
                TerrainFollowing,
                Grasshopper,
                MetalDetector,
                ObstacleAvoidance,
                ConductivityMeter,
                Anemometer
            };
        }

        /// <summary>
        /// Creates single instance
        /// </summary>
        /// <returns>The new instance that is always the same one in the context.</returns>
        public static SettingsManager GetSettings()
        { 
            // Double-checked: the outer test skips the lock once created, and the inner test stops
            // a second thread that waited on the lock from building another instance.
            if (instance == null)
            {
                lock (locker)
                {
                    if (instance == null)
                    {
                        instance = new SettingsManager();
                    }
                }
            }

            return instance;
        }
    }
}

/*
 * Holds the log-download options for the Manage Logs tool: which standard file extensions to
 * fetch, whether to use a custom extension, whether to include all dates, and the target directory
 * name. Every filter setter goes through RaiseAndSetIfChanged for bindings and also fires the
 * plain OnPropertyChanged event, while the directory name fires OnDirectoryChanged instead. The
 * five standard extension flags also keep ChosenExtensions in step by adding or removing their
 * pattern. SetNewSettings and Default both assign through these setters, so the events and the
 * list update just as they do for user input.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CustomPayloadMonitor.ViewModels;
using ReactiveUI;

namespace CustomPayloadMonitor.Settings.SettingsType
{

    /// <summary>
    /// Only the [DataMember] properties are written; ChosenExtensions, the events and the backing
    /// fields are not stored directly.
    /// </summary>
    [DataContract]
    /// <summary>
    ///     Class that provides all settings and properties  
    ///     needed for ManageLogsToolView and ManageLogsTool
    /// </summary>
    public class ManageLogsSettings : ViewModelBase
    {
        /// <summary>
        /// Custom extension used on reset and whenever an incoming CustomExtension is null.
        /// </summary>
        private const string DEFAULT_CUSTOM_PATTERN = "usr";
        /// <summary>
        /// Raised after any filter option changes, but not for NameOfDir.
        /// </summary>
        public event Action OnPropertyChanged;

        public event Action OnDirectoryChanged;
        
        public const string CSV = "*.csv";

        public const string SGY = "*.sgy";

        public const string LOG = "*.log";

        public const string TXT = "*.txt";

        public const string RAW = "*.raw";
        
        public const string CUSTOM = "*.";

        /// <summary>
        /// Starts empty even though the five standard flags default to true; entries appear only
        /// when their setters run, for example through Default or SetNewSettings. The custom
        /// extension is never added here.
        /// </summary>
        public List<string> ChosenExtensions { get; }= new List<string>();

        /// <summary>
        /// Backing fields of the five standard extensions start as true, so all of them are
        /// selected before any setter runs.
        /// </summary>
        private bool _isDownLoadSgy = true;

        private bool _isDownLoadCsv = true;
        
        private bool _isDownLoadLog = true;

        private bool _isDownLoadTxt = true;

        private bool _isDownLoadRaw = true;

        private bool _isDownLoadForAllDates;
        
        private bool _isDownLoadCustomExtension;

        private string _customExtension = DEFAULT_CUSTOM_PATTERN;

        private string _nameOfDir = "";

        
        [DataMember]
        public bool IsDownLoadForAllDates
        {
            get => _isDownLoadForAllDates;
            set
            {
                this.RaiseAndSetIfChanged(ref _isDownLoadForAllDates, value);
                OnPropertyChanged?.Invoke();
            }
        }

        [DataMember]
        public bool IsDownLoadSgy
        {
            get => _isDownLoadSgy;
            set
            {
                this.RaiseAndSetIfChanged(ref _isDownLoadSgy, value);
                OnPropertyChanged?.Invoke();
                // Runs on every assignment, whether or not the value changed: true adds "*.sgy" to
                // ChosenExtensions and false removes it.
                UpdateChosenExtensions(value, SGY);
            }
        }

        [DataMember]
        public bool IsDownLoadCsv
        {
            get => _isDownLoadCsv;
            set
            {
                this.RaiseAndSetIfChanged(ref  _isDownLoadCsv, value);
                OnPropertyChanged?.Invoke();
                UpdateChosenExtensions(value, CSV);
            }
        }

        [DataMember]
        public bool IsDownLoadLog
        {
            get => _isDownLoadLog;
            set
            {
                this.RaiseAndSetIfChanged(ref _isDownLoadLog, value);
                OnPropertyChanged?.Invoke();
                UpdateChosenExtensions(value, LOG);
            }
        }

        [DataMember]
        public bool IsDownLoadTxt
        {
            get => _isDownLoadTxt;
            set
            {
                this.RaiseAndSetIfChanged(ref _isDownLoadTxt, value);
                OnPropertyChanged?.Invoke();
                UpdateChosenExtensions(value, TXT);
            }
        }
        
        [DataMember]
        public bool IsDownLoadRaw
        {
            get => _isDownLoadRaw;
            set
            {
                this.RaiseAndSetIfChanged(ref _isDownLoadRaw, value);
                OnPropertyChanged?.Invoke();
                UpdateChosenExtensions(value, RAW);
            }
        }
        
        [DataMember]
        public bool IsDownLoadCustomExtension
        {
            get => _isDownLoadCustomExtension;
            set
            {
                this.RaiseAndSetIfChanged(ref _isDownLoadCustomExtension, value);
                // Unlike the standard flags, this one does not touch ChosenExtensions.
                OnPropertyChanged?.Invoke();
                
            }
        }
        
        [DataMember]
        public string CustomExtension
        {
            get => _customExtension;
            set
            {
                this.RaiseAndSetIfChanged(ref _customExtension, value);
                OnPropertyChanged?.Invoke();
            }
        }
        
        [DataMember]
        public string NameOfDir
        {
            get => _nameOfDir;
            set
            {
                this.RaiseAndSetIfChanged(ref _nameOfDir, value);
                // Fires the directory event rather than OnPropertyChanged, so listeners can treat
                // a directory change separately.
                OnDirectoryChanged?.Invoke();
            }
        }
        
        /// <summary>
        /// Adds the pattern when isAdding is true and removes it otherwise; the null-conditional
        /// covers instances made by DataContractSerializer, whose property initializers do not run
        /// and so leave the list null while setters replay the stored values.
        /// </summary>
        private void UpdateChosenExtensions(bool isAdding, string extension)
        {
            if(isAdding)
                ChosenExtensions?.Add(extension);
            else
                ChosenExtensions?.Remove(extension);
        }
        
        /// <summary>
        /// Changes old settings to new ones
        /// </summary>
        /// <param name="manageLogs">Manage logs settings viem model </param>
        public void SetNewSettings(ManageLogsSettings manageLogs)
        {
            // Copies every stored option through the setters so that bindings, both events and
            // ChosenExtensions see the new values.
            IsDownLoadTxt = manageLogs.IsDownLoadTxt;
            IsDownLoadLog = manageLogs.IsDownLoadLog;
            IsDownLoadCsv = manageLogs.IsDownLoadCsv;
            IsDownLoadSgy = manageLogs.IsDownLoadSgy;
            IsDownLoadForAllDates = manageLogs.IsDownLoadForAllDates;
            NameOfDir = manageLogs.NameOfDir;
            // A null custom extension from the source, for example from an older file, becomes the
            // "usr" default instead.
            CustomExtension = manageLogs.CustomExtension ?? DEFAULT_CUSTOM_PATTERN;
            IsDownLoadRaw = manageLogs.IsDownLoadRaw;
            IsDownLoadCustomExtension = manageLogs.IsDownLoadCustomExtension;
        }

        /// <summary>
        /// Sets default settings 
        /// </summary>
        public void Default()
        {
            // Resets through the setters, so the five standard patterns are added to
            // ChosenExtensions and the events fire for each value.
            IsDownLoadTxt = true;
            IsDownLoadLog = true;
            IsDownLoadCsv = true;
            IsDownLoadSgy = true;
            IsDownLoadForAllDates = false;
            IsDownLoadRaw = true;
            IsDownLoadCustomExtension = false;
            CustomExtension = DEFAULT_CUSTOM_PATTERN;
            NameOfDir = "";
        }
    }
}

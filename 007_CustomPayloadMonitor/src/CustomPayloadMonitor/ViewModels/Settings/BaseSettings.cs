/*
 * Abstract base for serializable settings pages. It has a data-contract Name that sends a
 * ReactiveUI change notification and then a plain OnPropertyChanged event, and it declares the
 * apply, reset, change-check, config-load, copy and refresh operations that each page implements.
 */
using System.Runtime.Serialization;
using ReactiveUI;

namespace CustomPayloadMonitor.ViewModels.Settings
{
    [DataContract]
    public abstract class BaseSettings : Legacy.ReactiveViewModelBase
    {
        public event System.Action OnPropertyChanged;

        private string _name = "";

        [DataMember]
        public string Name
        {
            get => _name;
            // OnChanged runs after RaiseAndSetIfChanged even when the value is unchanged, so
            // OnPropertyChanged fires on every assignment.
            set { this.RaiseAndSetIfChanged(ref _name, value); OnChanged(); }
        }

        protected virtual void OnChanged()
        {
            OnPropertyChanged?.Invoke();
        }

        protected BaseSettings() {}

        public abstract void Apply();
        public abstract void Reset();
        public abstract bool CheckChanges();
        public abstract void SetFromConfig();
        public abstract void Deserialize(BaseSettings settings);
        public abstract void Refresh();
    }
}

/*
 * Abstract base for tools: a plain Name, plus an IsEnabled flag with change notification that only
 * subclasses can set, through SetIsEnabled.
 */
using ReactiveUI;

namespace CustomPayloadMonitor.ViewModels.Tools
{
    public abstract class BaseTool : Legacy.ReactiveViewModelBase
    {
        public string Name { get; set; }

        private bool _isEnabled;
        public bool IsEnabled
        {
            get => _isEnabled;
            protected set => this.RaiseAndSetIfChanged(ref _isEnabled, value);
        }

        protected BaseTool() {}

        public abstract void Refresh();
        public abstract void SetIsEnabled(bool value);
    }
}

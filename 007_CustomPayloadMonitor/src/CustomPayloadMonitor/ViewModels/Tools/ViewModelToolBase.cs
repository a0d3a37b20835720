/*
 * Base for tool view models with an init-only name and a notifying Enabled flag; Refresh and
 * SetEnabled do nothing unless a subclass overrides them.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace CustomPayloadMonitor.ViewModels.Tools;

internal partial class ViewModelToolBase : ObservableValidator
{
    internal virtual void Refresh() { }

    [ObservableProperty] private bool _enabled;

    internal string Name { get; init; } = string.Empty;

    internal virtual void SetEnabled(bool value) { }
}

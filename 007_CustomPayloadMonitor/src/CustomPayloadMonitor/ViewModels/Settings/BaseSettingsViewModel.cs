/*
 * Groups a set of setting view models under one identifier, whose generated property raises change
 * notifications when it is replaced.
 */
#nullable enable
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CustomPayloadMonitor.Internal.Models;

namespace CustomPayloadMonitor.ViewModels.Settings;

internal partial class BaseSettingsViewModel : ViewModelBase
{
    [ObservableProperty] private Identifier _identifier = new();

    /// <summary>
    /// Getter-only, so the same collection instance stays in place and callers add or remove items
    /// within it.
    /// </summary>
    internal ObservableCollection<BaseSettingViewModel> Settings { get; } = new();
}

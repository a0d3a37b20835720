/*
 * Holds the settings and widget view models that the UI binds to, and changes them.
 * SettingsViewModels and WidgetIdsAvailableForCreation are sortable observable collections, and
 * WidgetInstances is an ordered observable collection that CreateWidget, RemoveWidget and the two
 * move methods change. SaveAddedWidgets and RestoreAddedWidgets form the pair that stores the
 * added widgets and reloads them.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Stat.Common;
using CustomPayloadMonitor.ViewModels.Settings;
using CustomPayloadMonitor.ViewModels.Widgets;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CustomPayloadMonitor.Internal.Services.Interfaces;
internal interface IFactoryService
{
    SortableObservableCollection<BaseSettingsViewModel> SettingsViewModels { get; }
    SortableObservableCollection<string> WidgetIdsAvailableForCreation { get; }
    ObservableCollection<BaseWidgetViewModel> WidgetInstances { get; }

    void SyncWidgetInstances(string group, string name, string value);
    BaseSettingViewModel GetSettingViewModel(string id, int? instanceIndex);
    /// <summary>
    /// This overload is keyed by command group and setting name and can match several setting view
    /// models, so it returns a sequence.
    /// </summary>
    IEnumerable<BaseSettingViewModel> GetSettingViewModel(string commandGroupName, string commandSettingName);
    BaseSettingsViewModel GetSettingsViewModel(string id, int? instanceIndex = null);

    void CreateWidget(string displayName);
    void RemoveWidget(BaseWidgetViewModel widget);
    void MoveWidgetUp(BaseWidgetViewModel widget);
    void MoveWidgetDown(BaseWidgetViewModel widget);

    void RestoreAddedWidgets();
    void SaveAddedWidgets();
}

/*
 * Builds and tracks the application's settings view models and widget view models from payload
 * metadata, and keeps the set of widgets on screen in step with persisted settings. The
 * constructor runs Initialize, which fills the global settings list, the widget names offered for
 * creation, and the map from widget names to payload setting ids. Widgets are created by name
 * through CreateWidget or RestoreAddedWidgets. Each creation adds a per-instance settings view
 * model, builds the widget's own setting view models through a shared cache, and persists the
 * current widget list. RemoveWidget, MoveWidgetUp, MoveWidgetDown and SyncWidgetInstances change
 * these same three collections and write the widget list back through the settings service.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CustomPayloadMonitor.Internal.Logging;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Metadata;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Internal.Services.Simulators;
using CustomPayloadMonitor.ViewModels.Settings;
using CustomPayloadMonitor.ViewModels.Widgets;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Stat.Common;
using Stat.Diagnostics;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CustomPayloadMonitor.Properties;

namespace CustomPayloadMonitor.Internal.Services;

/// <summary>
/// Owns three collections bound by the UI and a private cache of setting view models. A setting id
/// is either the metadata id or "id_index" for a non-singleton per-instance copy. Singleton setting
/// view models are shared by every widget that lists them and are never dropped from the cache.
/// </summary>
internal sealed class FactoryService : IFactoryService
{
    // list of settings view models to create and assign to UI controls
    public SortableObservableCollection<BaseSettingsViewModel> SettingsViewModels { get; } = [];

    /// <summary>
    /// Widget display names the user may still add, kept in ordinal order through InsertInPlace. A
    /// singleton widget's name is taken out while one instance exists and put back when that
    /// instance is removed.
    /// </summary>
    public SortableObservableCollection<string> WidgetIdsAvailableForCreation { get; } = [];

    /// <summary>
    /// Live widget view models in display order. SaveAddedWidgets persists this order, so any code
    /// that reorders it must save afterwards to keep it across restarts.
    /// </summary>
    public ObservableCollection<BaseWidgetViewModel> WidgetInstances { get; } = [];

    public FactoryService(
        IMetadataProviderService metadataProviderService,
        ISettingsService settingsService,
        IServiceProvider serviceProvider,
        ILogger<MetadataProviderService> logger)
    {
        // The logger is validated first so that the scope on the next line can open before any
        // other work. The scope is disposed at the end of the constructor, so Initialize also runs
        // inside it.
        _logger = Check.NotNull(logger);
        using var loggerScope = _logger.FactoryServiceCreateCreateScope("FactoryService");

        _logger.FactoryServiceCreate(metadataProviderService, settingsService, serviceProvider);

        // The dependencies are checked before Initialize, which uses all three of them at once.
        _metadataProviderService = Check.NotNull(metadataProviderService);
        _settingsService = Check.NotNull(settingsService);
        _serviceProvider = Check.NotNull(serviceProvider);

        // Initialize must run last, because it reads the settings and metadata services stored
        // just above.
        Initialize();
    }

    [Localizable(false)]
    public void SyncWidgetInstances(string group, string name, string value)
    {
        // Only the exact lowercase strings "true" and "false" pass this guard. For example "True"
        // returns here, so the later case-insensitive comparison only ever sees those two values.
        if (string.IsNullOrWhiteSpace(group) ||
            string.IsNullOrWhiteSpace(name) ||
            string.IsNullOrWhiteSpace(value) ||
            value != "true" && value != "false")
        {
            return;
        }

        // Builds the key used in the payload-setting map. For example group "A" and name "B" give
        // "A:B", which is compared with each map value and with each widget's
        // PayloadSettingDefinitionId.
        string settingId = $"{group}:{name}";
        // Collects every widget display name bound to this payload setting. Several widgets can
        // share one setting, so a single toggle can affect more than one entry.
        List<KeyValuePair<string, string>> widgetDisplayNames = _widgetDisplayNameToPayloadSettingIdMap
            .Where(i => i.Value == settingId)
            .ToList();

        // The setting drives no widget, so there is nothing to show or hide.
        if (widgetDisplayNames.Count == 0)
        {
            return;
        }

        // The filtered instances are copied with ToList because RemoveWidget changes
        // WidgetInstances while the loop runs. RemoveWidget also re-adds singleton names to
        // WidgetIdsAvailableForCreation, which is why the names are removed again after the loop.
        if (string.Equals(value, "false", StringComparison.OrdinalIgnoreCase))
        {
            // remove all widget instances

            foreach (BaseWidgetViewModel widgetInstance in WidgetInstances.Where(wi => wi.PayloadSettingDefinitionId == settingId).ToList())
            {
                // This also disposes the widget, drops its settings, and saves the widget list
                // once per removed instance.
                RemoveWidget(widgetInstance);
            }

            // Runs after the removals so that names re-added by RemoveWidget end up removed as
            // well.
            foreach (KeyValuePair<string, string> widgetDisplayName in widgetDisplayNames)
            {
                // ensure that widgets are no longer available for creation

                WidgetIdsAvailableForCreation.Remove(widgetDisplayName.Key);
            }
        }
        else
        {
            // set available add new widget instances

            foreach (KeyValuePair<string, string> widgetDisplayName in widgetDisplayNames
                .Where(widgetDisplayName => !WidgetIdsAvailableForCreation.Contains(widgetDisplayName.Key))
                .Select(widgetDisplayName => new
                {
                    widgetDisplayName,
                    widgetDefinition = _metadataProviderService.GetWidgetDefinition(widgetDisplayName.Key),
                })
                .Where(a => a.widgetDefinition is not { Singleton: true } ||
                            WidgetInstances.All(wi => wi.PayloadSettingDefinitionId != settingId))
                .Select(a => a.widgetDisplayName))
            {
                // ensure that widgets are available for creation

                WidgetIdsAvailableForCreation.InsertInPlace(widgetDisplayName.Key, string.CompareOrdinal);
            }
        }
    }

    /// <summary>
    /// Finds a cached setting view model by its metadata id. A null index, or a singleton setting
    /// definition, looks up the bare id. Otherwise it looks up the per-instance id; for example id
    /// "X" with index 2 looks for "X_2". SingleOrDefault returns null when nothing matches and
    /// throws when two entries share the id.
    /// </summary>
    [Localizable(false)]
    public BaseSettingViewModel? GetSettingViewModel(string id, int? instanceIndex)
    {
        Check.NotEmpty(id);

        if (instanceIndex == null)
        {
            return _baseSettingViewModels.SingleOrDefault(vm => vm.Id == id);
        }

        // Unlike the null-index path, this path asks the metadata service for the definition, so
        // the id must exist in the metadata.
        if (!_metadataProviderService.GetSettingDefinition(id).Singleton)
        {
            return _baseSettingViewModels.SingleOrDefault(vm => vm.Id == $"{id}_{instanceIndex}");
        }

        return _baseSettingViewModels.SingleOrDefault(vm => vm.Id == id);
    }

    /// <summary>
    /// Returns every cached setting whose command group and command name both match. Per-instance
    /// copies carry a command group with an "_index" suffix, so a group without a suffix matches
    /// only singletons and unindexed settings. The query is lazy: the arguments are checked per
    /// element when the result is enumerated, so they are never checked if the cache is empty.
    /// </summary>
    public IEnumerable<BaseSettingViewModel> GetSettingViewModel(string commandGroupName, string commandSettingName)
    {
        return _baseSettingViewModels.Where(vm => vm.CommandGroupName == Check.NotEmpty(commandGroupName) &&
                                                  vm.CommandSettingName == Check.NotEmpty(commandSettingName));
    }

    /// <summary>
    /// Matches both the Identifier id and the instance index, where null matches only null. Single
    /// throws when no entry, or more than one, matches, so callers get an exception rather than
    /// null for an unknown widget.
    /// </summary>
    public BaseSettingsViewModel GetSettingsViewModel(string id, int? instanceIndex = null)
    {
        Check.NotEmpty(id);

        return SettingsViewModels.Single(svm => svm.Identifier.Id == id &&
                                                svm.Identifier.InstanceIndex == instanceIndex);
    }

    public void CreateWidget(string displayName)
    {
        // The metadata lookup by display name gives both the Singleton flag and the name used to
        // count existing instances.
        WidgetDefinitionBase widgetDefinitionBase = _metadataProviderService.GetWidgetDefinition(displayName);

        int? instanceIndex;
        if (!widgetDefinitionBase.Singleton)
        {
            // The next index is one past the highest index already used by this widget type.
            // Existing indices 0 and 2 give 3, no instances give -1 + 1 = 0, and instances with a
            // null index count as -1. Gaps left by removals are not filled.
            int maxInstanceIndex = WidgetInstances
                .Where(wi => wi.WidgetFileSettings.Identifier.Id == widgetDefinitionBase.DisplayName)
                .Select(wi => wi.WidgetFileSettings.Identifier.InstanceIndex ?? -1)
                .DefaultIfEmpty(-1)
                .Max();

            instanceIndex = maxInstanceIndex + 1;
        }
        else
        {
            // Singleton widgets use a null index, so their settings ids and display names get no
            // suffix.
            instanceIndex = null;
        }

        // The widget is appended to the end of WidgetInstances before the list is saved.
        CreateWidgetInternal(displayName, instanceIndex);

        // Persists the new widget so RestoreAddedWidgets can recreate it on the next start.
        SaveAddedWidgets();
    }

    public void RemoveWidget(BaseWidgetViewModel widget)
    {
        // A null index marks a singleton instance, so its name becomes available for creation
        // again, inserted in ordinal order.
        WidgetInstances.Remove(Check.NotNull(widget));
        if (widget.WidgetFileSettings.Identifier.InstanceIndex == null)
        {
            WidgetIdsAvailableForCreation.InsertInPlace(widget.WidgetFileSettings.Identifier.Id, string.CompareOrdinal);
        }

        // The settings, id and index are read before Dispose so the cleanup below does not depend
        // on state the widget's disposal might change.
        WidgetSettingsViewModel? widgetSettingsViewModel = widget.Settings;
        string id = widget.WidgetFileSettings.Identifier.Id;
        int? instanceIndex = widget.WidgetFileSettings.Identifier.InstanceIndex;

        widget.Dispose();

        // Universal widgets get no WidgetSettingsViewModel, so Settings can be null here.
        // Non-singleton setting view models are removed from the cache, and shared singletons
        // stay.
        if (widgetSettingsViewModel != null)
        {
            RemoveWidgetSettingsViewModel(widgetSettingsViewModel);
        }

        // The obstacle-avoidance settings view model is created once in Initialize and is not tied
        // to a widget instance, so it stays when the widget goes. Every other widget's settings
        // view model, and its persisted settings, are removed.
        if (id != obstacleAvoidanceWidgetDisplayName)
        {
            RemoveSettingsViewModel(id, instanceIndex);
        }

        // Persists the shortened widget list.
        SaveAddedWidgets();
    }

    public void MoveWidgetUp(BaseWidgetViewModel widget)
    {
        // IndexOf returns -1 for a widget that is not in the list, and the <= 0 guard covers both
        // that case and a widget already at the top.
        int oldIndex = WidgetInstances.IndexOf(Check.NotNull(widget));
        if (oldIndex <= 0)
        {
            return;
        }

        // The new order is saved before the settings list is touched, so it persists even if the
        // lookup below throws.
        WidgetInstances.Move(oldIndex, oldIndex - 1);
        SaveAddedWidgets();

        // GetSettingsViewModel uses Single, so a widget without a matching settings view model
        // throws here rather than returning null.
        BaseSettingsViewModel? settingsViewModel = GetSettingsViewModel(widget.WidgetFileSettings.Identifier.Id, widget.WidgetFileSettings.Identifier.InstanceIndex);
        if (settingsViewModel == null)
        {
            return;
        }

        // Mirrors the move in the settings list by one position. That is the settings view model
        // directly above, which need not belong to the widget that was swapped.
        int settingsOldIndex = SettingsViewModels.IndexOf(settingsViewModel);
        if (settingsOldIndex <= 0)
        {
            return;
        }

        // The move stops at the top of the settings list. For example a settings view model at
        // position 0 is left in place.
        SettingsViewModels.Move(settingsOldIndex, settingsOldIndex - 1);
    }

    public void MoveWidgetDown(BaseWidgetViewModel widget)
    {
        // A widget at the last position, or one that is not in the list, is left in place.
        int oldIndex = WidgetInstances.IndexOf(Check.NotNull(widget));
        if (oldIndex >= WidgetInstances.Count - 1)
        {
            return;
        }

        // Saved right after the move, as in MoveWidgetUp.
        WidgetInstances.Move(oldIndex, oldIndex + 1);
        SaveAddedWidgets();

        BaseSettingsViewModel? settingsViewModel = GetSettingsViewModel(widget.WidgetFileSettings.Identifier.Id, widget.WidgetFileSettings.Identifier.InstanceIndex);
        if (settingsViewModel == null)
        {
            return;
        }

        // Mirrors the downward move in the settings list, one position at a time.
        int settingsOldIndex = SettingsViewModels.IndexOf(settingsViewModel);
        if (settingsOldIndex >= SettingsViewModels.Count - 1)
        {
            return;
        }

        SettingsViewModels.Move(settingsOldIndex, settingsOldIndex + 1);
    }

    public void RestoreAddedWidgets()
    {
        // Reads the list that SaveAddedWidgets stored. No stored list means no widgets are
        // restored.
        WidgetsList? widgetsList = _settingsService.GetSettings<WidgetsList>("WidgetsList");
        if (widgetsList == null)
        {
            return;
        }

        // Widgets are recreated in the saved order, with their saved instance indices, so the
        // numbering stays as it was. The list is not saved again, because it is unchanged.
        foreach (Identifier identifier in widgetsList.Widgets)
        {
            CreateWidgetInternal(identifier.Id, identifier.InstanceIndex);
        }
    }

    /// <summary>
    /// Rebuilds the whole list from WidgetInstances on every call, so the stored order always
    /// equals the current on-screen order.
    /// </summary>
    public void SaveAddedWidgets()
    {
        var widgetsList = new WidgetsList();
        foreach (Identifier identifier in WidgetInstances.Select(w => w.WidgetFileSettings.Identifier))
        {
            widgetsList.Widgets.Add(identifier);
        }

        // The list is handed to the settings service and then written out at once.
        _settingsService.AddUpdateSettings(widgetsList);
        _settingsService.SaveSettings();
    }

    private void Initialize()
    {
        // The two fixed settings view models are added first with Add and not InsertInPlace.
        // Validate.NotNull expects both settings to exist in the settings service under their
        // resource names.
        var skyHubSettingsViewModel = _serviceProvider.GetRequiredService<SkyHubSettingsViewModel>();
        var skyHubSettings = _settingsService.GetSettings<SkyHubSettings>(Resources.LabelSkyHubSettingsName);
        skyHubSettingsViewModel.SetModel(Validate.NotNull(skyHubSettings));
        SettingsViewModels.Add(skyHubSettingsViewModel);

        var quamenexSettingsViewModel = _serviceProvider.GetRequiredService<QuamenexSettingsViewModel>();
        var quamenexSettings = _settingsService.GetSettings<QuamenexSettings>(Resources.LabelQuamenexSettingsName);
        quamenexSettingsViewModel.SetModel(Validate.NotNull(quamenexSettings));
        SettingsViewModels.Add(quamenexSettingsViewModel);

        // Creates one settings view model for each settings definition that belongs to no widget.
        // Each is inserted by ordinal comparison of its display name and then gets InitialCreate.
        // These use a null index, so their settings use bare ids.
        foreach (var settingsViewModel in _metadataProviderService.GetSettingsDefinitionsNotWidgetPart()
                     .Select(settingsDefinition =>
                     {
                         return CreateSettingsViewModel(settingsDefinition);
                     }))
        {
            SettingsViewModels.InsertInPlace(settingsViewModel, (first, second) =>
                string.CompareOrdinal(first.Identifier.DisplayName, second.Identifier.DisplayName));

            settingsViewModel.InitialCreate();
        }

        // The obstacle-avoidance definition is looked up by its fixed display name and cast. The
        // null-forgiving access assumes the metadata holds a definition of that type under that
        // name.
        var obstacleAvoidanceWidgetDefinition = _metadataProviderService.GetWidgetDefinition(obstacleAvoidanceWidgetDisplayName) as WidgetDefinitionObstacleAvoidance;
        var settingsDefinition = _metadataProviderService.GetSettingsDefinition(obstacleAvoidanceWidgetDefinition!.DisplayName);
        // Its settings view model is built here once, with a null index. That also creates and
        // saves default widget file settings if none exist, which CreateObstacleAvoidanceWidget
        // later needs.
        ObstacleAvoidanceSettingsViewModel settingsModel = CreateObstacleAvoidanceSettingsViewModel(settingsDefinition, obstacleAvoidanceWidgetDefinition);

        SettingsViewModels.InsertInPlace(settingsModel, (first, second) =>
            string.CompareOrdinal(first.Identifier.DisplayName, second.Identifier.DisplayName));

        // At start every widget name is offered. Creating singletons later, through CreateWidget
        // or RestoreAddedWidgets, takes their names back out.
        foreach (var widgetDefinitionName in _metadataProviderService.GetWidgetDefinitionDisplayNames())
        {
            // ensure that widgets are available for creation

            WidgetIdsAvailableForCreation.InsertInPlace(widgetDefinitionName, string.CompareOrdinal);
        }

        // Assigned last. Until Initialize completes the map is the empty dictionary from the field
        // initializer, so SyncWidgetInstances would find no widgets.
        _widgetDisplayNameToPayloadSettingIdMap = _metadataProviderService.GetWidgetDisplayNameToPayloadSettingIdMap();
    }

    /// <summary>
    /// Picks the builder for the widget definition's runtime type. Each builder adds the widget to
    /// WidgetInstances and, for singletons, takes its name out of WidgetIdsAvailableForCreation.
    /// None of them saves the widget list; callers do that.
    /// </summary>
    private BaseWidgetViewModel CreateWidgetInternal(string displayName, int? instanceIndex)
    {
        WidgetDefinitionBase widgetDefinition = _metadataProviderService.GetWidgetDefinition(displayName);
        BaseWidgetViewModel widget;
        switch (widgetDefinition)
        {
            case WidgetDefinitionGpr widgetDefinitionGpr:
            {
                widget = CreateGprWidget(widgetDefinitionGpr, instanceIndex);
                break;
            }
            case WidgetDefinitionGrasshopper widgetDefinitionGpr:
            {
                widget = CreateGrasshopperWidget(widgetDefinitionGpr, instanceIndex);
                break;
            }
            case WidgetDefinitionObstacleAvoidance widgetDefinitionObstacleAvoidance:
            {
                widget = CreateObstacleAvoidanceWidget(widgetDefinitionObstacleAvoidance, instanceIndex);
                break;
            }
            case WidgetDefinitionScalar widgetDefinitionScalar:
            {
                widget = CreateScalarWidget(widgetDefinitionScalar, instanceIndex);
                break;
            }
            case WidgetDefinitionScalarExtended widgetDefinitionScalar2:
            {
                widget = CreateScalarExtendedWidget(widgetDefinitionScalar2, instanceIndex);
                break;
            }
            case WidgetDefinitionTerrainFollowing widgetDefinitionTerrainFollowing:
            {
                widget = CreateTerrainFollowingWidget(widgetDefinitionTerrainFollowing, instanceIndex);
                break;
            }
            case WidgetDefinitionUniversal widgetDefinitionUniversalWidget:
            {
                widget = CreateUniversalWidget(widgetDefinitionUniversalWidget, instanceIndex);
                break;
            }
            default:
            {
                // A definition type with no case here is an application-state error, and the
                // message names the metadata file and the type found.
                throw new ApplicationStateException(Resources.ErrorMetadataWidgetDefinitionType("PayloadMetadata.json", widgetDefinition.GetType().ToString()));
            }
        }

        return widget;
    }

    private GprWidgetViewModel CreateGprWidget(WidgetDefinitionGpr widgetDefinition, int? instanceIndex = null)
    {
        // Order matters. The settings view model is built first because it creates and saves
        // default GprWidgetFileSettings when none exist, which the NotNull check below relies on.
        var settingsDefinition = _metadataProviderService.GetSettingsDefinition(widgetDefinition.DisplayName);
        GprSettingsViewModel gprSettingsViewModel = CreateGprSettingsViewModel(settingsDefinition, widgetDefinition, instanceIndex);

        SettingsViewModels.InsertInPlace(gprSettingsViewModel, (first, second) =>
            string.CompareOrdinal(first.Identifier.DisplayName, second.Identifier.DisplayName));

        // A new widget view model is resolved from the container, and its own setting view models
        // are built through the shared cache with the same instance index.
        var widget = _serviceProvider.GetRequiredService<GprWidgetViewModel>();
        widget.Settings = CreateWidgetSettingsViewModel(widgetDefinition, instanceIndex);
        widget.PayloadSettingDefinitionId = widgetDefinition.PayloadSettingDefinitionId;

        // The widget is added before Initialize, so it is already in WidgetInstances when its file
        // settings are applied.
        WidgetInstances.Add(widget);

        var gprWidgetFileSettings = _settingsService.GetSettings<GprWidgetFileSettings>(settingsDefinition.DisplayName, instanceIndex);
        widget.Initialize(Validate.NotNull(gprWidgetFileSettings));

        if (widgetDefinition.Singleton)
        {
            WidgetIdsAvailableForCreation.Remove(widgetDefinition.DisplayName);
        }

        // Runs the refresh command with true after the widget is fully set up.
        gprSettingsViewModel.RefreshSettingsCommand.Execute(true);

        return widget;
    }

    private GrasshopperWidgetViewModel CreateGrasshopperWidget(WidgetDefinitionGrasshopper widgetDefinition, int? instanceIndex = null)
    {
        // Same steps as CreateGprWidget, with the grasshopper settings and file-settings types.
        var settingsDefinition = _metadataProviderService.GetSettingsDefinition(widgetDefinition.DisplayName);
        GrasshopperSettingsViewModel grasshopperSettingsViewModel = CreateGrasshopperSettingsViewModel(settingsDefinition, widgetDefinition, instanceIndex);

        SettingsViewModels.InsertInPlace(grasshopperSettingsViewModel, (first, second) =>
            string.CompareOrdinal(first.Identifier.DisplayName, second.Identifier.DisplayName));

        var widget = _serviceProvider.GetRequiredService<GrasshopperWidgetViewModel>();
        widget.Settings = CreateWidgetSettingsViewModel(widgetDefinition, instanceIndex);
        widget.PayloadSettingDefinitionId = widgetDefinition.PayloadSettingDefinitionId;

        WidgetInstances.Add(widget);

        // These file settings exist by now because CreateGrasshopperSettingsViewModel saved
        // defaults when none were found.
        var grasshopperWidgetFileSettings = _settingsService.GetSettings<GrasshopperWidgetFileSettings>(settingsDefinition.DisplayName, instanceIndex);
        widget.Initialize(Validate.NotNull(grasshopperWidgetFileSettings));

        if (widgetDefinition.Singleton)
        {
            WidgetIdsAvailableForCreation.Remove(widgetDefinition.DisplayName);
        }

        grasshopperSettingsViewModel.RefreshSettingsCommand.Execute(true);

        return widget;
    }

    private ObstacleAvoidanceWidgetViewModel CreateObstacleAvoidanceWidget(WidgetDefinitionObstacleAvoidance widgetDefinition, int? instanceIndex = null)
    {
        // No settings view model is created here. The obstacle-avoidance one comes from
        // Initialize, and RemoveWidget leaves it in place.
        var widget = _serviceProvider.GetRequiredService<ObstacleAvoidanceWidgetViewModel>();
        widget.Settings = CreateWidgetSettingsViewModel(widgetDefinition, instanceIndex);
        widget.PayloadSettingDefinitionId = widgetDefinition.PayloadSettingDefinitionId;

        WidgetInstances.Add(widget);

        // Depends on the file settings saved in Initialize under a null index. A lookup under any
        // other index has no such prior save here.
        var obstacleAvoidanceWidgetFileSettings = _settingsService.GetSettings<ObstacleAvoidanceWidgetFileSettings>(widgetDefinition.DisplayName, instanceIndex);
        widget.Initialize(Validate.NotNull(obstacleAvoidanceWidgetFileSettings));

        if (widgetDefinition.Singleton)
        {
            WidgetIdsAvailableForCreation.Remove(widgetDefinition.DisplayName);
        }

        return widget;
    }

    private ScalarWidgetViewModel CreateScalarWidget(WidgetDefinitionScalar widgetDefinition, int? instanceIndex = null)
    {
        // The scalar widget uses the min/max settings view model and file settings, which store
        // min and max defaults from the definition.
        var settingsDefinition = _metadataProviderService.GetSettingsDefinition(widgetDefinition.DisplayName);
        ScalarMinMaxSettingsViewModel scalarMinMaxSettingsViewModel = CreateScalarMinMaxSettingsViewModel(settingsDefinition, widgetDefinition, instanceIndex);

        SettingsViewModels.InsertInPlace(scalarMinMaxSettingsViewModel, (first, second) =>
            string.CompareOrdinal(first.Identifier.DisplayName, second.Identifier.DisplayName));

        var widget = _serviceProvider.GetRequiredService<ScalarWidgetViewModel>();
        widget.Settings = CreateWidgetSettingsViewModel(widgetDefinition, instanceIndex);
        // The message-id setting id and the payload setting id are copied from the definition so
        // the widget can tell which incoming data is its own.
        widget.PayloadMessageIdSettingId = widgetDefinition.PayloadMessageIdSettingDefinitionId;
        widget.PayloadSettingDefinitionId = widgetDefinition.PayloadSettingDefinitionId;
        // A known simulator type gets a new simulator. Any other value keeps whatever simulator
        // the resolved widget already had.
        widget.Simulator = widgetDefinition.SimulatorType switch
        {
            SimulatorType.Triangle => new SimulatorTriangle(),
            SimulatorType.Scalar => new SimulatorScalar(),
            _ => widget.Simulator,
        };

        WidgetInstances.Add(widget);

        var scalarMinMaxWidgetFileSettings = _settingsService.GetSettings<ScalarMinMaxWidgetFileSettings>(settingsDefinition.DisplayName, instanceIndex);
        widget.Initialize(Validate.NotNull(scalarMinMaxWidgetFileSettings));
        if (widgetDefinition.Singleton)
        {
            WidgetIdsAvailableForCreation.Remove(widgetDefinition.DisplayName);
        }

        // Refreshes after Initialize, as in the other builders.
        scalarMinMaxSettingsViewModel.RefreshSettingsCommand.Execute(true);

        return widget;
    }

    private ScalarExtendedWidgetViewModel CreateScalarExtendedWidget(WidgetDefinitionScalarExtended widgetDefinition, int? instanceIndex = null)
    {
        // Uses the plain scalar settings view model and file settings. Min and max come from
        // setting ids instead of stored defaults.
        var settingsDefinition = _metadataProviderService.GetSettingsDefinition(widgetDefinition.DisplayName);
        ScalarSettingsViewModel scalarSettingsViewModel = CreateScalarSettingsViewModel(settingsDefinition, widgetDefinition, instanceIndex);

        SettingsViewModels.InsertInPlace(scalarSettingsViewModel, (first, second) =>
            string.CompareOrdinal(first.Identifier.DisplayName, second.Identifier.DisplayName));

        var widget = _serviceProvider.GetRequiredService<ScalarExtendedWidgetViewModel>();
        widget.Settings = CreateWidgetSettingsViewModel(widgetDefinition, instanceIndex);
        widget.PayloadMessageIdSettingId = widgetDefinition.PayloadMessageIdSettingDefinitionId;
        widget.PayloadSettingDefinitionId = widgetDefinition.PayloadSettingDefinitionId;
        // The ids of the settings holding the min and max values are passed on, and the widget
        // reads the bounds through those ids.
        widget.MinValueSettingId = widgetDefinition.MinValueSettingDefinitionId;
        widget.MaxValueSettingId = widgetDefinition.MaxValueSettingDefinitionId;
        // Same simulator choice as the scalar widget: a known type is replaced and any other keeps
        // the default.
        widget.Simulator = widgetDefinition.SimulatorType switch
        {
            SimulatorType.Triangle => new SimulatorTriangle(),
            SimulatorType.Scalar => new SimulatorScalar(),
            _ => widget.Simulator,
        };

        WidgetInstances.Add(widget);

        var scalarWidgetFileSettings = _settingsService.GetSettings<ScalarWidgetFileSettings>(settingsDefinition.DisplayName, instanceIndex);
        widget.Initialize(Validate.NotNull(scalarWidgetFileSettings));
        if (widgetDefinition.Singleton)
        {
            WidgetIdsAvailableForCreation.Remove(widgetDefinition.DisplayName);
        }

        scalarSettingsViewModel.RefreshSettingsCommand.Execute(true);

        return widget;
    }

    private TerrainFollowingWidgetViewModel CreateTerrainFollowingWidget(WidgetDefinitionTerrainFollowing widgetDefinition, int? instanceIndex = null)
    {
        // Same steps as the GPR builder, with the terrain-following types.
        var settingsDefinition = _metadataProviderService.GetSettingsDefinition(widgetDefinition.DisplayName);
        TerrainFollowingSettingsViewModel terrainFollowingSettingsViewModel = CreateTerrainFollowingSettingsViewModel(settingsDefinition, widgetDefinition, instanceIndex);

        SettingsViewModels.InsertInPlace(terrainFollowingSettingsViewModel, (first, second) =>
            string.CompareOrdinal(first.Identifier.DisplayName, second.Identifier.DisplayName));

        var widget = _serviceProvider.GetRequiredService<TerrainFollowingWidgetViewModel>();
        widget.Settings = CreateWidgetSettingsViewModel(widgetDefinition, instanceIndex);
        widget.PayloadSettingDefinitionId = widgetDefinition.PayloadSettingDefinitionId;

        WidgetInstances.Add(widget);

        // These file settings exist by now because the settings view model creation above saved
        // defaults when none were found.
        var terrainFollowingWidgetFileSettings = _settingsService.GetSettings<TerrainFollowingWidgetFileSettings>(settingsDefinition.DisplayName, instanceIndex);
        widget.Initialize(Validate.NotNull(terrainFollowingWidgetFileSettings));

        if (widgetDefinition.Singleton)
        {
            WidgetIdsAvailableForCreation.Remove(widgetDefinition.DisplayName);
        }

        terrainFollowingSettingsViewModel.RefreshSettingsCommand.Execute(true);

        return widget;
    }

    [Localizable(false)]
    private UniversalWidgetViewModel CreateUniversalWidget(WidgetDefinitionUniversal widgetDefinition, int? instanceIndex = null)
    {
        // The universal settings view model is keyed by the widget definition's own name, with no
        // settings definition lookup. The widget gets no WidgetSettingsViewModel, so its Settings
        // stays unset.
        UniversalSettingsViewModel universalSettingsViewModel = CreateUniversalSettingsViewModel(widgetDefinition, instanceIndex);

        SettingsViewModels.InsertInPlace(universalSettingsViewModel, (first, second) =>
            string.CompareOrdinal(first.Identifier.DisplayName, second.Identifier.DisplayName));

        var widget = _serviceProvider.GetRequiredService<UniversalWidgetViewModel>();
        widget.PayloadSettingDefinitionId = widgetDefinition.PayloadSettingDefinitionId;
        // Only the two known simulator types replace the widget's simulator, and any other value
        // keeps its default.
        if (widgetDefinition.SimulatorType == SimulatorType.Triangle)
        {
            widget.Simulator = new SimulatorTriangle();
        }
        else if (widgetDefinition.SimulatorType == SimulatorType.Scalar)
        {
            widget.Simulator = new SimulatorScalar();
        }

        WidgetInstances.Add(widget);

        // Written just above by CreateUniversalSettingsViewModel when none existed, so the NotNull
        // check passes.
        var universalWidgetFileSettings = _settingsService.GetSettings<UniversalWidgetFileSettings>(widgetDefinition.DisplayName, instanceIndex);
        widget.Initialize(Validate.NotNull(universalWidgetFileSettings));

        if (widgetDefinition.Singleton)
        {
            WidgetIdsAvailableForCreation.Remove(widgetDefinition.DisplayName);
        }

        return widget;
    }

    /// <summary>
    /// Builds the regular and the extended setting lists from the definition's setting ids. Each id
    /// is resolved to a definition and then to a cached or new view model with the same index, so
    /// singleton settings shared between widgets resolve to one instance.
    /// </summary>
    private WidgetSettingsViewModel CreateWidgetSettingsViewModel(WidgetDefinitionWithSettings widgetDefinition, int? instanceIndex = null)
    {
        var widgetSettingsViewModel = _serviceProvider.GetRequiredService<WidgetSettingsViewModel>();

        foreach (var settingModel in widgetDefinition.SettingDefinitions
                     .Select(_metadataProviderService.GetSettingDefinition)
                     .Select(settingDefinitionBase =>
                     {
                         return CreateSettingViewModel(settingDefinitionBase, instanceIndex);
                     }))
        {
            widgetSettingsViewModel.Settings.Add(settingModel);
        }

        foreach (var settingModel in widgetDefinition.ExtendedSettingDefinitions
                     .Select(_metadataProviderService.GetSettingDefinition)
                     .Select(settingDefinitionBase =>
                     {
                         return CreateSettingViewModel(settingDefinitionBase, instanceIndex);
                     }))
        {
            widgetSettingsViewModel.ExtendedSettings.Add(settingModel);
        }

        return widgetSettingsViewModel;
    }

    /// <summary>
    /// Releases each listed setting view model from the cache. Singletons are skipped inside
    /// RemoveSettingViewModel, so shared ones remain for other widgets.
    /// </summary>
    private void RemoveWidgetSettingsViewModel(WidgetSettingsViewModel widgetSettingsViewModel)
    {
        foreach (BaseSettingViewModel settingModel in widgetSettingsViewModel.Settings)
        {
            RemoveSettingViewModel(settingModel);
        }

        foreach (BaseSettingViewModel settingModel in widgetSettingsViewModel.ExtendedSettings)
        {
            RemoveSettingViewModel(settingModel);
        }
    }

    /// <summary>
    /// Builds a settings view model for a settings definition. The id is always the definition's
    /// display name, and only the display name carries the index; for example "Name" with index 3
    /// shows "Name [3]".
    /// </summary>
    [Localizable(false)]
    private SettingsViewModel CreateSettingsViewModel(SettingsDefinition settingsDefinition, int? instanceIndex = null)
    {
        string displayName;
        if (instanceIndex == null)
        {
            displayName = settingsDefinition.DisplayName;
        }
        else
        {
            displayName = $"{settingsDefinition.DisplayName} [{instanceIndex}]";
        }

        // Each call resolves a new settings view model and gives it its identifier before its
        // settings are added.
        var settingsViewModel = _serviceProvider.GetRequiredService<SettingsViewModel>();
        settingsViewModel.Identifier = new Identifier
        {
            Id = settingsDefinition.DisplayName,
            DisplayName = displayName,
            InstanceIndex = instanceIndex,
        };

        // Setting view models come through the shared cache, so a setting already created
        // elsewhere with the same effective id is reused.
        foreach (var settingModel in settingsDefinition.SettingDefinitions
                     .Select(_metadataProviderService.GetSettingDefinition)
                     .Select(settingDefinitionBase =>
                     {
                         return CreateSettingViewModel(settingDefinitionBase, instanceIndex);
                     }))
        {
            settingsViewModel.Settings.Add(settingModel);
        }

        return settingsViewModel;
    }

    /// <summary>
    /// Builds the per-instance GPR settings view model. A non-null index appends " [index]" to both
    /// names; for example index 1 turns "N" into "N [1]".
    /// </summary>
    [Localizable(false)]
    private GprSettingsViewModel CreateGprSettingsViewModel(SettingsDefinition settingsDefinition, WidgetDefinitionGpr widgetDefinition, int? instanceIndex = null)
    {
        string displayName;
        string displayShortName;
        if (instanceIndex == null)
        {
            displayName = settingsDefinition.DisplayName;
            displayShortName = widgetDefinition.DisplayShortName;
        }
        else
        {
            displayName = $"{settingsDefinition.DisplayName} [{instanceIndex}]";
            displayShortName = $"{widgetDefinition.DisplayShortName} [{instanceIndex}]";
        }

        // Loads persisted file settings for this id and index. When none exist, a default object
        // is created, stored and saved at once, so the widget builder can load it right after.
        var gprWidgetFileSettings = _settingsService.GetSettings<GprWidgetFileSettings>(settingsDefinition.DisplayName, instanceIndex);
        if (gprWidgetFileSettings == null)
        {
            gprWidgetFileSettings = new GprWidgetFileSettings
            {
                Identifier = new Identifier
                {
                    Id = settingsDefinition.DisplayName,
                    DisplayName = displayName,
                    InstanceIndex = instanceIndex,
                },
                DisplayShortName = displayShortName,
            };

            _settingsService.AddUpdateSettings(gprWidgetFileSettings);
            _settingsService.SaveSettings();
        }

        var settingsViewModel = _serviceProvider.GetRequiredService<GprSettingsViewModel>();
        // Gets the current file settings plus a separately built object holding the same default
        // values, so the two arguments are distinct objects.
        settingsViewModel.Initialize(
            gprWidgetFileSettings,
            new GprWidgetFileSettings
            {
                Identifier = new Identifier
                {
                    Id = settingsDefinition.DisplayName,
                    DisplayName = displayName,
                    InstanceIndex = instanceIndex,
                },
                DisplayShortName = displayShortName,
            });

        // The per-instance setting view models are added to this settings view model through the
        // cache.
        foreach (var settingModel in settingsDefinition.SettingDefinitions
                     .Select(_metadataProviderService.GetSettingDefinition)
                     .Select(settingDefinitionBase =>
                     {
                         return CreateSettingViewModel(settingDefinitionBase, instanceIndex);
                     }))
        {
            settingsViewModel.Settings.Add(settingModel);
        }

        return settingsViewModel;
    }

    /// <summary>
    /// Same pattern as the GPR version: derive the indexed names, load or create and save the file
    /// settings, initialize with current and default values, then attach settings.
    /// </summary>
    [Localizable(false)]
    private GrasshopperSettingsViewModel CreateGrasshopperSettingsViewModel(SettingsDefinition settingsDefinition, WidgetDefinitionGrasshopper widgetDefinition, int? instanceIndex = null)
    {
        string displayName;
        string displayShortName;
        if (instanceIndex == null)
        {
            displayName = settingsDefinition.DisplayName;
            displayShortName = widgetDefinition.DisplayShortName;
        }
        else
        {
            displayName = $"{settingsDefinition.DisplayName} [{instanceIndex}]";
            displayShortName = $"{widgetDefinition.DisplayShortName} [{instanceIndex}]";
        }

        // A missing entry is created with defaults and saved at once, so that the builder's
        // NotNull check passes.
        var grasshopperWidgetFileSettings = _settingsService.GetSettings<GrasshopperWidgetFileSettings>(settingsDefinition.DisplayName, instanceIndex);
        if (grasshopperWidgetFileSettings == null)
        {
            grasshopperWidgetFileSettings = new GrasshopperWidgetFileSettings
            {
                Identifier = new Identifier
                {
                    Id = settingsDefinition.DisplayName,
                    DisplayName = displayName,
                    InstanceIndex = instanceIndex,
                },
                DisplayShortName = displayShortName,
            };

            _settingsService.AddUpdateSettings(grasshopperWidgetFileSettings);
            _settingsService.SaveSettings();
        }

        var settingsViewModel = _serviceProvider.GetRequiredService<GrasshopperSettingsViewModel>();
        settingsViewModel.Initialize(
            grasshopperWidgetFileSettings,
            new GrasshopperWidgetFileSettings
            {
                Identifier = new Identifier
                {
                    Id = settingsDefinition.DisplayName,
                    DisplayName = displayName,
                    InstanceIndex = instanceIndex,
                },
                DisplayShortName = displayShortName,
            });

        foreach (var settingModel in settingsDefinition.SettingDefinitions
                     .Select(_metadataProviderService.GetSettingDefinition)
                     .Select(settingDefinitionBase =>
                     {
                         return CreateSettingViewModel(settingDefinitionBase, instanceIndex);
                     }))
        {
            settingsViewModel.Settings.Add(settingModel);
        }

        return settingsViewModel;
    }

    /// <summary>
    /// Called from Initialize with a null index, so the names carry no suffix there.
    /// </summary>
    [Localizable(false)]
    private ObstacleAvoidanceSettingsViewModel CreateObstacleAvoidanceSettingsViewModel(SettingsDefinition settingsDefinition, WidgetDefinitionObstacleAvoidance widgetDefinition, int? instanceIndex = null)
    {
        string displayName;
        string displayShortName;
        if (instanceIndex == null)
        {
            displayName = settingsDefinition.DisplayName;
            displayShortName = widgetDefinition.DisplayShortName;
        }
        else
        {
            displayName = $"{settingsDefinition.DisplayName} [{instanceIndex}]";
            displayShortName = $"{widgetDefinition.DisplayShortName} [{instanceIndex}]";
        }

        // When no entry exists, the defaults are created and saved here, and
        // CreateObstacleAvoidanceWidget relies on that entry.
        var obstacleAvoidanceWidgetFileSettings = _settingsService.GetSettings<ObstacleAvoidanceWidgetFileSettings>(settingsDefinition.DisplayName, instanceIndex);
        if (obstacleAvoidanceWidgetFileSettings == null)
        {
            obstacleAvoidanceWidgetFileSettings = new ObstacleAvoidanceWidgetFileSettings
            {
                Identifier = new Identifier
                {
                    Id = settingsDefinition.DisplayName,
                    DisplayName = displayName,
                    InstanceIndex = instanceIndex,
                },
                DisplayShortName = displayShortName,
            };

            _settingsService.AddUpdateSettings(obstacleAvoidanceWidgetFileSettings);
            _settingsService.SaveSettings();
        }

        var settingsViewModel = _serviceProvider.GetRequiredService<ObstacleAvoidanceSettingsViewModel>();
        settingsViewModel.Initialize(
            obstacleAvoidanceWidgetFileSettings,
            new ObstacleAvoidanceWidgetFileSettings
            {
                Identifier = new Identifier
                {
                    Id = settingsDefinition.DisplayName,
                    DisplayName = displayName,
                    InstanceIndex = instanceIndex,
                },
                DisplayShortName = displayShortName,
            });

        foreach (var settingModel in settingsDefinition.SettingDefinitions
                     .Select(_metadataProviderService.GetSettingDefinition)
                     .Select(settingDefinitionBase =>
                     {
                         return CreateSettingViewModel(settingDefinitionBase, instanceIndex);
                     }))
        {
            settingsViewModel.Settings.Add(settingModel);
        }

        return settingsViewModel;
    }

    /// <summary>
    /// Scalar variant, where the default file settings also carry the definition's Measure as
    /// Measurement.
    /// </summary>
    [Localizable(false)]
    private ScalarSettingsViewModel CreateScalarSettingsViewModel(SettingsDefinition settingsDefinition, WidgetDefinitionScalarExtended widgetDefinition, int? instanceIndex = null)
    {
        string displayName;
        string displayShortName;
        if (instanceIndex == null)
        {
            displayName = settingsDefinition.DisplayName;
            displayShortName = widgetDefinition.DisplayShortName;
        }
        else
        {
            displayName = $"{settingsDefinition.DisplayName} [{instanceIndex}]";
            displayShortName = $"{widgetDefinition.DisplayShortName} [{instanceIndex}]";
        }

        // Missing file settings are created with the definition's measurement and saved at once.
        var scalarWidgetFileSettings = _settingsService.GetSettings<ScalarWidgetFileSettings>(settingsDefinition.DisplayName, instanceIndex);
        if (scalarWidgetFileSettings == null)
        {
            scalarWidgetFileSettings = new ScalarWidgetFileSettings
            {
                Identifier = new Identifier
                {
                    Id = settingsDefinition.DisplayName,
                    DisplayName = displayName,
                    InstanceIndex = instanceIndex,
                },
                DisplayShortName = displayShortName,
                Measurement = widgetDefinition.Measure,
            };

            _settingsService.AddUpdateSettings(scalarWidgetFileSettings);
            _settingsService.SaveSettings();
        }

        var settingsViewModel = _serviceProvider.GetRequiredService<ScalarSettingsViewModel>();
        // The default-values object repeats the measurement so that both arguments agree on it.
        settingsViewModel.Initialize(
            scalarWidgetFileSettings,
            new ScalarWidgetFileSettings
            {
                Identifier = new Identifier
                {
                    Id = settingsDefinition.DisplayName,
                    DisplayName = displayName,
                    InstanceIndex = instanceIndex,
                },
                DisplayShortName = displayShortName,
                Measurement = widgetDefinition.Measure,
            });

        foreach (var settingModel in settingsDefinition.SettingDefinitions
                     .Select(_metadataProviderService.GetSettingDefinition)
                     .Select(settingDefinitionBase =>
                     {
                         return CreateSettingViewModel(settingDefinitionBase, instanceIndex);
                     }))
        {
            settingsViewModel.Settings.Add(settingModel);
        }

        return settingsViewModel;
    }

    /// <summary>
    /// Min/max scalar variant. The defaults also seed MinDataValue and MaxDataValue from the
    /// definition's default values.
    /// </summary>
    [Localizable(false)]
    private ScalarMinMaxSettingsViewModel CreateScalarMinMaxSettingsViewModel(SettingsDefinition settingsDefinition, WidgetDefinitionScalar widgetDefinition, int? instanceIndex = null)
    {
        string displayName;
        string displayShortName;
        if (instanceIndex == null)
        {
            displayName = settingsDefinition.DisplayName;
            displayShortName = widgetDefinition.DisplayShortName;
        }
        else
        {
            displayName = $"{settingsDefinition.DisplayName} [{instanceIndex}]";
            displayShortName = $"{widgetDefinition.DisplayShortName} [{instanceIndex}]";
        }

        // When nothing is stored yet, the defaults, including the min and max data values, are
        // created and saved at once.
        var scalarMinMaxWidgetFileSettings = _settingsService.GetSettings<ScalarMinMaxWidgetFileSettings>(settingsDefinition.DisplayName, instanceIndex);
        if (scalarMinMaxWidgetFileSettings == null)
        {
            scalarMinMaxWidgetFileSettings = new ScalarMinMaxWidgetFileSettings
            {
                Identifier = new Identifier
                {
                    Id = settingsDefinition.DisplayName,
                    DisplayName = displayName,
                    InstanceIndex = instanceIndex,
                },
                DisplayShortName = displayShortName,
                Measurement = widgetDefinition.Measure,
                MinDataValue = widgetDefinition.MinDefaultValue,
                MaxDataValue = widgetDefinition.MaxDefaultValue,
            };

            _settingsService.AddUpdateSettings(scalarMinMaxWidgetFileSettings);
            _settingsService.SaveSettings();
        }

        var settingsViewModel = _serviceProvider.GetRequiredService<ScalarMinMaxSettingsViewModel>();
        settingsViewModel.Initialize(
            scalarMinMaxWidgetFileSettings,
            new ScalarMinMaxWidgetFileSettings
            {
                Identifier = new Identifier
                {
                    Id = settingsDefinition.DisplayName,
                    DisplayName = displayName,
                    InstanceIndex = instanceIndex,
                },
                DisplayShortName = displayShortName,
                Measurement = widgetDefinition.Measure,
                MinDataValue = widgetDefinition.MinDefaultValue,
                MaxDataValue = widgetDefinition.MaxDefaultValue,
            });

        // Precision and allowed range for the min value are copied from the definition. The max
        // value gets the same treatment just below.
        settingsViewModel.MinPrecision = widgetDefinition.MinPrecision;
        settingsViewModel.MinMinValue = widgetDefinition.MinMinValue;
        settingsViewModel.MinMaxValue = widgetDefinition.MinMaxValue;

        settingsViewModel.MaxPrecision = widgetDefinition.MaxPrecision;
        settingsViewModel.MaxMinValue = widgetDefinition.MaxMinValue;
        settingsViewModel.MaxMaxValue = widgetDefinition.MaxMaxValue;
        foreach (var settingModel in settingsDefinition.SettingDefinitions
                     .Select(_metadataProviderService.GetSettingDefinition)
                     .Select(settingDefinitionBase =>
                     {
                         return CreateSettingViewModel(settingDefinitionBase, instanceIndex);
                     }))
        {
            settingsViewModel.Settings.Add(settingModel);
        }

        return settingsViewModel;
    }

    /// <summary>
    /// Terrain-following variant of the same load-or-create-then-initialize sequence.
    /// </summary>
    [Localizable(false)]
    private TerrainFollowingSettingsViewModel CreateTerrainFollowingSettingsViewModel(SettingsDefinition settingsDefinition, WidgetDefinitionTerrainFollowing widgetDefinition, int? instanceIndex = null)
    {
        string displayName;
        string displayShortName;
        if (instanceIndex == null)
        {
            displayName = settingsDefinition.DisplayName;
            displayShortName = widgetDefinition.DisplayShortName;
        }
        else
        {
            displayName = $"{settingsDefinition.DisplayName} [{instanceIndex}]";
            displayShortName = $"{widgetDefinition.DisplayShortName} [{instanceIndex}]";
        }

        // A missing entry is created with defaults and saved at once, as in the other variants.
        var terrainFollowingState = _settingsService.GetSettings<TerrainFollowingWidgetFileSettings>(settingsDefinition.DisplayName, instanceIndex);
        if (terrainFollowingState == null)
        {
            terrainFollowingState = new TerrainFollowingWidgetFileSettings
            {
                Identifier = new Identifier
                {
                    Id = settingsDefinition.DisplayName,
                    DisplayName = displayName,
                    InstanceIndex = instanceIndex,
                },
                DisplayShortName = displayShortName,
            };

            _settingsService.AddUpdateSettings(terrainFollowingState);
            _settingsService.SaveSettings();
        }

        TerrainFollowingSettingsViewModel settingsViewModel = _serviceProvider.GetRequiredService<TerrainFollowingSettingsViewModel>();
        settingsViewModel.Initialize(
            terrainFollowingState,
            new TerrainFollowingWidgetFileSettings
            {
                Identifier = new Identifier
                {
                    Id = settingsDefinition.DisplayName,
                    DisplayName = displayName,
                    InstanceIndex = instanceIndex,
                },
                DisplayShortName = displayShortName,
            });

        foreach (var settingModel in settingsDefinition.SettingDefinitions
                     .Select(_metadataProviderService.GetSettingDefinition)
                     .Select(settingDefinitionBase =>
                     {
                         return CreateSettingViewModel(settingDefinitionBase, instanceIndex);
                     }))
        {
            settingsViewModel.Settings.Add(settingModel);
        }

        return settingsViewModel;
    }

    /// <summary>
    /// Universal variant. Names come from the widget definition, since there is no separate
    /// settings definition, and no setting view models are attached.
    /// </summary>
    [Localizable(false)]
    private UniversalSettingsViewModel CreateUniversalSettingsViewModel(WidgetDefinitionUniversal widgetDefinition, int? instanceIndex = null)
    {
        string displayName;
        string displayShortName;
        if (instanceIndex == null)
        {
            displayName = widgetDefinition.DisplayName;
            displayShortName = widgetDefinition.DisplayShortName;
        }
        else
        {
            displayName = $"{widgetDefinition.DisplayName} [{instanceIndex}]";
            displayShortName = $"{widgetDefinition.DisplayShortName} [{instanceIndex}]";
        }

        // Stored under the widget definition's display name, the same key CreateUniversalWidget
        // reads right after.
        var universalWidgetFileSettings = _settingsService.GetSettings<UniversalWidgetFileSettings>(widgetDefinition.DisplayName, instanceIndex);
        if (universalWidgetFileSettings == null)
        {
            universalWidgetFileSettings = new UniversalWidgetFileSettings
            {
                Identifier = new Identifier
                {
                    Id = widgetDefinition.DisplayName,
                    DisplayName = displayName,
                    InstanceIndex = instanceIndex,
                },
                DisplayShortName = displayShortName,
            };

            _settingsService.AddUpdateSettings(universalWidgetFileSettings);
            _settingsService.SaveSettings();
        }

        var settingsViewModel = _serviceProvider.GetRequiredService<UniversalSettingsViewModel>();
        settingsViewModel.Initialize(
            universalWidgetFileSettings,
            new UniversalWidgetFileSettings
            {
                Identifier = new Identifier
                {
                    Id = widgetDefinition.DisplayName,
                    DisplayName = displayName,
                    InstanceIndex = instanceIndex,
                },
                DisplayShortName = displayShortName,
            });

        return settingsViewModel;
    }

    /// <summary>
    /// Removes the settings view model, deletes and saves its persisted settings, then releases its
    /// setting view models from the cache. GetSettingsViewModel throws if no single entry matches,
    /// and then nothing is removed.
    /// </summary>
    [Localizable(false)]
    private void RemoveSettingsViewModel(string id, int? instanceIndex = null)
    {
        BaseSettingsViewModel removedSettingsViewModel = GetSettingsViewModel(id, instanceIndex);

        SettingsViewModels.Remove(removedSettingsViewModel);

        // Persisted settings are deleted by the same id and index used when they were created, so
        // a later widget with that index starts from defaults.
        _settingsService.RemoveSettings(id, instanceIndex);
        _settingsService.SaveSettings();

        // Entries still present here are released, and RemoveSettingViewModel keeps singletons.
        foreach (BaseSettingViewModel settingModel in removedSettingsViewModel.Settings)
        {
            RemoveSettingViewModel(settingModel);
        }
    }

    [Localizable(false)]
    private BaseSettingViewModel CreateSettingViewModel(SettingDefinitionBase settingDefinitionMetadata, int? instanceIndex = null)
    {
        // Computes the same effective id as the typed builders below. For example a non-singleton
        // "S" with index 4 becomes "S_4", and a singleton stays "S" for any index.
        string id = instanceIndex == null || settingDefinitionMetadata.Singleton
            ? settingDefinitionMetadata.Id
            : $"{settingDefinitionMetadata.Id}_{instanceIndex}";

        // The cache hit returns the existing view model, so a shared setting keeps one state
        // across every widget and settings list that uses it.
        var model = _baseSettingViewModels.SingleOrDefault(m => m.Id == id);
        if (model != null)
        {
            return model;
        }

        // Picks a builder by definition type. An unknown type is an application-state error naming
        // the metadata file and the setting id.
        BaseSettingViewModel settingViewModel = settingDefinitionMetadata switch
        {
            SettingDefinitionBool settingDefinitionBool => CreateSettingBoolViewModel(settingDefinitionBool, instanceIndex),
            SettingDefinitionDouble settingDefinitionDouble => CreateSettingDoubleViewModel(settingDefinitionDouble, instanceIndex),
            SettingDefinitionString settingDefinitionString => CreateSettingStringViewModel(settingDefinitionString, instanceIndex),
            SettingDefinitionSelect settingDefinitionSelect => CreateSettingSelectViewModel(settingDefinitionSelect, instanceIndex),
            SettingDefinitionCustomSelect settingDefinitionCustomSelect => CreateSettingCustomSelectViewModel(settingDefinitionCustomSelect, instanceIndex),
            _ => throw new ApplicationStateException(Resources.ErrorMetadataSettingDefinitionType("PayloadMetadata.json", settingDefinitionMetadata.Id)),
        };

        // Every newly built view model goes into the cache, which later lookups and removals use.
        _baseSettingViewModels.Add(settingViewModel);

        return settingViewModel;
    }

    /// <returns> Setting boolean view models for initialized setting models. </returns>
    [Localizable(false)]
    private SettingBoolViewModel CreateSettingBoolViewModel(SettingDefinitionBool definitionBoolSetting, int? instanceIndex = null)
    {
        // The id and command group get an "_index" suffix only for non-singleton settings with an
        // index. The command setting name never does.
        var settingViewModel = _serviceProvider.GetRequiredService<SettingBoolViewModel>();
        settingViewModel.Id = instanceIndex == null || definitionBoolSetting.Singleton
            ? definitionBoolSetting.Id
            : $"{definitionBoolSetting.Id}_{instanceIndex}";
        settingViewModel.Singleton = definitionBoolSetting.Singleton;
        settingViewModel.DisplayName = definitionBoolSetting.DisplayName;
        settingViewModel.Measurement = definitionBoolSetting.Measurement;
        settingViewModel.Help = definitionBoolSetting.Help;
        settingViewModel.CommandGroupName = instanceIndex == null || definitionBoolSetting.Singleton
            ? definitionBoolSetting.CommandGroupName
            : $"{definitionBoolSetting.CommandGroupName}_{instanceIndex}";
        settingViewModel.CommandSettingName = definitionBoolSetting.CommandSettingName;

        // The value starts at the default and the default is kept next to it.
        settingViewModel.Data = definitionBoolSetting.DefaultValue;
        settingViewModel.DefaultData = definitionBoolSetting.DefaultValue;

        return settingViewModel;
    }

    /// <returns> Setting double view models for initialized setting models. </returns>
    [Localizable(false)]
    private SettingDoubleViewModel CreateSettingDoubleViewModel(SettingDefinitionDouble definitionDoubleSetting, int? instanceIndex = null)
    {
        // Same id and command-group suffix rule as the bool builder.
        var settingViewModel = _serviceProvider.GetRequiredService<SettingDoubleViewModel>();
        settingViewModel.Id = instanceIndex == null || definitionDoubleSetting.Singleton
            ? definitionDoubleSetting.Id
            : $"{definitionDoubleSetting.Id}_{instanceIndex}";
        settingViewModel.Singleton = definitionDoubleSetting.Singleton;
        settingViewModel.DisplayName = definitionDoubleSetting.DisplayName;
        settingViewModel.Measurement = definitionDoubleSetting.Measurement;
        settingViewModel.Help = definitionDoubleSetting.Help;
        settingViewModel.CommandGroupName = instanceIndex == null || definitionDoubleSetting.Singleton
            ? definitionDoubleSetting.CommandGroupName
            : $"{definitionDoubleSetting.CommandGroupName}_{instanceIndex}";
        settingViewModel.CommandSettingName = definitionDoubleSetting.CommandSettingName;

        // Precision, range and format converter are copied from the definition before the value is
        // set to the default.
        settingViewModel.Precision = definitionDoubleSetting.Precision;
        settingViewModel.MinValue = definitionDoubleSetting.MinValue;
        settingViewModel.MaxValue = definitionDoubleSetting.MaxValue;
        settingViewModel.FormatStringConverter = definitionDoubleSetting.FormatStringConverter;

        settingViewModel.Data = definitionDoubleSetting.DefaultValue;
        settingViewModel.DefaultData = definitionDoubleSetting.DefaultValue;

        return settingViewModel;
    }

    /// <returns> Setting string view models for initialized setting models. </returns>
    [Localizable(false)]
    private SettingStringViewModel CreateSettingStringViewModel(SettingDefinitionString definitionStringSetting, int? instanceIndex = null)
    {
        // Same id and command-group suffix rule as the other builders.
        var settingViewModel = _serviceProvider.GetRequiredService<SettingStringViewModel>();
        settingViewModel.Id = instanceIndex == null || definitionStringSetting.Singleton
            ? definitionStringSetting.Id
            : $"{definitionStringSetting.Id}_{instanceIndex}";
        settingViewModel.Singleton = definitionStringSetting.Singleton;
        settingViewModel.DisplayName = definitionStringSetting.DisplayName;
        settingViewModel.Measurement = definitionStringSetting.Measurement;
        settingViewModel.Help = definitionStringSetting.Help;
        settingViewModel.CommandGroupName = instanceIndex == null || definitionStringSetting.Singleton
            ? definitionStringSetting.CommandGroupName
            : $"{definitionStringSetting.CommandGroupName}_{instanceIndex}";
        settingViewModel.CommandSettingName = definitionStringSetting.CommandSettingName;

        settingViewModel.Data = definitionStringSetting.DefaultValue;
        settingViewModel.DefaultData = definitionStringSetting.DefaultValue;

        return settingViewModel;
    }

    /// <returns> Setting select view models for initialized setting models. </returns>
    [Localizable(false)]
    private SettingSelectViewModel CreateSettingSelectViewModel(SettingDefinitionSelect definitionSelectSetting, int? instanceIndex = null)
    {
        // Same suffix rule. The choices are copied into a new collection so this view model does
        // not share a collection with the definition.
        var settingViewModel = _serviceProvider.GetRequiredService<SettingSelectViewModel>();
        settingViewModel.Id = instanceIndex == null || definitionSelectSetting.Singleton
            ? definitionSelectSetting.Id
            : $"{definitionSelectSetting.Id}_{instanceIndex}";
        settingViewModel.Singleton = definitionSelectSetting.Singleton;
        settingViewModel.DisplayName = definitionSelectSetting.DisplayName;
        settingViewModel.Measurement = definitionSelectSetting.Measurement;
        settingViewModel.Help = definitionSelectSetting.Help;
        settingViewModel.CommandGroupName = instanceIndex == null || definitionSelectSetting.Singleton
            ? definitionSelectSetting.CommandGroupName
            : $"{definitionSelectSetting.CommandGroupName}_{instanceIndex}";
        settingViewModel.CommandSettingName = definitionSelectSetting.CommandSettingName;

        settingViewModel.DataValues = new ObservableCollection<string>();
        foreach (string dataValue in definitionSelectSetting.DataValues)
        {
            settingViewModel.DataValues.Add(dataValue);
        }

        // Both the current and the default selection start at the definition's default value.
        settingViewModel.SelectedDataValue = definitionSelectSetting.DefaultSelectedDataValue;
        settingViewModel.DefaultSelectedDataValue = definitionSelectSetting.DefaultSelectedDataValue;

        return settingViewModel;
    }

    /// <returns> Setting select view models for initialized setting models. </returns>
    [Localizable(false)]
    private SettingCustomSelectViewModel CreateSettingCustomSelectViewModel(SettingDefinitionCustomSelect definitionCustomSelectSetting, int? instanceIndex = null)
    {
        // Same suffix rule as the other setting builders.
        var settingViewModel = _serviceProvider.GetRequiredService<SettingCustomSelectViewModel>();
        settingViewModel.Id = instanceIndex == null || definitionCustomSelectSetting.Singleton
            ? definitionCustomSelectSetting.Id
            : $"{definitionCustomSelectSetting.Id}_{instanceIndex}";
        settingViewModel.Singleton = definitionCustomSelectSetting.Singleton;
        settingViewModel.DisplayName = definitionCustomSelectSetting.DisplayName;
        settingViewModel.Measurement = definitionCustomSelectSetting.Measurement;
        settingViewModel.Help = definitionCustomSelectSetting.Help;
        settingViewModel.CommandGroupName = instanceIndex == null || definitionCustomSelectSetting.Singleton
            ? definitionCustomSelectSetting.CommandGroupName
            : $"{definitionCustomSelectSetting.CommandGroupName}_{instanceIndex}";
        settingViewModel.CommandSettingName = definitionCustomSelectSetting.CommandSettingName;

        settingViewModel.DataValues = [];
        foreach (Pair pair in definitionCustomSelectSetting.DataValues)
        {
            settingViewModel.DataValues.Add(pair);
        }

        // A "Custom" pair is always added after the defined choices.
        settingViewModel.DataValues.Add(new Pair { DisplayName = "Custom", Value = "Custom" });

        // Single requires exactly one choice whose value equals the default, counting the added
        // "Custom" entry. A default with no match, or with two, throws.
        settingViewModel.SelectedData = settingViewModel.DataValues.Single(dv => dv.Value == definitionCustomSelectSetting.DefaultSelectedDataValue);

        settingViewModel.DefaultData = definitionCustomSelectSetting.DefaultSelectedDataValue;

        return settingViewModel;
    }

    /// <summary>
    /// Singleton setting view models stay cached because other widgets may share them. Only
    /// per-instance ones are dropped, and a later creation with the same id builds a new one.
    /// </summary>
    private void RemoveSettingViewModel(BaseSettingViewModel baseSettingViewModel)
    {
        if (baseSettingViewModel.Singleton)
        {
            return;
        }

        _baseSettingViewModels.Remove(baseSettingViewModel);
    }

    // metadata service that provides input data for the factory service operation
    private readonly IMetadataProviderService _metadataProviderService;

    // service provider used to create objects dynamically
    private readonly IServiceProvider _serviceProvider;

    // storage of setting view models
    private readonly Collection<BaseSettingViewModel> _baseSettingViewModels = [];
    /// <summary>
    /// Typed for MetadataProviderService, and it carries the FactoryService log messages and scope.
    /// </summary>
    private readonly ILogger<MetadataProviderService> _logger;
    /// <summary>
    /// Source and store for all persisted settings. Every create and remove path here calls
    /// SaveSettings right after it changes them.
    /// </summary>
    private readonly ISettingsService _settingsService;

    /// <summary>
    /// Maps widget display names to "group:name" payload setting ids. It is filled at the end of
    /// Initialize and read only by SyncWidgetInstances.
    /// </summary>
    private Dictionary<string, string> _widgetDisplayNameToPayloadSettingIdMap = [];

    /// <summary>
    /// Fixed display name of the obstacle-avoidance widget. Initialize builds its settings once
    /// under this name, and RemoveWidget keeps them.
    /// </summary>
    private const string obstacleAvoidanceWidgetDisplayName = "Obstacle avoidance";
}

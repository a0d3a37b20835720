/*
 * Reads PayloadMetadata.json once, inside the constructor, and answers every later lookup of
 * settings and widget definitions from that in-memory copy. Lookups by display name or id use
 * Single, so a key that is missing or appears twice throws instead of returning null. Errors while
 * loading are logged and rethrown, so the service cannot be constructed when the file is absent or
 * unparsable.
 */
using CustomPayloadMonitor.Internal.Models.Metadata;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using Stat.Diagnostics;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using Microsoft.Extensions.Logging;

namespace CustomPayloadMonitor.Internal.Services;

using Logging;

internal sealed class MetadataProviderService : IMetadataProviderService
{
    public MetadataProviderService(ILogger<MetadataProviderService> logger)
    {
        _logger = Check.NotNull(logger);

        using var loggerScope = _logger.MetadataProviderServiceCreateCreateScope(nameof(MetadataProviderService));

        _logger.MetadataProviderServiceCreate();

        LoadMetadata();
    }

    public SettingsDefinition GetSettingsDefinition(string displayName)
    {
        Check.NotEmpty(displayName);

        // Display names are compared exactly, including case.
        return _metadataDefinition.SettingsDefinitions.Single(d => d.DisplayName == displayName);
    }

    /// <summary>
    /// Returns a new list holding only the definitions whose WidgetPart flag is false.
    /// </summary>
    public IReadOnlyList<SettingsDefinition> GetSettingsDefinitionsNotWidgetPart()
        => _metadataDefinition.SettingsDefinitions.Where(d => !d.WidgetPart)
                              .Select(d => d)
                              .ToList();

    public SettingDefinitionBase GetSettingDefinition(string id)
    {
        Check.NotEmpty(id);

        return _metadataDefinition.SettingDefinitions.Single(s => s.Id == id);
    }

    public IEnumerable<SettingDefinitionBase> GetAllSettingDefinitions()
        => _metadataDefinition.SettingDefinitions.ToList();

    /// <summary>
    /// Names come back in default string order; the query runs again each time it is enumerated.
    /// </summary>
    public IEnumerable<string> GetWidgetDefinitionDisplayNames()
        => _metadataDefinition.WidgetDefinitions.Select(wd => wd.DisplayName).Order();

    public WidgetDefinitionBase GetWidgetDefinition(string displayName)
    {
        Check.NotEmpty(displayName);

        return _metadataDefinition.WidgetDefinitions.Single(p => p.DisplayName == displayName);
    }

    public Dictionary<string, string> GetWidgetDisplayNameToPayloadSettingIdMap()
        => _metadataDefinition.WidgetDefinitions.ToDictionary(wd => wd.DisplayName, wd => wd.PayloadSettingDefinitionId);

    [MemberNotNull(nameof(_metadataDefinition))]
    private void LoadMetadata()
    {
        using var loggerScope = _logger.MetadataProviderServiceLoadMetadataCreateScope(nameof(MetadataProviderService));

        _logger.MetadataProviderServiceLoadMetadataStart();

        try
        {
            // The lock covers the read and the assignment of _metadataDefinition; the
            // constructor's call to LoadMetadata is the only place it is taken.
            lock (_metadataFileAccessLockObject)
            {
                var jsonString   = File.ReadAllText(PayloadMetadataFileName);
                var metadataDefinition = JsonSerializer.Deserialize<Models.Metadata.Definition>(jsonString, Constants.JsonSerializerOptionsInstance);

                // A file whose JSON is the literal null deserializes to null, which is rejected
                // here.
                _metadataDefinition = Validate.NotNull(metadataDefinition);

                _logger.MetadataProviderServiceLoadMetadataStopSuccess();
            }
        }
        catch (Exception ex)
        {
            _logger.MetadataProviderServiceLoadMetadataStopError(ex);
            // The bare throw keeps the original stack trace after the error has been logged.
            throw;
        }
    }

    private const    string                           PayloadMetadataFileName             = "PayloadMetadata.json";

    private readonly ILogger<MetadataProviderService> _logger;
    private          Models.Metadata.Definition?      _metadataDefinition;
    private readonly object                           _metadataFileAccessLockObject       = new();
}

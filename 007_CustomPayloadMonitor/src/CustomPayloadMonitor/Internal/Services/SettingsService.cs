/*
 * Keeps the application settings in memory, loaded from SettingsDefinition.json on first access
 * and written back by SaveSettings. Entries are keyed by Identifier.Id plus an optional
 * InstanceIndex, and adding an entry replaces any entry with the same pair. The SkyHub and
 * Quamenex passwords are plain text in memory: they are decrypted through IHashPasswordService
 * after a load and encrypted just before each save. If the file is missing, cannot be read, or
 * deserializes to null, default settings are created and saved at once.
 */
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using Stat.Diagnostics;
using System.IO;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using Microsoft.Extensions.Logging;

namespace CustomPayloadMonitor.Internal.Services;

using Logging;

internal sealed class SettingsService : ISettingsService
{
    public SettingsService(IHashPasswordService hashPasswordService, ILogger<SettingsService> logger)
    {
        _logger = Check.NotNull(logger);

        using var loggerScope = _logger.SettingsServiceCreateCreateScope(nameof(SettingsService));

        _logger.SettingsServiceCreate(hashPasswordService);

        _hashPasswordService = Check.NotNull(hashPasswordService);
    }

    [MemberNotNull(nameof(_applicationSettings))]
    public T? GetSettings<T>(string id, int? instanceIndex = null)
        where T : Models.Settings.Base
    {
        Check.NotEmpty(id);

        // A null instanceIndex matches only entries whose InstanceIndex is also null.
        // SingleOrDefault throws if two entries match, and the cast throws if the entry found is a
        // different Base subtype.
        return (T?)GetSettings()
                   .Settings
                   .SingleOrDefault(s => (s.Identifier.Id == id) && (s.Identifier.InstanceIndex == instanceIndex));
    }

    [MemberNotNull(nameof(_applicationSettings))]
    public void AddUpdateSettings<T>(T settings)
        where T : Models.Settings.Base
    {
        Check.NotNull(settings);

        var currentApplicationSettings = GetSettings();

        // Remove settings if already in list
        RemoveSettings(settings.Identifier.Id, settings.Identifier.InstanceIndex);

        // The new entry goes at the end of the list, so updating an entry moves it there and
        // changes its position in the saved file.
        currentApplicationSettings.Settings.Add(settings);
    }

    [MemberNotNull(nameof(_applicationSettings))]
    public void RemoveSettings(string id, int? instanceIndex = null)
    {
        Check.NotEmpty(id);

        var currentApplicationSettings = GetSettings();

        // Finding no match is a no-op; finding duplicates throws.
        var settings = currentApplicationSettings.Settings.SingleOrDefault(s => (s.Identifier.Id == id) && (s.Identifier.InstanceIndex == instanceIndex));

        if (settings is null)
        {
            return;
        }

        currentApplicationSettings.Settings.Remove(settings);
    }

    [MemberNotNull(nameof(_applicationSettings))]
    public void SaveSettings()
    {
        using var loggerScope = _logger.SettingsServiceSaveSettingsCreateScope(nameof(SettingsService));

        _logger.SettingsServiceSaveSettingsStart();

        // When the file is missing, LoadSettings builds defaults and calls SaveSettings itself;
        // that inner call sees the settings set and writes the file. This outer call then writes
        // the file a second time.
        if (_applicationSettings is null)
        {
            LoadSettings();
        }

        // This must run before serializing, so that EncryptedPassword reflects the current
        // Password; a blank or whitespace password is stored as an empty array, which
        // DecryptPasswords skips.
        EncryptPasswords();

        // The lock is reentrant for the same thread, so the SaveSettings call made while
        // LoadSettings holds it does not deadlock.
        lock (_settingsFileAccessLockObject)
        {
            // File.OpenWrite does not truncate, so the old file is deleted first to keep bytes
            // from a longer previous file from trailing the new JSON.
            File.Delete(SettingsDefinitionFileName);

            using var fileStream = File.OpenWrite(SettingsDefinitionFileName);

            JsonSerializer.Serialize(fileStream, _applicationSettings, Constants.JsonSerializerOptionsInstance);

            _logger.SettingsServiceSaveSettingsStopSuccess();
        }
    }

    [MemberNotNull(nameof(_applicationSettings))]
    private ApplicationSettings GetSettings()
    {
        using var loggerScope = _logger.SettingsServiceGetSettingsCreateScope(nameof(SettingsService));

        _logger.SettingsServiceGetSettingsStart();

        if (_applicationSettings is not null)
        {
            _logger.SettingsServiceGetSettingsStopSuccess();
            return _applicationSettings;
        }

        LoadSettings();

        _logger.SettingsServiceGetSettingsStopSuccess();
        return _applicationSettings;
    }

    [MemberNotNull(nameof(_applicationSettings))]
    private void LoadSettings()
    {
        using var loggerScope = _logger.SettingsServiceLoadSettingsCreateScope(nameof(SettingsService));

        _logger.SettingsServiceLoadSettingsStart();
        lock (_settingsFileAccessLockObject)
        {
            // The DecryptPasswords call is inside the try, so a file that lacks exactly one SkyHub
            // or Quamenex entry, or whose ciphertext fails to decrypt, is also logged as a warning
            // and replaced by defaults.
            if (File.Exists(SettingsDefinitionFileName))
            {
                // The below will throw if the file contents are invalid
                try
                {
                    var jsonString   = File.ReadAllText(SettingsDefinitionFileName);
                    var applicationSettings = JsonSerializer.Deserialize<ApplicationSettings>(jsonString, Constants.JsonSerializerOptionsInstance);

                    if (applicationSettings is not null)
                    {
                        _applicationSettings = applicationSettings;

                        // Before returning decrypt the passwords
                        DecryptPasswords();
                        _logger.SettingsServiceLoadSettingsStopSuccess();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    _logger.SettingsServiceLoadSettingsWarning(ex);
                }
            }

            // Create the default settings
            CreateDefaultSettings();

            // Persisting the defaults right away overwrites a corrupt file, so the next start
            // loads cleanly.
            SaveSettings();
        }

        _logger.SettingsServiceLoadSettingsStopSuccess();
    }

    [MemberNotNull(nameof(_applicationSettings))]
    private void CreateDefaultSettings()
    {
        using var loggerScope = _logger.SettingsServiceCreateDefaultSettingsCreateScope(nameof(SettingsService));

        _logger.SettingsServiceCreateDefaultSettingsStart();

        // The defaults hold one entry of each of five settings types, which satisfies the Single
        // lookups in the password methods.
        _applicationSettings = new ApplicationSettings
        {
            Settings = [new SkyHubSettings(), new QuamenexSettings(), new ManageLogsSettings(), new ApplicationWindow(), new WidgetsList()],
        };

        _logger.SettingsServiceCreateDefaultSettingsStopSuccess();
    }

    private void DecryptPasswords()
    {
        _ = Validate.NotNull(_applicationSettings, nameof(_applicationSettings));

        var skyHubSettings = _applicationSettings.Settings.OfType<SkyHubSettings>().Single();

        if (skyHubSettings.EncryptedPassword is not null && skyHubSettings.EncryptedPassword.Length > 0)
        {
            skyHubSettings.Password = _hashPasswordService.Decrypt(skyHubSettings.EncryptedPassword);
        }

        var quamenexSettings = _applicationSettings.Settings.OfType<QuamenexSettings>().Single();

        if (quamenexSettings.EncryptedPassword is not null && quamenexSettings.EncryptedPassword.Length > 0)
        {
            quamenexSettings.Password = _hashPasswordService.Decrypt(quamenexSettings.EncryptedPassword);
        }
    }

    private void EncryptPasswords()
    {
        _ = Validate.NotNull(_applicationSettings, nameof(_applicationSettings));

        // When called from SaveSettings, a list without exactly one SkyHubSettings entry makes
        // Single throw to the caller before anything is written.
        var skyHubSettings = _applicationSettings.Settings.OfType<SkyHubSettings>().Single();

        skyHubSettings.EncryptedPassword = !string.IsNullOrWhiteSpace(skyHubSettings.Password) ? _hashPasswordService.Encrypt(skyHubSettings.Password) : [];

        var quamenexSettings = _applicationSettings.Settings.OfType<QuamenexSettings>().Single();

        quamenexSettings.EncryptedPassword = !string.IsNullOrWhiteSpace(quamenexSettings.Password) ? _hashPasswordService.Encrypt(quamenexSettings.Password) : [];
    }

    private const    string                      SettingsDefinitionFileName    = "SettingsDefinition.json";

    private readonly ILogger<SettingsService>    _logger;
    private readonly IHashPasswordService        _hashPasswordService;
    private          ApplicationSettings?        _applicationSettings;
    private readonly object                      _settingsFileAccessLockObject = new();
}

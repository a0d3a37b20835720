/*
 * Stores typed settings keyed by id and an optional instance index, with SaveSettings as a
 * separate step.
 */
using CustomPayloadMonitor.Internal.Models.Settings;

namespace CustomPayloadMonitor.Internal.Services.Interfaces;
internal interface ISettingsService
{
    T GetSettings<T>(string id, int? instanceIndex = null) where T : Base;
    void AddUpdateSettings<T>(T settings) where T : Base;
    void RemoveSettings(string id, int? instanceIndex = null);
    void SaveSettings();
}

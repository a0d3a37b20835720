/*
 * Settings entry of download options, with every property JSON-serialized and raising change
 * notifications through SetProperty. It holds a per-file-type include flag for each type, an
 * all-dates flag, a custom extension string and a target folder. The constructor sets the
 * Identifier to the class name.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace CustomPayloadMonitor.Internal.Models.Settings;

internal sealed class ManageLogsSettings : Base
{
    /// <summary>
    /// False by default, unlike the per-type flags below, which all start true.
    /// </summary>
    private bool _downloadForAllDates;

    private bool _downloadSgy = true;

    private bool _downloadCsv = true;

    private bool _downloadLog = true;

    private bool _downloadTxt = true;

    private bool _downloadRaw = true;

    private bool _downloadCustom = true;

    /// <summary>
    /// The attribute marks this default as a literal and not a UI string.
    /// </summary>
    [Localizable(false)]
    private string _customFileExtensions = "usr";

    /// <summary>
    /// Resolved for each new instance, so the default is the current user's Documents folder. It is
    /// empty where the system has no such folder, and a value read from JSON replaces it.
    /// </summary>
    private string _targetPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

    public ManageLogsSettings()
    {
        // Id and DisplayName both equal the class name, giving this entry a fixed key among stored
        // settings.
        Identifier = new Identifier { DisplayName = nameof(ManageLogsSettings), Id = nameof(ManageLogsSettings) };
    }

    [JsonInclude]
    internal bool DownloadForAllDates
    {
        get => _downloadForAllDates;

        set => this.SetProperty(ref _downloadForAllDates, value);
    }

    [JsonInclude]
    internal bool DownloadSgy
    {
        get => _downloadSgy;

        set => this.SetProperty(ref _downloadSgy, value);
    }

    [JsonInclude]
    internal bool DownloadCsv
    {
        get => _downloadCsv;

        set => this.SetProperty(ref _downloadCsv, value);
    }

    [JsonInclude]
    internal bool DownloadLog
    {
        get => _downloadLog;

        set => this.SetProperty(ref _downloadLog, value);
    }

    [JsonInclude]
    internal bool DownloadTxt
    {
        get => _downloadTxt;

        set => this.SetProperty(ref _downloadTxt, value);
    }

    [JsonInclude]
    internal bool DownloadRaw
    {
        get => _downloadRaw;

        set => this.SetProperty(ref _downloadRaw, value);
    }

    [JsonInclude]
    internal bool DownloadCustom
    {
        get => _downloadCustom;

        set => this.SetProperty(ref _downloadCustom, value);
    }

    [JsonInclude]
    internal string CustomFileExtensions
    {
        get => _customFileExtensions;

        set => this.SetProperty(ref _customFileExtensions, value);
    }

    [JsonInclude]
    internal string TargetPath
    {
        get => _targetPath;

        set => this.SetProperty(ref _targetPath, value);
    }
}

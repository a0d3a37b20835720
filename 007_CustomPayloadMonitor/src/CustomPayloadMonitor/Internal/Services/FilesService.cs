/*
 * Lets the user pick either one folder or one firmware archive through the storage provider of a
 * single Avalonia window. Each method first resolves a suggested start folder, then opens the
 * picker with multi-select off. It returns null when the picker returns an empty list, such as
 * when the dialog is cancelled. Both awaits use ConfigureAwait(true), so the code after them runs
 * on the captured context.
 */
using Avalonia.Controls;
using Avalonia.Platform.Storage;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Properties;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.Internal.Services;

internal sealed class FilesService(Window targetWindow) : IFilesService
{
    public async Task<string?> OpenFolderAsync()
    {
        // The Documents folder is only a suggested starting point; if it cannot be resolved, the
        // value passed to the picker is null.
        var startLocation = await _target.StorageProvider.TryGetWellKnownFolderAsync(WellKnownFolder.Documents)
                                            .ConfigureAwait(true);

        var folders = await _target.StorageProvider.OpenFolderPickerAsync(new FolderPickerOpenOptions
        {
            Title                  = Resources.LabelLogsDestinationFolder,
            AllowMultiple          = false,
            SuggestedStartLocation = startLocation
        }).ConfigureAwait(true);

        // A folder is returned as its local file-system path, unlike the firmware picker below,
        // which returns the storage item itself.
        return folders.Count >= 1
            ? folders[0].Path.LocalPath
            : null;
    }

    [System.ComponentModel.Localizable(false)]
    public async Task<IStorageFile?> SelectFirmwareFileAsync(string firmwareFolderPath)
    {
        var startLocation = await _target.StorageProvider.TryGetFolderFromPathAsync(firmwareFolderPath)
                                         .ConfigureAwait(true);

        var selectedFiles = await _target.StorageProvider.OpenFilePickerAsync(new FilePickerOpenOptions
        {
            Title = Resources.LabelFilePickerTitleOpenFirmwareFile,
            SuggestedStartLocation = startLocation,
            AllowMultiple = false,
            FileTypeFilter =
            [
                new FilePickerFileType(Resources.LabelArchive) { Patterns = ["*.tar.gz", "*.tar", "*.gz"] },
            ]
        }).ConfigureAwait(true);

        return selectedFiles.Count >= 1
            ? selectedFiles[0]
            : null;
    }

    /// <summary>
    /// Stores the window from the primary constructor after Check.NotNull; its StorageProvider
    /// drives both pickers.
    /// </summary>
    private readonly Window _target = Check.NotNull(targetWindow);
}

/*
 * Folder and firmware file pickers, run asynchronously; both can return null.
 */
using Avalonia.Platform.Storage;

namespace CustomPayloadMonitor.Internal.Services.Interfaces;
internal interface IFilesService
{
    internal Task<string?> OpenFolderAsync();
    internal Task<IStorageFile?> SelectFirmwareFileAsync(string firmwareFolderPath);
}

/*
 * View model for a tool that lists log files on a remote device over SFTP. It shows how much of
 * that listing is selected and how much free space the device has, and it can download the
 * selected files to a local folder or erase selected or all files. RefreshAsync fills a cached
 * file list. Selection filters that cache with extension masks built from settings, plus an
 * optional date filter. Download, selective erase and erase-all work on that cache, and both erase
 * commands fetch the listing again afterwards. The four commands disable one another while any one
 * of them runs, and navigation stays blocked until it ends.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CustomPayloadMonitor.Exceptions;
using CustomPayloadMonitor.Internal.Logging;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using Microsoft.Extensions.Logging;
using Renci.SshNet.Sftp;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Tools;

internal sealed partial class ManageLogsViewModel : ViewModelToolBase
{
    /// <summary>
    /// Unanchored at the start, so only the tail must match: "a.b.csv" matches through "b.csv".
    /// Matching is case-sensitive, so "A.CSV" is not selected.
    /// </summary>
    private const string CsvDownloadMask = @"[^.]+\.csv$";
    private const string LogDownloadMask = @"[^.]+\.log$";
    private const string RawDownloadMask = @"[^.]+\.raw$";
    private const string SgyDownloadMask = @"[^.]+\.sgy$";
    private const string TxtDownloadMask = @"[^.]+\.txt$";

    private readonly IServiceProvider _serviceProvider;
    private readonly ISshClientService _sshClientService;
    private readonly IFilesService _filesService;
    private readonly ILogger<ManageLogsViewModel> _logger;

    /// <summary>
    /// Edits are validated against the attributes below. While the value fails validation,
    /// HasErrors is true and every command whose CanExecute checks HasErrors is disabled, even when
    /// custom extensions are switched off.
    /// </summary>
    [ObservableProperty]
    [NotifyDataErrorInfo]
    [Required(AllowEmptyStrings = false, ErrorMessageResourceType = typeof(Properties.Resources),
        ErrorMessageResourceName = nameof(Properties.Resources.ErrorFileExtensionRequired))]
    [RegularExpression("^[a-zA-Z0-9_-]+$", ErrorMessageResourceType = typeof(Properties.Resources),
        ErrorMessageResourceName = nameof(Properties.Resources.ErrorFileExtensionFormat))]
    [NotifyCanExecuteChangedFor(nameof(DownloadLogsCommand))]
    [NotifyCanExecuteChangedFor(nameof(EraseLogsCommand))]
    [NotifyCanExecuteChangedFor(nameof(EraseAllLogsCommand))]
    private string _customFileExtensions;

    /// <summary>
    /// Listing cached by the last refresh or erase. It starts empty, so the size summaries are zero
    /// until the first refresh completes.
    /// </summary>
    private Collection<ISftpFile> _allFiles = new();

    /// <summary>
    /// Fraction from 0 to 1 that is shared by the selection summary and by download and erase
    /// progress, so whichever ran last is what is shown.
    /// </summary>
    [ObservableProperty]
    private double _progressBarValue;

    [ObservableProperty]
    private string _availableSpace = string.Empty;

    [ObservableProperty]
    private double _availableSpaceBarValue;

    /// <summary>
    /// Text shared in the same way: "selected/total" after a refresh, "done/total" during an
    /// operation.
    /// </summary>
    [ObservableProperty]
    private string _logsFolderSpace = string.Empty;

    public ManageLogsViewModel(IServiceProvider serviceProvider,
        INavigationService navigationService,
        ISettingsService settingsService,
        ISshClientService sshClientService,
        IFilesService filesService,
        ILogger<ManageLogsViewModel> logger)
    {
        Name = Properties.Resources.ToolLogsManagement;

        _logger = Check.NotNull(logger);
        _serviceProvider = Check.NotNull(serviceProvider);

        Check.NotNull(navigationService);
        var settings = Check
            .NotNull(settingsService)
            .GetSettings<ManageLogsSettings>(nameof(ManageLogsSettings));
        Settings = Validate.NotNull(settings);

        _sshClientService = Check.NotNull(sshClientService);
        _filesService = Check.NotNull(filesService);

        // Assigning here validates the stored value at startup, so a bad saved extension disables
        // the commands from the start.
        CustomFileExtensions = Settings.CustomFileExtensions;
        // Every settings change is saved at once and the selection summary is recomputed from the
        // cache. Only TargetPath affects CanDownloadLogs, because that method checks that the
        // directory exists.
        Settings.PropertyChanged += (_, e) =>
        {
            settingsService.SaveSettings();
            UpdateSelectedFilesInformation();

            if (e.PropertyName != nameof(ManageLogsSettings.TargetPath)) return;

            DownloadLogsCommand.NotifyCanExecuteChanged();
        };

        // The four command handlers below keep the commands mutually exclusive. When any command
        // starts or stops, the others re-query CanExecute, and Back and Settings navigation follow
        // that command's IsRunning state.
        RefreshCommand.PropertyChanged += (_, propertyChangedEventArgs) =>
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                case nameof(RefreshCommand.IsRunning):
                    DownloadLogsCommand.NotifyCanExecuteChanged();
                    EraseLogsCommand.NotifyCanExecuteChanged();
                    EraseAllLogsCommand.NotifyCanExecuteChanged();

                    navigationService.BackEnabled = !RefreshCommand.IsRunning;
                    navigationService.NavigateToSettingsPageEnabled = !RefreshCommand.IsRunning;
                    break;
                // A change in CanBeCanceled is passed on so the shared Cancel button can enable or
                // disable itself.
                case nameof(RefreshCommand.CanBeCanceled):
                    CancelCommand.NotifyCanExecuteChanged();
                    break;
            }
        };

        DownloadLogsCommand.PropertyChanged += (_, propertyChangedEventArgs) =>
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                case nameof(DownloadLogsCommand.IsRunning):
                    RefreshCommand.NotifyCanExecuteChanged();
                    EraseLogsCommand.NotifyCanExecuteChanged();
                    EraseAllLogsCommand.NotifyCanExecuteChanged();
                    BrowseFolderCommand.NotifyCanExecuteChanged();

                    navigationService.BackEnabled = !DownloadLogsCommand.IsRunning;
                    navigationService.NavigateToSettingsPageEnabled = !DownloadLogsCommand.IsRunning;
                    break;
                case nameof(DownloadLogsCommand.CanBeCanceled):
                    CancelCommand.NotifyCanExecuteChanged();
                    break;
            }
        };

        EraseAllLogsCommand.PropertyChanged += (_, propertyChangedEventArgs) =>
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                case nameof(DownloadLogsCommand.IsRunning):
                    RefreshCommand.NotifyCanExecuteChanged();
                    DownloadLogsCommand.NotifyCanExecuteChanged();
                    EraseLogsCommand.NotifyCanExecuteChanged();

                    navigationService.BackEnabled = !EraseAllLogsCommand.IsRunning;
                    navigationService.NavigateToSettingsPageEnabled = !EraseAllLogsCommand.IsRunning;
                    break;
                case nameof(EraseAllLogsCommand.CanBeCanceled):
                    CancelCommand.NotifyCanExecuteChanged();
                    break;
            }
        };

        EraseLogsCommand.PropertyChanged += (_, propertyChangedEventArgs) =>
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                case nameof(EraseLogsCommand.IsRunning):
                    RefreshCommand.NotifyCanExecuteChanged();
                    DownloadLogsCommand.NotifyCanExecuteChanged();
                    EraseAllLogsCommand.NotifyCanExecuteChanged();

                    navigationService.BackEnabled = !EraseLogsCommand.IsRunning;
                    navigationService.NavigateToSettingsPageEnabled = !EraseLogsCommand.IsRunning;
                    break;
                case nameof(EraseLogsCommand.CanBeCanceled):
                    CancelCommand.NotifyCanExecuteChanged();
                    break;
            }
        };
    }

    internal ManageLogsSettings Settings { get; }

    /// <summary>
    /// Copies every edit into settings, valid or not, which in turn fires the settings handler set
    /// up in the constructor.
    /// </summary>
    partial void OnCustomFileExtensionsChanged(string value)
    {
        Settings.CustomFileExtensions = value;
    }

    internal override void SetEnabled(bool value)
    {
        // Posted to the UI thread, so Enabled and the CanExecute updates take effect after this
        // method returns, not during the call.
        Dispatcher.UIThread.Post(() =>
        {
            Enabled = value;
            RefreshCommand.NotifyCanExecuteChanged();
            DownloadLogsCommand.NotifyCanExecuteChanged();
            EraseAllLogsCommand.NotifyCanExecuteChanged();
            EraseLogsCommand.NotifyCanExecuteChanged();
            CancelCommand.NotifyCanExecuteChanged();
        });
    }

    internal override void Refresh() { }

    /// <summary>
    /// A file is selected when its name matches any mask. Unless DownloadForAllDates is set, its
    /// name must also contain yesterday's, today's or tomorrow's local date in yyyy-MM-dd form.
    /// With no masks, Any returns false and nothing is selected.
    /// </summary>
    private bool FileMatches(IEnumerable<string> patterns, ISftpFile sftpFile)
    {
        if (sftpFile is null) return false;
        if (string.IsNullOrWhiteSpace(sftpFile.Name)) return false;

        // The three-day window allows for date stamps near midnight. The dates are computed again
        // on every call.
        var today = DateTime.Now.Date.ToString("yyyy-MM-dd", DateTimeFormatInfo.InvariantInfo);
        var tomorrow = DateTime.Now.AddDays(1).Date.ToString("yyyy-MM-dd", DateTimeFormatInfo.InvariantInfo);
        var yesterday = DateTime.Now.AddDays(-1).Date.ToString("yyyy-MM-dd", DateTimeFormatInfo.InvariantInfo);

        return patterns.Any(p => Settings.DownloadForAllDates
            ? Regex.IsMatch(sftpFile.Name, p)
            : Regex.IsMatch(sftpFile.Name, p) && (sftpFile.Name.Contains(today, StringComparison.InvariantCulture) || sftpFile.Name.Contains(tomorrow, StringComparison.InvariantCulture) || sftpFile.Name.Contains(yesterday, StringComparison.InvariantCulture)));
    }

    private Collection<ISftpFile> FindSelectedFiles()
    {
        var result = new Collection<ISftpFile>();

        // Directories are skipped here, so they never count toward the selected size or the files
        // to download or selectively erase.
        var sftpFiles = _allFiles
            .Where(f => !f.IsDirectory && FileMatches(GetMasks(), f));
        foreach (var file in sftpFiles)
        {
            result.Add(file);
        }

        return result;
    }

    /// <summary>
    /// Builds one regex for each file type enabled in settings. GetExtensions must list the same
    /// types in the same order, because it describes this selection to the user.
    /// </summary>
    private List<string> GetMasks()
    {
        var result = new List<string>();

        if (Settings.DownloadCsv)
        {
            result.Add(CsvDownloadMask);
        }

        if (Settings.DownloadLog)
        {
            result.Add(LogDownloadMask);
        }

        if (Settings.DownloadRaw)
        {
            result.Add(RawDownloadMask);
        }

        if (Settings.DownloadSgy)
        {
            result.Add(SgyDownloadMask);
        }

        if (Settings.DownloadTxt)
        {
            result.Add(TxtDownloadMask);
        }

        if (!Settings.DownloadCustom) return result;

        // The custom extension is lowercased to fit the case-sensitive masks and escaped so that
        // its characters match literally. For example, "Dat" gives the mask for names ending in
        // ".dat".
        var mask = $"[^.]+\\.{Regex.Escape(Settings.CustomFileExtensions.ToLower(CultureInfo.InvariantCulture))}$";
        result.Add(mask);

        return result;
    }

    /// <summary>
    /// Returns display labels that parallel GetMasks, for the erase confirmation dialog.
    /// </summary>
    [Localizable(false)]
    private ReadOnlyCollection<string> GetExtensions()
    {
        var result = new List<string>();

        if (Settings.DownloadCsv)
        {
            result.Add(Properties.Resources.LabelExtensionCsv);
        }

        if (Settings.DownloadLog)
        {
            result.Add(Properties.Resources.LabelExtensionLog);
        }

        if (Settings.DownloadRaw)
        {
            result.Add(Properties.Resources.LabelExtensionRaw);
        }

        if (Settings.DownloadSgy)
        {
            result.Add(Properties.Resources.LabelExtensionSgy);
        }

        if (Settings.DownloadTxt)
        {
            result.Add(Properties.Resources.LabelExtensionTxt);
        }

        if (!Settings.DownloadCustom) return result.AsReadOnly();

        // Lowercased exactly as in GetMasks, so the dialog shows the pattern that is actually
        // applied.
        var extension = $"*.{Settings.CustomFileExtensions.ToLower(CultureInfo.InvariantCulture)}";
        result.Add(extension);

        return result.AsReadOnly();
    }

    [Localizable(false)]
    private void UpdateSelectedFilesInformation()
    {
        // The total includes every cached entry, directories too, while the selected size uses
        // only matching files. For example, 3,145,728 selected bytes out of 10,485,760 show "3/10"
        // MB and a bar value of 0.3.
        var totalSizeBytes = _allFiles.Sum(f => f.Length);
        var selectedSizeBytes = FindSelectedFiles().Sum(f => f.Length);
        var selectedSizeMegaBytes = Math.Round(selectedSizeBytes / (1024.0 * 1024.0), 2);
        var totalSizeMegaBytes = Math.Round(totalSizeBytes / (1024.0 * 1024.0), 2);
        LogsFolderSpace = $"{Properties.Resources.LabelSelected} {selectedSizeMegaBytes}/{totalSizeMegaBytes} {Properties.Resources.LabelMegabytes}";
        // Guards against division by zero when the cache is empty.
        ProgressBarValue = totalSizeBytes > 0 ? (double)selectedSizeBytes / totalSizeBytes : 0;
    }

    [Localizable(false)]
    private async Task UpdateFreeSpaceInformationAsync()
    {
        // ConfigureAwait(true) resumes on the captured context, so the bound properties below are
        // set on the UI thread.
        var sftpFileSystemInformation = await _sshClientService.GetPathStatusAsync("/data/").ConfigureAwait(true);

        // Bytes are block count times block size, converted to GiB and rounded. For example,
        // 1,000,000 blocks of 4096 bytes give 3.81.
        var totalSizeGigaBytes = Math.Round(sftpFileSystemInformation.TotalBlocks * sftpFileSystemInformation.FileSystemBlockSize / (1024.0 * 1024.0 * 1024.0), 2);
        var availableSizeGigaBytes = Math.Round(sftpFileSystemInformation.AvailableBlocks * sftpFileSystemInformation.FileSystemBlockSize / (1024.0 * 1024.0 * 1024.0), 2);

        // The bar fraction is taken from the already rounded GiB values and then rounded to two
        // decimals.
        AvailableSpaceBarValue = totalSizeGigaBytes > 0 ? Math.Round(availableSizeGigaBytes / totalSizeGigaBytes, 2) : 0;
        var freeSpace = availableSizeGigaBytes;
        var allSpace = totalSizeGigaBytes;
        AvailableSpace = $"{Properties.Resources.LabelFree} {freeSpace}/{allSpace} {Properties.Resources.LabelGigabytes}";
    }

    /// <summary>
    /// Clears both summaries after a failed refresh, so that figures from an earlier listing are
    /// not left on screen.
    /// </summary>
    private void SetSpaceDefaultValues()
    {
        AvailableSpace = string.Empty;
        LogsFolderSpace = string.Empty;
        ProgressBarValue = 0;
        AvailableSpaceBarValue = 0;
    }

    /// <summary>
    /// Only a download blocks folder changes, since the download writes into TargetPath.
    /// </summary>
    private bool CanBrowseFolder()
    {
        return !DownloadLogsCommand.IsRunning;
    }

    [RelayCommand(CanExecute = nameof(CanBrowseFolder))]
    private async Task BrowseFolderAsync()
    {
        var targetPath = await _filesService.OpenFolderAsync();

        // A null or blank result leaves TargetPath unchanged. Setting a new path saves it through
        // the settings handler and re-evaluates CanDownloadLogs.
        if (string.IsNullOrWhiteSpace(targetPath)) return;

        Settings.TargetPath = targetPath;
    }

    /// <summary>
    /// Refresh waits for the other three commands, so the cache is never replaced while a download
    /// or erase is walking it.
    /// </summary>
    private bool CanRefresh()
    {
        return Enabled && !HasErrors && !DownloadLogsCommand.IsRunning && !EraseAllLogsCommand.IsRunning && !EraseLogsCommand.IsRunning;
    }

    [RelayCommand(CanExecute = nameof(CanRefresh))]
    [Localizable(false)]
    private async Task RefreshAsync()
    {
        using var scope = _logger.ManageLogsViewModelRefreshAsyncCreateScope(nameof(ManageLogsViewModel));
        _logger.ManageLogsViewModelRefreshAsyncStart();
        try
        {
            // The cache is replaced only after the listing succeeds. On failure the old cache
            // remains, but the space labels are cleared.
            var files = await _sshClientService.FindAllLogFilesAsync().ConfigureAwait(true);
            _allFiles = files;
            UpdateSelectedFilesInformation();
            await UpdateFreeSpaceInformationAsync();
        }
        catch (SshClientServiceException)
        {
            _logger.ManageLogsViewModelRefreshAsyncStopError();
            SetSpaceDefaultValues();
        }
        catch (Exception e)
        {
            _logger.ManageLogsViewModelRefreshAsyncStopError(e);
            SetSpaceDefaultValues();
        }
    }

    /// <summary>
    /// Directory.Exists hits the file system on every CanExecute query. A folder removed after it
    /// was chosen disables download.
    /// </summary>
    private bool CanDownloadLogs()
    {
        return Enabled && !HasErrors && !string.IsNullOrWhiteSpace(Settings.TargetPath) && Directory.Exists(Settings.TargetPath) && !RefreshCommand.IsRunning && !EraseAllLogsCommand.IsRunning && !EraseLogsCommand.IsRunning;
    }

    [RelayCommand(CanExecute = nameof(CanDownloadLogs), IncludeCancelCommand = true)]
    [Localizable(false)]
    private async Task DownloadLogsAsync(CancellationToken cancellationToken)
    {
        using (_logger.ManageLogsViewModelDownloadLogsAsyncCreateScope(nameof(ManageLogsViewModel)))
        {
            _logger.ManageLogsViewModelDownloadLogsAsyncStart(cancellationToken);
            try
            {
                // Files are selected once from the cache at the start, so settings changed during
                // the download do not alter the batch.
                var sftpFiles = FindSelectedFiles();

                var totalSizeBytes = sftpFiles.Sum(f => f.Length);
                var bytes = 0L;
                foreach (var sftpFile in sftpFiles)
                {
                    // Cancellation is checked between files. The token is also passed to each
                    // transfer, so an in-flight file can stop too.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        _logger.ManageLogsViewModelDownloadLogsAsyncStopCancel();
                        return;
                    }

                    // Each file is written into TargetPath under its remote name. Progress reports
                    // the bytes of the current file, so adding bytes (the files already finished)
                    // gives the overall position. For example, with files of 2 MB and 3 MB, 1 MB
                    // into the second shows 3/5 MB and 0.6.
                    await _sshClientService.DownloadFileAsync(sftpFile, Path.Combine(Settings.TargetPath, sftpFile.Name), new Progress<ulong>(size =>
                    {
                        ProgressBarValue = totalSizeBytes > 0 ? (double)(bytes + (long)size) / totalSizeBytes : 0;
                        LogsFolderSpace = $"{Math.Round((bytes + (long)size) / (1024.0 * 1024.0), 2)}/{Math.Round(totalSizeBytes / (1024.0 * 1024.0), 2)} {Properties.Resources.LabelMegabytes}";
                    }), cancellationToken);

                    // This advances by the listed length, not by the last reported size, so the
                    // next file starts from the exact sum of the files already done.
                    bytes += sftpFile.Length;
                }
            }
            catch (Exception e)
            {
                _logger.ManageLogsViewModelDownloadLogsAsyncStopError(e);
            }
        }
    }

    private bool CanEraseLogs()
    {
        return Enabled && !HasErrors && !RefreshCommand.IsRunning && !DownloadLogsCommand.IsRunning && !EraseAllLogsCommand.IsRunning;
    }

    [RelayCommand(CanExecute = nameof(CanEraseLogs), IncludeCancelCommand = true)]
    [Localizable(false)]
    private async Task EraseLogsAsync(CancellationToken cancellationToken)
    {
        using (_logger.ManageLogsViewModelEraseLogsAsyncCreateScope(nameof(ManageLogsViewModel)))
        {
            _logger.ManageLogsViewModelEraseLogsAsyncStart(cancellationToken);
            // The dialog is shown the date mode and the enabled extensions, so the user confirms
            // the same selection that FindSelectedFiles will produce.
            if (!await DialogsService.ShowEraseLogFilesConfirmationDialogAsync(_serviceProvider, Settings.DownloadForAllDates, GetExtensions()).ConfigureAwait(true))
            {
                return;
            }

            try
            {
                var sftpFiles = FindSelectedFiles();

                var totalSizeBytes = sftpFiles.Sum(f => f.Length);
                var bytes = 0L;
                foreach (var sftpFile in sftpFiles)
                {
                    // Break rather than return, so a cancelled erase still fetches the listing
                    // again and shows what actually remains.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        _logger.ManageLogsViewModelEraseLogsAsyncStopCancel();
                        break;
                    }

                    await _sshClientService.DeleteFileAsync(sftpFile, cancellationToken);
                    // Deletion reports no progress of its own, so each whole file counts as done
                    // once its delete completes.
                    var size = (ulong)sftpFile.Length;
                    {
                        ProgressBarValue = totalSizeBytes > 0 ? (double)(bytes + (long)size) / totalSizeBytes : 0;
                        LogsFolderSpace = $"{Math.Round((bytes + (long)size) / (1024.0 * 1024.0), 2)}/{Math.Round(totalSizeBytes / (1024.0 * 1024.0), 2)} {Properties.Resources.LabelMegabytes}";
                    }

                    bytes += sftpFile.Length;
                }

                // Fetching the listing again rebuilds the cache and both summaries from the
                // device's current state.
                var files = await _sshClientService.FindAllLogFilesAsync();
                _allFiles = files;
                UpdateSelectedFilesInformation();
                await UpdateFreeSpaceInformationAsync();
            }
            catch (Exception e)
            {
                _logger.ManageLogsViewModelEraseLogsAsyncStopError(e);
            }
        }
    }

    private bool CanEraseAllLogs()
    {
        return Enabled && !HasErrors && !RefreshCommand.IsRunning && !DownloadLogsCommand.IsRunning && !EraseLogsCommand.IsRunning;
    }

    [RelayCommand(CanExecute = nameof(CanEraseAllLogs), IncludeCancelCommand = true)]
    [Localizable(false)]
    private async Task EraseAllLogsAsync(CancellationToken cancellationToken)
    {
        using (_logger.ManageLogsViewModelEraseAllLogsAsyncCreateScope(nameof(ManageLogsViewModel)))
        {
            _logger.ManageLogsViewModelEraseAllLogsAsyncStart(cancellationToken);
            if (!await DialogsService.ShowEraseAllLogFilesConfirmationDialogAsync(_serviceProvider).ConfigureAwait(true))
            {
                return;
            }

            // Unlike the selective erase, this takes every cached entry, with no mask, date or
            // directory filter.
            try
            {
                // The loop keeps its reference to the old collection even though _allFiles is
                // reassigned after it.
                var sftpFiles = _allFiles;

                var totalSizeBytes = sftpFiles.Sum(f => f.Length);
                var bytes = 0L;
                foreach (var sftpFile in sftpFiles)
                {
                    // Each entry is logged before the cancellation check, so the last entry logged
                    // may be one that was not deleted.
                    _logger.ManageLogsViewModelEraseAllLogsLogSftpFile(sftpFile.Name, sftpFile.Length, sftpFile.IsRegularFile);

                    if (cancellationToken.IsCancellationRequested)
                    {
                        _logger.ManageLogsViewModelEraseAllLogsAsyncStopCancel();
                        break;
                    }

                    await _sshClientService.DeleteFileAsync(sftpFile, cancellationToken);
                    var size = (ulong)sftpFile.Length;
                    {
                        // Megabyte figures are computed once and shared by the log entry and the
                        // on-screen text, so the two always agree.
                        var actualBytes = bytes + (long)size;
                        var actualMegaBytes = Math.Round(actualBytes / (1024.0 * 1024.0), 2);
                        var totalMegaBytes = Math.Round(totalSizeBytes / (1024.0 * 1024.0), 2);
                        _logger.ManageLogsViewModelEraseAllLogsLog(actualMegaBytes, totalMegaBytes);

                        ProgressBarValue = totalSizeBytes > 0 ? (double)actualBytes / totalSizeBytes : 0;
                        LogsFolderSpace = $"{actualMegaBytes}/{totalMegaBytes} {Properties.Resources.LabelMegabytes}";
                    }

                    bytes += sftpFile.Length;
                }

                var files = await _sshClientService.FindAllLogFilesAsync();
                _allFiles = files;
                UpdateSelectedFilesInformation();
                await UpdateFreeSpaceInformationAsync();
            }
            catch (Exception e)
            {
                _logger.ManageLogsViewModelEraseAllLogsAsyncStopError(e);
            }
        }
    }

    private bool CanCancel()
    {
        // CanBeCanceled changes reach this check through the handlers set up in the constructor.
        return DownloadLogsCommand.CanBeCanceled || EraseLogsCommand.CanBeCanceled || EraseAllLogsCommand.CanBeCanceled;
    }

    [RelayCommand(CanExecute = nameof(CanCancel))]
    private void Cancel()
    {
        if (DownloadLogsCommand.CanBeCanceled) DownloadLogsCancelCommand.Execute(null);

        if (EraseAllLogsCommand.CanBeCanceled) EraseAllLogsCancelCommand.Execute(null);

        if (!EraseLogsCommand.CanBeCanceled) return;

        EraseLogsCancelCommand.Execute(null);
    }
}

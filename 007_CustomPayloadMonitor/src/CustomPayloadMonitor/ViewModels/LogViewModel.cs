/*
 * Collects log messages for the UI and lets the user filter, copy and clear them. WriteMessageLog
 * may be called from any thread. It posts the insert to the UI thread, keeping the newest message
 * first and at most MaxMessagesCount entries, and it updates LastMessage right away. Messages is a
 * DataGridCollectionView over the same collection, filtered by SelectedFilter and refreshed
 * whenever the filter changes. The copy and clean commands use the same rule as the view: a filter
 * whose ShortName equals the All description matches every logger.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Avalonia.Collections;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CustomPayloadMonitor.Internal.Models.Logging;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using Microsoft.Extensions.Logging;
using Stat.Common;
using Stat.Diagnostics;
using Stat.Logging;

namespace CustomPayloadMonitor.ViewModels
{
    internal sealed partial class LogViewModel : ViewModelBase, IUserInterfaceLogger
    {
        private const int MaxMessagesCount = 1000;

        private readonly ObservableCollection<LogMessage> _messages = [];
        private readonly IClipboardService _clipboardService;

        [ObservableProperty]
        private bool _showLogPressed;

        [ObservableProperty]
        private LogMessage _lastMessage;

        [ObservableProperty]
        private LogFilter _selectedFilter;

        [Localizable(false)]
        public LogViewModel(IClipboardService clipboardService)
        {
            _clipboardService = Check.NotNull(clipboardService);

            // One filter per LoggerName value, in enum order; SelectedFilter starts at the first
            // entry and is reset to it.
            Filters = new ReadOnlyCollection<LogFilter>([.. Enum.GetValues<LoggerName>().Select(ln => new LogFilter(ln.GetDisplayName(), ln.GetDescription()))]);
            // Placeholder shown before any message is logged, stamped with the local time.
            LastMessage = new LogMessage(LoggerName.General.GetDescription(), string.Empty, LogLevel.Information, string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:HH:mm:ss}", DateTime.Now));
            Messages = new DataGridCollectionView(_messages) { Filter = Filter };
            SelectedFilter = Filters[0];
        }

        internal DataGridCollectionView Messages { get; }
        internal ReadOnlyCollection<LogFilter> Filters { get; }

        [Localizable(false)]
        public void WriteMessageLog(string loggerName, string message, LogLevel messageType, Exception? exception = null)
        {
            var time = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:HH:mm:ss}", DateTime.Now);
            var msg = new LogMessage(loggerName, message, messageType, time, exception);
            // Collection changes are made on the UI thread because the DataGrid view is bound to
            // this collection.
            Dispatcher.UIThread.Post(() =>
            {
                _messages.Insert(0, msg);
                // With the cap at 1000, the 1001st insert drops the entry at the end, which is the
                // oldest one.
                if (_messages.Count > MaxMessagesCount)
                {
                    var lastMessage = _messages[^1];
                    _messages.Remove(lastMessage);
                }
            });
            // Set at once on the calling thread, so it can show a message before the post above
            // has added it to the list.
            LastMessage = msg;
        }

        [RelayCommand]
        private Task CopyToClipboardAsync()
        {
            var sb = new StringBuilder();
            // Reads the unfiltered backing list rather than the view, so the copied text matches
            // the view only through this same filter test.
            foreach (var item in _messages.Where(m => m.LoggerName == SelectedFilter.ShortName || SelectedFilter.ShortName == LoggerName.All.GetDescription()))
            {
                sb.AppendLine(item.ToString());
            }
            return _clipboardService.WriteStringBuilderAsync(sb);
        }

        [RelayCommand]
        private void ShowLog()
        {
            if (ShowLogPressed)
            {
                // Closing the log resets the filter, so the log reopens on the first filter.
                SelectedFilter = Filters[0];
            }
            ShowLogPressed = !ShowLogPressed;
        }

        [RelayCommand]
        [Localizable(false)]
        private void CleanLog()
        {
            var filter = SelectedFilter.ShortName;
            if (filter == LoggerName.All.GetDescription())
            {
                _messages.Clear();
            }
            else
            {
                // ToList takes the matches first, so removing them does not change the sequence
                // being enumerated; All only serves to call Remove on each one.
                _messages.Where(a => a.LoggerName == filter).ToList().All(_messages.Remove);
            }
            // Index ^1 is the end of the list, where the oldest remaining message sits.
            LastMessage = _messages.Count > 0 ? _messages[^1] : new LogMessage(LoggerName.General.GetDescription(), string.Empty, LogLevel.Information, string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:HH:mm:ss}", DateTime.Now));
        }

        /// <summary>
        /// View predicate: with the All filter every item passes; otherwise only messages whose
        /// LoggerName equals the filter's ShortName pass.
        /// </summary>
        private bool Filter(object item) => SelectedFilter.ShortName == LoggerName.All.GetDescription() || (item as LogMessage)?.LoggerName == SelectedFilter.ShortName;

        /// <summary>
        /// Refresh re-runs the filter predicate over the items so that the new selection applies.
        /// </summary>
        partial void OnSelectedFilterChanged(LogFilter value) => Messages.Refresh();
    }
}

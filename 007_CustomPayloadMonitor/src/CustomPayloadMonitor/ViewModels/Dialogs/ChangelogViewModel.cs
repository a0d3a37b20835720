/*
 * Holds one titled changelog for the update dialog, passing the title and node sequence through
 * Check guards and keeping both fixed after construction.
 */
using System.Collections.Generic;
using ChangeLogParser;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Dialogs;

internal sealed class ChangelogViewModel : ViewModelBase
{
    internal ChangelogViewModel(string title, IEnumerable<ChangeLogNode> changelogs)
    {
        Title = Check.NotEmpty(title);
        ChangelogNodes = Check.NotNull(changelogs);
    }

    internal string Title { get; }

    internal IEnumerable<ChangeLogNode> ChangelogNodes { get; }
}

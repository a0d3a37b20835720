/*
 * Turns changelog models into per-release view models for the update dialog and builds the
 * headline text from them. SetChangelogs parses each model's content, keeps only those that yield
 * nodes, and then sets the welcome text. The Close command records acceptance and closes the
 * window.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using ChangeLogParser;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Properties;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Dialogs;

internal sealed partial class UpdateDialogViewModel : ViewModelBase
{
    [ObservableProperty]
    private string _welcomeText = Resources.ChangelogsAreNotAvailable;    

    [ObservableProperty]
    private Collection<ChangelogViewModel> _changelogs = new();

    internal bool CloseActionAccepted { get; private set; }

    [Localizable(false)]
    internal void SetChangelogs(Collection<ChangelogModel> changelogs)
    {
        Check.NotNull(changelogs);
        Parser changelogParser = new Parser();
        foreach (ChangelogModel changelog in changelogs)
        {
            Collection<ChangeLogNode> changelogNodes = changelogParser.ParseChangeLog(changelog.Content, changelog.Version);
            if (changelogNodes.Count > 0)
            {
                // A model whose parse produces no nodes is dropped, so Changelogs can hold fewer
                // entries than the input. Entries are appended without clearing, so a second call
                // adds to the earlier ones.
                Changelogs.Add(new ChangelogViewModel(changelog.Title, changelogNodes));
            }
        }

        if (Changelogs.Count == 0)
        {
            WelcomeText = Resources.ChangelogsAreNotAvailable;
        }
        else
        {
            // The headline uses the first kept changelog's title and the highest node version
            // compared as System.Version. For example, 1.10.0 outranks 1.9.2. A version string
            // that System.Version cannot parse makes this line throw.
            WelcomeText = $@"{Changelogs[0].Title} {Changelogs[0].ChangelogNodes.Max(x => new System.Version(x.Version))} is now available.";
        }
    }

    [RelayCommand]
    private void Close(DialogCloseResult dialogCloseResult)
    {
        CloseActionAccepted = dialogCloseResult.Accepted;
        dialogCloseResult.DialogWindow?.Close();
    }
}

using ChangeLogParser;
using CustomPayloadMonitor.Helpers;
using CustomPayloadMonitor.Models;
using ReactiveUI;
using System.Collections.Generic;
using System.Linq;

namespace CustomPayloadMonitor.ViewModels
{
    /// <summary>
    /// Builds the update dialog texts from changelogs. Only changelogs whose parse yields nodes are
    /// kept.
    /// </summary>
    public class UpdateDialogViewModel : ViewModelBase
    {
        private const string ChangelogsAreNotAvaliable = "Changelogs are not avaliable.";
        private const string IntallationQuestion = "Would you like to install it?";
        public const string SkyhubMustBeUpdated = "QuameNex SkyHub firmware must be updated.";

        private readonly Parser changeLogParser = new Parser();

        public List<ChangelogViewModel> Changelogs { get; } = new List<ChangelogViewModel>();

        private string _welcomeText;
        public string WelcomeText
        {
            get { return _welcomeText; }
            set
            {
                this.RaiseAndSetIfChanged(ref _welcomeText, value);
            }
        }

        private string _descriptionText;
        public string DescriptionText
        {
            get { return _descriptionText; }
            set
            {
                this.RaiseAndSetIfChanged(ref _descriptionText, value);
            }
        }

        private string _cancelButtonText = "Cancel";
        public string CancelButtonText
        {
            get { return _cancelButtonText; }
            set
            {
                this.RaiseAndSetIfChanged(ref _cancelButtonText, value);
            }
        }

        public UpdateDialogViewModel(List<ChangelogModel> changelogs, TypeOfUpdate type)
        {
            foreach (var changelog in changelogs)
            {
                var nodes = changeLogParser.ParseChangeLog(changelog.Content, changelog.LocalVersion);

                // Dropped changelogs shift the indices used below, so Changelogs[0] is the first
                // kept entry, not the first input.
                if (nodes.Count != 0)
                {
                    Changelogs.Add(new ChangelogViewModel(changelog.Title, nodes));
                }
            }

            // With nothing kept, only WelcomeText is set. DescriptionText stays null and the
            // cancel text stays "Cancel".
            if (Changelogs.Count == 0)
            {
                WelcomeText = ChangelogsAreNotAvaliable;
                return;
            }

            switch (type)
            {
                case TypeOfUpdate.Cpm:
                {
                    // Needs exactly two kept changelogs, the CPM one at index 0 and the SkyHub one
                    // at index 1. Any other count shows the unavailable text.
                    if(Changelogs.Count != 2)
                    {
                        WelcomeText = ChangelogsAreNotAvaliable;
                        return;
                    }


                    // Max compares System.Version values, so "1.10.0" ranks above "1.9.0", which a
                    // string comparison would not do. Each Version string must parse, or the
                    // constructor throws.
                    var cpmVersion = Changelogs[0].ChangelogNodes.Max(x => new System.Version(x.Version));
                    var skyhubVersion = Changelogs[1].ChangelogNodes.Max(x => new System.Version(x.Version));

                    WelcomeText = $"{Changelogs[0].Title} {cpmVersion} " +
                        $"and {Changelogs[1].Title} {skyhubVersion}  " +
                        "are now avaliable.";
                    DescriptionText = IntallationQuestion;
                    CancelButtonText = "Later";
                    break;
                }
                case TypeOfUpdate.SkyHub:
                {
                    var skyhubVersion = Changelogs[0].ChangelogNodes.Max(x => new System.Version(x.Version));
                    WelcomeText = $"{Changelogs[0].Title} {skyhubVersion} is now avaliable.";

                    DescriptionText = SkyhubMustBeUpdated;
                    CancelButtonText = "Cancel";
                    break;
                }
                // Other update types show only the must-update message, with no version.
                default:
                {
                    WelcomeText = SkyhubMustBeUpdated;
                    break;
                }
            }
        }
    }
}

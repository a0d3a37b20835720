/*
 * Holds a fixed title and the changelog nodes given at construction, copied once into its own list
 * in enumeration order.
 */
using System.Collections.Generic;
using ChangeLogParser;

namespace CustomPayloadMonitor.ViewModels
{
    public class ChangelogViewModel : ViewModelBase
    {
        public string Title { get; }
        public List<ChangeLogNode> ChangelogNodes { get; } = new List<ChangeLogNode>();

        public ChangelogViewModel(string title, IEnumerable<ChangeLogNode> changelogs)
        {
            Title = title;

            // A null sequence throws here.
            foreach (var changelog in changelogs)
            {
                ChangelogNodes.Add(changelog);
            }
        }
    }
}

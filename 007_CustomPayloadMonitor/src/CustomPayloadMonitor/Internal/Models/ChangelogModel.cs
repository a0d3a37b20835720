/*
 * Immutable changelog entry holding a title, content text and version string; the constructor
 * passes each argument through Check.NotEmpty before storing it.
 */
using Stat.Diagnostics;

namespace CustomPayloadMonitor.Internal.Models;

internal sealed class ChangelogModel
{
    internal ChangelogModel(string title, string content, string version)
    {
        Title = Check.NotEmpty(title);
        Content = Check.NotEmpty(content);
        Version = Check.NotEmpty(version);
    }

    internal string Title { get; }

    internal string Content { get; }

    internal string Version { get; }
}

/*
 * Turns changelog text into a collection of ChangeLogNode objects, one for each bracketed version
 * header newer than a requested version, or reads the first version header found. Text is split
 * into non-empty lines, and each header line starts a section that ParseChangeLogNode reads up to
 * the next header. Entry lines are sorted into the six headed categories after task references,
 * links and backticks are stripped. The split line array is shared, and ParseChangeLogNode
 * rewrites its entry lines in place.
 */
using System;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using Stat.Diagnostics;

namespace ChangeLogParser
{
    public sealed partial class Parser
    {
        /// <summary>
        /// Matches a three-part version in brackets such as [1.4.0]. The braces are doubled because
        /// the string is interpolated, which leaves {2} in the final pattern.
        /// </summary>
        private const string VersionPattern = $@"\[(\d+\.){{2}}(\d+)\]";
        /// <summary>
        /// The greedy .* means a line holding several such links loses everything from the first
        /// "(https:" up to the last "CPI-n)".
        /// </summary>
        private const string NumberOfTaskLinkPattern = @"\(https:.*CPI-\d+\)";
        private const string NumberOfTaskPattern = @"\[CPI-\d+\]";
        private const string MarkdownFormatSymbolPattern = "`";
        /// <summary>
        /// Headings are compared exactly after trailing whitespace is trimmed, so leading spaces or
        /// other casing do not count as a heading.
        /// </summary>
        private const string Added = "### Added";
        private const string Changed = "### Changed";
        private const string Deprecated = "### Deprecated";
        private const string Removed = "### Removed";
        private const string Fixed = "### Fixed";
        private const string Security = "### Security";
        private const string UnixEndOfLine = "\n";
        private const string DosEndOfLine = "\r\n";
        private readonly Regex _versionRegex = CreateVersionRegex();

        [System.ComponentModel.Localizable(false)]
        public Collection<ChangeLogNode> ParseChangeLog(string text, string version)
        {
            Check.NotEmpty(text, nameof(text));
            Check.NotEmpty(version, nameof(version));

            var result = new Collection<ChangeLogNode>();
            // If a CRLF appears anywhere, the whole text is split on CRLF. Otherwise it is split
            // on LF alone.
            var endOfLine = text.Contains(DosEndOfLine, StringComparison.InvariantCulture) ? DosEndOfLine : UnixEndOfLine;
            // Empty lines are dropped, so every index below refers to a non-empty line.
            var linesOfChangeLog = text.Split(new[] { endOfLine }, StringSplitOptions.RemoveEmptyEntries);
            var parsingVersion = new Version(version);

            for (var i = 0; i != linesOfChangeLog.Length; ++i)
            {
                var versionMatch = _versionRegex.Match(linesOfChangeLog[i]);
                if (versionMatch.Success)
                {
                    // The brackets are stripped before parsing, so "[2.1.0]" becomes the Version
                    // 2.1.0.
                    var currentVersion = new Version(versionMatch.Value.Replace("[", string.Empty, StringComparison.InvariantCulture).Replace("]", string.Empty, StringComparison.InvariantCulture));
                    // The scan stops at the first header that is not newer than the requested
                    // version. Any header after it is never read, so the newest sections must come
                    // first.
                    if (currentVersion.CompareTo(parsingVersion) <= 0)
                    {
                        break;
                    }

                    // Reading starts on the line after the header and stops at the next header.
                    var node = ParseChangeLogNode(linesOfChangeLog, i + 1);
                    node.Version = currentVersion.ToString();
                    result.Add(node);
                }
            }

            return result;
        }

        [System.ComponentModel.Localizable(false)]
        public Version GetVersion(string text)
        {
            Check.NotEmpty(text, nameof(text));

            var endOfLine = text.Contains(DosEndOfLine, StringComparison.InvariantCulture) ? DosEndOfLine : UnixEndOfLine;
            var linesOfChangeLog = text.Split(new[] { endOfLine }, StringSplitOptions.RemoveEmptyEntries);

            for (var i = 0; i != linesOfChangeLog.Length; ++i)
            {
                var versionMatch = _versionRegex.Match(linesOfChangeLog[i]);
                if (versionMatch.Success)
                {
                    return new Version(versionMatch.Value.Replace("[", string.Empty, StringComparison.InvariantCulture).Replace("]", string.Empty, StringComparison.InvariantCulture));
                }
            }

            // Returns null when no line holds a bracketed version.
            return null;
        }

        [GeneratedRegex(VersionPattern)]
        private static partial Regex CreateVersionRegex();

        private static void AddLineToTypeOfChanges(ChangeLogNode node, string line, string typeOfChanges)
        {
            switch (typeOfChanges)
            {
                case Added:
                    node.Added.Add(line);
                    break;
                case Changed:
                    node.Changed.Add(line);
                    break;
                case Deprecated:
                    node.Deprecated.Add(line);
                    break;
                case Removed:
                    node.Removed.Add(line);
                    break;
                case Fixed:
                    node.Fixed.Add(line);
                    break;
                case Security:
                    node.Security.Add(line);
                    break;
                default:
                    break;
            }
        }

        private static Tuple<string, bool> IsLineTypeOfChanges(string line)
        {
            // Returns the matched heading with true, or an empty string with false for an ordinary
            // line.
            return line.TrimEnd() switch
            {
                Added => Tuple.Create(Added, true),
                Changed => Tuple.Create(Changed, true),
                Deprecated => Tuple.Create(Deprecated, true),
                Removed => Tuple.Create(Removed, true),
                Fixed => Tuple.Create(Fixed, true),
                Security => Tuple.Create(Security, true),
                _ => Tuple.Create(string.Empty, false)
            };
        }

        private static string RemoveUnnecessaryDataFromLine(string line, string pattern)
        {
            var regex = new Regex(pattern);
            var match = regex.Match(line);
            // Removes every occurrence of the first matched text only. A second, different task
            // number on the same line stays.
            return !match.Success ? line : line.Replace(match.Value, string.Empty, StringComparison.InvariantCulture);
        }

        private ChangeLogNode ParseChangeLogNode(string[] text, int currentIndex)
        {
            var node = new ChangeLogNode();
            // Entry lines that appear before any heading go to Added.
            var typeOfChanges = "### Added";

            for (var i = currentIndex; i < text.Length; i++)
            {
                if (_versionRegex.Match(text[i]).Success)
                {
                    break;
                }

                var updateTypeOfChanges = IsLineTypeOfChanges(text[i]);
                if (updateTypeOfChanges.Item2)
                {
                    typeOfChanges = updateTypeOfChanges.Item1;
                }
                else
                {
                    // These steps write back into the shared array, so the stripped text replaces
                    // the original line.
                    text[i] = RemoveUnnecessaryDataFromLine(text[i], NumberOfTaskLinkPattern);
                    text[i] = RemoveUnnecessaryDataFromLine(text[i], NumberOfTaskPattern);
                    text[i] = RemoveUnnecessaryDataFromLine(text[i], MarkdownFormatSymbolPattern);
                    // Drops the first character, such as a list marker. For example, "- Fix crash
                    // [CPI-7]" becomes " Fix crash " here and "Fix crash" after the trim.
                    text[i] = text[i].Substring(1, text[i].Length - 1);
                    AddLineToTypeOfChanges(node, text[i].Trim(), typeOfChanges);
                }
            }

            return node;
        }
    }
}

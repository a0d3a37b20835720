using System.Collections.ObjectModel;

namespace ChangeLogParser
{
    /// <summary>
    /// The class that stores version and changes in <see cref="Parser"/>
    /// </summary>
    public sealed class ChangeLogNode
    {
        /// <summary>
        /// Version in change log
        /// </summary>
        public string Version { get; internal set; } = string.Empty;

        /// <summary>
        /// Collection of all fixed bugs in current <see cref="ChangeLogNode.Version"/>
        /// </summary>
        public Collection<string> Fixed { get; } = new Collection<string>();

        /// <summary>
        /// Collection of all changed functionality in current <see cref="ChangeLogNode.Version"/>
        /// </summary>
        public Collection<string> Changed { get; } = new Collection<string>();

        /// <summary>
        /// Collection of all added functionality in current <see cref="ChangeLogNode.Version"/>
        /// </summary>
        public Collection<string> Added { get; } = new Collection<string>();

        /// <summary>
        /// Collection of all deprecated functionality in current <see cref="ChangeLogNode.Version"/>
        /// </summary>
        public Collection<string> Deprecated { get; } = new Collection<string>();

        /// <summary>
        /// Collection of all removed functionality in current <see cref="ChangeLogNode.Version"/>
        /// </summary>
        public Collection<string> Removed { get; } = new Collection<string>();

        /// <summary>
        /// Collection of all security functionality in current <see cref="ChangeLogNode.Version"/>
        /// </summary>
        public Collection<string> Security { get; } = new Collection<string>();
    }
}

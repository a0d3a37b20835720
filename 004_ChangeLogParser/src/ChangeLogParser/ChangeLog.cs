using System.Collections.Generic;

namespace ChangeLogParser
{
    /// <summary>
    /// Class that represents the change log definition.
    /// </summary>
    public class ChangeLog
    {
        /// <summary>
        /// Gets or sets the title of the change log.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets nodes of the change log.
        /// </summary>
        public List<ChangeLogNode> Nodes { get; set; }
    }
}

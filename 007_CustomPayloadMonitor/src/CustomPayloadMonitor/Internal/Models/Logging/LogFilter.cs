namespace CustomPayloadMonitor.Internal.Models.Logging;

/// <summary>
///     Log filter: A logger name and a short description.
/// </summary>
internal sealed class LogFilter
{
    /// <summary>
    ///     Specific constructor.
    /// </summary>
    /// <param name="fullName">Logger name.</param>
    /// <param name="shortName">Short name.</param>
    internal LogFilter(string fullName, string shortName)
    {
        // Neither name is checked here; null or empty values are stored exactly as given.
        FullName = fullName;
        ShortName = shortName;
    }

    /// <summary>
    ///     Logger name.
    /// </summary>
    internal string FullName { get; }

    /// <summary>
    ///     Short name.
    /// </summary>
    internal string ShortName { get; }
}

using System.Globalization;

namespace Stat.Logging.File;

public static class LogDirectoryParser
{
    /// <summary>
    /// Expands the environment variables of a configured log directory and ends it with a directory separator.
    /// </summary>
    public static string ParseLogDirectory(string logDirectory)
    {
        string directory = Environment.ExpandEnvironmentVariables(logDirectory).Replace('\\', Path.DirectorySeparatorChar);
        return Path.EndsInDirectorySeparator(directory) ? directory : directory + Path.DirectorySeparatorChar;
    }

    /// <summary>
    /// The log file of today: directory/prefix + yyyy-MM-dd + postfix.
    /// </summary>
    public static string GetLogFileName(string logDirectory, string fileNamePrefix, string fileNamePostfix)
    {
        return Path.Combine(
            ParseLogDirectory(logDirectory),
            fileNamePrefix + DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + fileNamePostfix);
    }
}

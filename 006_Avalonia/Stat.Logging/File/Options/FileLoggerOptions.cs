/*
 * Holds where a file logger writes and the default values for it. The error and warning variants
 * change only these defaults.
 */
namespace Stat.Logging.File.Options;

/// <summary>
/// Where a file logger writes: LogDirectory/FileNamePrefix + date + FileNamePostfix.
/// </summary>
public class FileLoggerOptions
{
    public string LogDirectory { get; set; } = "FilesRepository/Logs/";

    public string FileNamePrefix { get; set; } = "Log_";

    public string FileNamePostfix { get; set; } = ".log";
}

public sealed class ErrorsFileLoggerOptions : FileLoggerOptions
{
    public ErrorsFileLoggerOptions()
    {
        // The defaults are set in the constructor, so values bound from configuration afterwards
        // still replace them.
        LogDirectory = "FilesRepository/Logs/Errors/";
        FileNamePrefix = "Errors_";
        FileNamePostfix = "_Log.log";
    }
}

public sealed class WarningsFileLoggerOptions : FileLoggerOptions
{
    public WarningsFileLoggerOptions()
    {
        LogDirectory = "FilesRepository/Logs/Warnings/";
        FileNamePrefix = "Warnings_";
        FileNamePostfix = "_Log.log";
    }
}

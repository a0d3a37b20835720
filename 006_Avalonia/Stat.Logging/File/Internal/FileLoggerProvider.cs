/*
 * Writes every message from a provider's loggers as one timestamped line, appended to a dated file
 * built from the current options. Loggers keep only their category and hand each enabled message
 * to the provider's Write method. The subclasses differ only in their options type and provider
 * alias, so each reads its own configuration section.
 */
using System.Globalization;

using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

using Stat.Logging.File.Options;

namespace Stat.Logging.File.Internal;

/// <summary>
/// Appends every message of its loggers as a line to the log file of the day, in the folder its options name.
/// </summary>
[ProviderAlias("File")]
public class FileLoggerProvider : ILoggerProvider
{
    private readonly IOptionsMonitor<FileLoggerOptions> _options;
    /// <summary>
    /// Each provider has its own lock, which serialises appends from all of its loggers.
    /// </summary>
    private readonly object _lock = new();

    public FileLoggerProvider(IOptionsMonitor<FileLoggerOptions> options)
    {
        _options = options;
    }

    public ILogger CreateLogger(string categoryName) => new FileLogger(this, categoryName);

    public void Dispose()
    {
        GC.SuppressFinalize(this);
    }

    private void Write(string categoryName, LogLevel logLevel, string message, Exception? exception)
    {
        // Options are read again for each message, so changes in configuration apply to the next
        // line.
        FileLoggerOptions options = _options.CurrentValue;
        string line = string.Format(
            CultureInfo.InvariantCulture,
            "{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}: {3}{4}",
            DateTime.Now,
            logLevel,
            categoryName,
            message,
            exception is null ? string.Empty : Environment.NewLine + exception);

        lock (_lock)
        {
            // The name is computed on every write, so messages after midnight go to a new day's
            // file.
            string fileName = LogDirectoryParser.GetLogFileName(options.LogDirectory, options.FileNamePrefix, options.FileNamePostfix);
            _ = Directory.CreateDirectory(Path.GetDirectoryName(fileName)!);
            System.IO.File.AppendAllText(fileName, line + Environment.NewLine);
        }
    }

    private sealed class FileLogger(FileLoggerProvider provider, string categoryName) : ILogger
    {
        public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;

        /// <summary>
        /// All levels except None pass here, so minimum levels come only from the filters
        /// registered for the provider.
        /// </summary>
        public bool IsEnabled(LogLevel logLevel) => logLevel != LogLevel.None;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
        {
            if (IsEnabled(logLevel))
            {
                // An exception is passed both to the formatter and to Write, which adds it on the
                // next line.
                provider.Write(categoryName, logLevel, formatter(state, exception), exception);
            }
        }
    }
}

[ProviderAlias("Errors")]
public sealed class ErrorsFileLoggerProvider(IOptionsMonitor<ErrorsFileLoggerOptions> options) : FileLoggerProvider(options);

[ProviderAlias("Warnings")]
public sealed class WarningsFileLoggerProvider(IOptionsMonitor<WarningsFileLoggerOptions> options) : FileLoggerProvider(options);

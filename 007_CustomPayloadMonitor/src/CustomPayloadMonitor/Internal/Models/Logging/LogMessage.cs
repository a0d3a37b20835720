using System;

using Microsoft.Extensions.Logging;

using Stat.Diagnostics;

namespace CustomPayloadMonitor.Internal.Models.Logging;

/// <summary>
///     General purpose log message.
/// </summary>
internal sealed class LogMessage
{
    /// <summary>
    /// Date and time are kept as preformatted text and printed verbatim, never parsed.
    /// </summary>
    private readonly string _dateTime;
    private readonly Exception _exception;
    private readonly string _message;

    /// <summary>
    ///     Specific constructor.
    /// </summary>
    /// <param name="loggerName">Logger name. May not be null or empty.</param>
    /// <param name="message">Message. May not be null or empty.</param>
    /// <param name="logLevel">Log level.</param>
    /// <param name="dateTime">String describing date and time.</param>
    /// <param name="exception">Exception (optional).</param>
    internal LogMessage(string loggerName, string message, LogLevel logLevel, string dateTime, Exception exception = null)
    {
        LoggerName = Check.NotNull(loggerName, nameof(loggerName));
        _message = Check.NotNull(message, nameof(message));
        LogLevel = logLevel;
        _dateTime = Check.NotNull(dateTime, nameof(dateTime));
        // The exception is the only optional input and may stay null, so ToString tests it before
        // reading Message.
        _exception = exception;
    }

    /// <summary>
    ///     Logger name.
    /// </summary>
    internal string LoggerName { get; }

    /// <summary>
    ///     Log level.
    /// </summary>
    /// <remarks>
    ///     Same as <see cref="LogLevel"/> originally sent by <see cref="Microsoft.Extensions.Logging"/>.
    /// </remarks>
    internal LogLevel LogLevel { get; }

    /// <summary>
    ///     String conversion.
    /// </summary>
    [System.ComponentModel.Localizable(false)]
    public override string ToString()
    {
        // A whitespace-only message yields an empty string instead of a bracketed line. Only the
        // exception's Message is appended, not its stack trace or inner exceptions.
        if (!string.IsNullOrWhiteSpace(_message))
            return _exception == null
                ? $"[{_dateTime}>{LoggerName}] {_message}"
                : $"[{_dateTime}>{LoggerName}] {_message} Error: {_exception.Message}";

        return string.Empty;
    }
}

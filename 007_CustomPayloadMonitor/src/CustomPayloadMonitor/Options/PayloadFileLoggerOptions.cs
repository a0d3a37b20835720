using Stat.Logging.File.Options;

namespace CustomPayloadMonitor.Options
{
    /// <summary>
    /// Same as base <see cref="FileLoggerOptions" />.
    /// </summary>
    public sealed class PayloadFileLoggerOptions : FileLoggerOptions
    {
    }
}

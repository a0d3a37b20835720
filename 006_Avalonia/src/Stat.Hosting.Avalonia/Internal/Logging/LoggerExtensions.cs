/*
 * Logs the program-stop message to an ILogger, through a cached LoggerMessage delegate, and to
 * GenericHost's static UI logger.
 */
using Microsoft.Extensions.Logging;

using Stat.Hosting.Avalonia.Properties;

using System.ComponentModel;

namespace Stat.Hosting.Avalonia.Internal.Logging;

[Localizable(false)]
internal static class LoggerExtensions
{
    private static readonly Action<ILogger, Exception?> s_programStopError
       = LoggerMessage.Define(LogLevel.Critical, new EventId(0, nameof(ProgramStopError)), Resources.LogProgramStopError);

    internal static void ProgramStopError(this ILogger logger, Exception? exception = null)
    {
        s_programStopError(logger, exception);
        // The UI copy is logged at Error rather than Critical, under category APP.
        GenericHost.UserInterfaceLogger.WriteMessageLog(category: "APP", Resources.LogProgramStopError, LogLevel.Error, exception);
    }
}

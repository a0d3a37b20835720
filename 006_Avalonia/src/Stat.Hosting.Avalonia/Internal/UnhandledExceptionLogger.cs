/*
 * Handles process-wide unhandled and unobserved task exceptions by logging them through
 * GenericHost's static loggers. It also appends them to an errors file whose directory and name
 * parts GenericHost reads from configuration.
 */
using Stat.Hosting.Avalonia.Internal.Logging;
using Stat.Hosting.Avalonia.Properties;
using Stat.Logging.File;

using System.ComponentModel;

namespace Stat.Hosting.Avalonia.Internal;

internal static class UnhandledExceptionLogger
{
    internal static void UnhandledExceptionTrapper(object sender, UnhandledExceptionEventArgs e)
    {
        _ = sender;

        // A thrown non-Exception object becomes null, so the stop message is still logged but
        // nothing is written to file.
        var exception = e?.ExceptionObject as Exception;
        GenericHost.LoggerInstance.ProgramStopError(exception);
        LogExceptionToFile(exception);

        // When the runtime is not already terminating, the process is ended with exit code 1.
        if (e is not null && e.IsTerminating)
        {
            // runtime is terminating the process
            return;
        }

        Environment.Exit(exitCode: 1);
    }

    internal static void TaskSchedulerUnhandledExceptionTrapper(object? sender, UnobservedTaskExceptionEventArgs? e)
    {
        _ = sender;

        if (e is null)
        {
            return;
        }

        // Marking the exception observed stops it escalating; only the first inner exception is
        // logged.
        e.SetObserved();

        if (e.Exception?.InnerException is { } ie)
        {
            GenericHost.LoggerInstance.ProgramStopError(ie);
            LogExceptionToFile(ie);
        }
    }

    [Localizable(false)]
    internal static void LogExceptionToFile(Exception? exception)
    {
        if (exception is null)
        {
            return;
        }

        // The directory is relative to the current directory that GenericHost set.
        _ = Directory.CreateDirectory(GenericHost.ErrorsDirectory);

        using StreamWriter writer = File.AppendText(
            LogDirectoryParser.GetLogFileName(GenericHost.ErrorsDirectory, GenericHost.ErrorsFileNamePrefix, GenericHost.ErrorsFileNamePostfix));

        writer.WriteLine(exception);
        writer.WriteLine(Resources.LogProgramStopError);
    }
}

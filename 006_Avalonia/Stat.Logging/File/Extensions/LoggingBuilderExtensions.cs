using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Configuration;

using Stat.Logging.File.Internal;
using Stat.Logging.File.Options;

namespace Stat.Logging.File.Extensions;

public static class LoggingBuilderExtensions
{
    /// <summary>
    /// All messages into the log file that the section "Logging:File" configures.
    /// </summary>
    public static ILoggingBuilder AddFile(this ILoggingBuilder builder) => builder.AddFileProvider<FileLoggerProvider, FileLoggerOptions>(LogLevel.Trace);

    /// <summary>
    /// Errors and worse into the log file that the section "Logging:Errors" configures.
    /// </summary>
    public static ILoggingBuilder AddErrorsFile(this ILoggingBuilder builder) => builder.AddFileProvider<ErrorsFileLoggerProvider, ErrorsFileLoggerOptions>(LogLevel.Error);

    /// <summary>
    /// Warnings and worse into the log file that the section "Logging:Warnings" configures.
    /// </summary>
    public static ILoggingBuilder AddWarningsFile(this ILoggingBuilder builder) => builder.AddFileProvider<WarningsFileLoggerProvider, WarningsFileLoggerOptions>(LogLevel.Warning);

    private static ILoggingBuilder AddFileProvider<TProvider, TOptions>(this ILoggingBuilder builder, LogLevel minimumLevel)
        where TProvider : FileLoggerProvider
        where TOptions : FileLoggerOptions
    {
        builder.AddConfiguration();
        builder.Services.TryAddEnumerable(ServiceDescriptor.Singleton<ILoggerProvider, TProvider>());
        LoggerProviderOptions.RegisterProviderOptions<TOptions, TProvider>(builder.Services);
        return builder.AddFilter<TProvider>(null, minimumLevel);
    }
}

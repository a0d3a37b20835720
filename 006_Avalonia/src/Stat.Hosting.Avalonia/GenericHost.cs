/*
 * Builds, starts and holds one process-wide generic host for an Avalonia app, and sets up error
 * logging around it. CreateHostAsync first moves the current directory to a per-user, per-version
 * data folder. It then lets the caller prepare settings files there and builds the host, with this
 * class's configuration, logging and services applied before the caller's callbacks. After the
 * build it routes Avalonia logging into the host and swaps the static null loggers for real ones,
 * which the exception handlers read. Call CreateHostAsync before GetHostInstance or
 * InitializeUserInterfaceLogger.
 */
using Avalonia;
using Avalonia.Logging;

using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

using Stat.Hosting.Avalonia.Extensions;
using Stat.Hosting.Avalonia.Internal;
using Stat.Hosting.Avalonia.Internal.Logging;
using Stat.Logging;
using Stat.Logging.File;
using Stat.Logging.File.Extensions;

using System.ComponentModel;
using System.Reflection;

namespace Stat.Hosting.Avalonia;

public static class GenericHost
{
    /// <summary>
    /// The default relative file path for host settings file.
    /// </summary>
    private const string HostSettingsFileName = "hostsettings.json";

    /// <summary>
    /// The default relative file path for application settings file.
    /// </summary>
    private const string ApplicationSettingsFileName = "appsettings.json";

    /// <summary>
    /// Directory for errors logs.
    /// </summary>
    [Localizable(false)]
    internal static string ErrorsDirectory { get; private set; } = "FilesRepository/Logs/Errors/";

    /// <summary>
    /// File name prefix for errors log file.
    /// </summary>
    [Localizable(false)]
    internal static string ErrorsFileNamePrefix { get; private set; } = "Errors_";

    /// <summary>
    /// File name postfix for errors log file.
    /// </summary>
    [Localizable(false)]
    internal static string ErrorsFileNamePostfix { get; private set; } = "_Log.log";

    /// <summary>
    /// Provides logger instance.
    /// </summary>
    internal static ILogger LoggerInstance { get; private set; } = NullLogger.Instance;

    /// <summary>
    /// Provides UI logger instance.
    /// </summary>
    internal static IUserInterfaceLogger UserInterfaceLogger { get; private set; } = NullUserInterfaceLogger.Instance;

    /// <summary>
    /// Environment variables key prefix.
    /// </summary>
    private static string EnvironmentVariablesPrefix { get; set; } = string.Empty;

    /// <summary>
    /// Set only by CreateHostAsync; it stays null if Build throws, but is set if only StartAsync
    /// fails.
    /// </summary>
    private static IHost? s_hostInstance;

    public static IHost GetHostInstance()
    {
        // Validate.NotNull guards against use before CreateHostAsync has assigned the host or
        // after a failed build.
        return Diagnostics.Validate.NotNull(s_hostInstance);
    }

    /// <summary>
    /// Call once: each call adds another subscription to both events, so each exception would then
    /// be logged again.
    /// </summary>
    public static void SetUnhandledExceptionTrapper()
    {
        AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionLogger.UnhandledExceptionTrapper;
        TaskScheduler.UnobservedTaskException += UnhandledExceptionLogger.TaskSchedulerUnhandledExceptionTrapper;
    }

    public static async Task CreateHostAsync(
        string[] args,
        Action<HostBuilderContext, ILoggingBuilder> configureLogging,
        Action<HostBuilderContext, IServiceCollection> configureServices,
        Func<Task> configureSettingsFilesAsync,
        Func<string> environmentVariablesPrefixProvider,
        Assembly entryAssembly)
    {
        _ = Diagnostics.Check.NotNull(args);
        _ = Diagnostics.Check.NotNull(configureLogging);
        _ = Diagnostics.Check.NotNull(configureServices);
        _ = Diagnostics.Check.NotNull(configureSettingsFilesAsync);

        // The prefix is read here, before any configuration runs, because ConfigureHost and
        // ConfigureApp both use it.
        EnvironmentVariablesPrefix = Diagnostics.Check.NotNull(environmentVariablesPrefixProvider).Invoke();

        _ = Diagnostics.Check.NotNull(entryAssembly);

        // Must come before the settings callback and the build, because the content root, both
        // JSON base paths and the relative errors directory resolve against the current directory.
        ConfigCurrentDirectory(entryAssembly);

        // This runs outside the try block, so an exception from the callback reaches the caller
        // instead of being logged here.
        await configureSettingsFilesAsync().ConfigureAwait(true);

        try
        {
            // This class's logging and service setup runs before the caller's, so caller
            // registrations come later and can add to or override them. A missing
            // hostsettings.json makes Build throw, and the catch below logs it.
            s_hostInstance = new HostBuilder()
                .UseContentRoot(Directory.GetCurrentDirectory())
                .ConfigureHostConfiguration(configurationBuilder =>
                {
                    ConfigureHost(configurationBuilder, args);
                })
                .ConfigureAppConfiguration(ConfigureApp)
                .ConfigureLogging(ConfigureLogging)
                .ConfigureLogging(configureLogging)
                .ConfigureServices(ConfigureServices)
                .ConfigureServices(configureServices)
                .UseDefaultServiceProvider(ConfigureServiceProvider)
                .Build();

            // Routes Avalonia's internal logging through the host; GetRequiredService throws if no
            // ILogSink was registered, which lands in the catch below.
            Logger.Sink = s_hostInstance.Services.GetRequiredService<ILogSink>();

            // Keeps the NullLogger if no ILoggerFactory is registered.
            LoggerInstance = s_hostInstance.Services.GetService<ILoggerFactory>()?.CreateLogger(typeof(GenericHost)) ?? LoggerInstance;

            // ConfigureAwait(true) resumes on the captured context, such as the UI thread.
            await s_hostInstance.StartAsync(CancellationToken.None).ConfigureAwait(true);
        }
        catch (Exception exception)
        {
            // If the failure came before the logger swap, LoggerInstance is still the NullLogger
            // and the file write is the only record; the exception is not rethrown.
            LoggerInstance.ProgramStopError(exception);
            UnhandledExceptionLogger.LogExceptionToFile(exception);
        }
    }

    /// <summary>
    /// Until this is called, ProgramStopError sends UI messages to the null logger. It keeps the
    /// current logger when the host is missing or registers no IUserInterfaceLogger.
    /// </summary>
    public static void InitializeUserInterfaceLogger()
    {
        UserInterfaceLogger = s_hostInstance?.Services.GetService<IUserInterfaceLogger>() ?? UserInterfaceLogger;
    }

    private static void ConfigCurrentDirectory(Assembly entryAssembly)
    {
        // Example: with assembly name A and informational version V, the folder is
        // {ApplicationData}/A/V; a missing name or version becomes an empty string, which
        // Path.Combine omits.
        string folderPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            entryAssembly.GetName().Name ?? string.Empty,
            entryAssembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion ?? string.Empty);

        // CreateDirectory does nothing when the folder exists, so repeated runs reuse it.
        _ = Directory.CreateDirectory(folderPath);
        Directory.SetCurrentDirectory(folderPath);
    }

    [Localizable(false)]
    private static void ConfigureHost(IConfigurationBuilder hostConfigurationBuilder, string[] args)
    {
        // Sources added later override earlier ones: prefixed variables and hostsettings.json win
        // over command-line arguments, which win over DOTNET_ variables.
        _ = hostConfigurationBuilder.AddEnvironmentVariables(prefix: "DOTNET_");

        // args was checked for null by the caller, so this only skips the provider for an empty
        // array.
        if (args is { Length: > 0 })
        {
            _ = hostConfigurationBuilder.AddCommandLine(args);
        }

        // hostsettings.json is required and not reloaded; an empty EnvironmentVariablesPrefix adds
        // every environment variable.
        _ = hostConfigurationBuilder
        .SetBasePath(Directory.GetCurrentDirectory())
        .AddEnvironmentVariables(EnvironmentVariablesPrefix)
        .AddJsonFile(HostSettingsFileName, optional: false, reloadOnChange: false);
    }

    [Localizable(false)]
    private static void ConfigureApp(HostBuilderContext hostBuilderContext, IConfigurationBuilder appConfigurationBuilder)
    {
        // Later sources win, so appsettings.{EnvironmentName}.json overrides appsettings.json,
        // which overrides prefixed variables; for environment Development the optional file is
        // appsettings.Development.json. Both files reload on change.
        _ = appConfigurationBuilder
            .SetBasePath(Directory.GetCurrentDirectory())
            .AddEnvironmentVariables(EnvironmentVariablesPrefix)
            .AddJsonFile(ApplicationSettingsFileName, optional: false, reloadOnChange: true)
            .AddJsonFile($"appsettings.{hostBuilderContext.HostingEnvironment?.EnvironmentName}.json", optional: true, reloadOnChange: true);
    }

    [Localizable(false)]
    private static void ConfigureLogging(HostBuilderContext hostBuilderContext, ILoggingBuilder loggingBuilder)
    {
        // Each Logging:Errors value replaces its static default only when present and not
        // whitespace. They are set here, during the build, because LogExceptionToFile reads them
        // later.
        string? logDirectory = hostBuilderContext.Configuration.GetSection("Logging")?.GetSection("Errors")?["LogDirectory"];
        if (false == string.IsNullOrWhiteSpace(logDirectory))
        {
            ErrorsDirectory = LogDirectoryParser.ParseLogDirectory(logDirectory);
        }

        string? logFileNamePrefix = hostBuilderContext.Configuration.GetSection("Logging")?.GetSection("Errors")?["FileNamePrefix"];
        if (false == string.IsNullOrWhiteSpace(logFileNamePrefix))
        {
            ErrorsFileNamePrefix = logFileNamePrefix;
        }

        string? logFileNamePostfix = hostBuilderContext.Configuration.GetSection("Logging").GetSection("Errors")["FileNamePostfix"];
        if (false == string.IsNullOrWhiteSpace(logFileNamePostfix))
        {
            ErrorsFileNamePostfix = logFileNamePostfix;
        }

        // Binds levels and filters from the Logging section before providers are added.
        _ = loggingBuilder.AddConfiguration(hostBuilderContext.Configuration.GetSection("Logging"));

        // The Debug provider is added only in the Development environment.
        if (hostBuilderContext.HostingEnvironment.IsDevelopment())
        {
            _ = loggingBuilder.AddDebug();
        }

        _ = loggingBuilder.Services.AddAvaloniaLogSink("AvaloniaLogSinkOptions");
        _ = loggingBuilder.AddFile().AddErrorsFile().AddWarningsFile();
    }

    private static void ConfigureServices(HostBuilderContext hostBuilderContext, IServiceCollection serviceCollection)
    {
        // TryAddSingleton adds NullLifetime only if no IHostLifetime is registered yet; a later
        // registration from the caller's callback is the one resolved.
        serviceCollection
            .Configure<HostOptions>(hostBuilderContext.Configuration.GetSection("HostOptions"))
            .TryAddSingleton<IHostLifetime, NullLifetime>();
    }

    private static void ConfigureServiceProvider(HostBuilderContext hostBuilderContext, ServiceProviderOptions serviceProviderOptions)
    {
        bool isDevelopment = hostBuilderContext.HostingEnvironment.IsDevelopment();
        // Scope and build-time validation run only in Development, surfacing wrong lifetimes and
        // missing dependencies when the host is built.
        serviceProviderOptions.ValidateScopes = serviceProviderOptions.ValidateOnBuild = isDevelopment;
    }
}

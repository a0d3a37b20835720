/*
 * Registers options that can be rewritten to a settings file, and wires the Avalonia log sink into
 * dependency injection. Each method adds a configuration source for its options type. It then uses
 * TryAdd, so the writer, validator and ILogSink singletons are registered only by the first call
 * for that service type. Later calls still stack their Configure actions. These run in
 * registration order when the options are first built, so the last one to set a property wins.
 */
using System;
using System.ComponentModel;
using Avalonia.Logging;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;
using Stat.Hosting.Avalonia.Internal;
using Stat.Hosting.Avalonia.Options;

namespace Stat.Hosting.Avalonia.Extensions;

[Localizable(false)]
public static class ServiceCollectionExtensions
{

    /// <summary>
    /// Binds TOptions to the section and registers an IWritableOptions writer that is given the
    /// target file name, which defaults to appsettings.json.
    /// </summary>
    public static IServiceCollection ConfigureWritable<TOptions>(this IServiceCollection serviceCollection,
        IConfigurationSection section, string file = "appsettings.json")
        where TOptions : class, new()
    {
        serviceCollection.Configure<TOptions>(section);
        // The factory runs only on first resolve, so IHostEnvironment need only be registered by
        // then; GetRequiredService throws otherwise. Only section.Key, the last path segment,
        // reaches the writer, so for a section at "App:Theme" it receives "Theme".
        serviceCollection.TryAddSingleton<IWritableOptions<TOptions>>(provider =>
        {
            var environment = provider.GetRequiredService<IHostEnvironment>();
            var options = provider.GetRequiredService<IOptionsMonitor<TOptions>>();
            return new WritableOptions<TOptions>(environment, options, section.Key, file);
        });

        return serviceCollection;
    }

    public static IServiceCollection ConfigureWritable<TOptions, TValidationImplementation>
        (this IServiceCollection serviceCollection, IConfigurationSection section, string file = "appsettings.json")
        where TOptions : class, new()
        where TValidationImplementation : class, IValidateOptions<TOptions>
    {
        serviceCollection.Configure<TOptions>(section);
        serviceCollection.TryAddSingleton<IWritableOptions<TOptions>>(provider =>
        {
            var environment = provider.GetRequiredService<IHostEnvironment>();
            var options = provider.GetRequiredService<IOptionsMonitor<TOptions>>();
            return new WritableOptions<TOptions>(environment, options, section.Key, file);
        });
        // TryAdd is skipped when any IValidateOptions<TOptions> is already registered, so a
        // validator added earlier for the same type keeps this one out.
        serviceCollection.TryAddSingleton<IValidateOptions<TOptions>,TValidationImplementation>();

        return serviceCollection;
    }

    /// <summary>
    /// Uses fixed defaults, Information level and Areas set to null, without reading configuration.
    /// </summary>
    public static IServiceCollection AddAvaloniaLogSink(this IServiceCollection serviceCollection)
    {
        serviceCollection.AddOptions<AvaloniaLogSinkOptions>()
            .Configure(options =>
            {
                options.LogEventLevel = LogEventLevel.Information;
                options.Areas = null;
            });
        serviceCollection.TryAddSingleton<IValidateOptions<AvaloniaLogSinkOptions>, ValidateAvaloniaLogSinkOptions>();
        serviceCollection.TryAddSingleton<ILogSink, AvaloniaLogSink>();
        return serviceCollection;
    }
    
    public static IServiceCollection AddAvaloniaLogSink(this IServiceCollection serviceCollection, IConfiguration namedConfigurationSection)
    {
        serviceCollection.Configure<AvaloniaLogSinkOptions>(namedConfigurationSection);    
        serviceCollection.TryAddSingleton<IValidateOptions<AvaloniaLogSinkOptions>, ValidateAvaloniaLogSinkOptions>();
        serviceCollection.TryAddSingleton<ILogSink, AvaloniaLogSink>();
        return serviceCollection;
    }
    
    public static IServiceCollection AddAvaloniaLogSink(this IServiceCollection serviceCollection, string configSectionPath)
    {
        // Only this overload adds ValidateOnStart, so invalid values fail when the host starts
        // instead of when the options value is first requested. The rules here come from data
        // annotations on the options type.
        serviceCollection.AddOptions<AvaloniaLogSinkOptions>()
            .BindConfiguration(configSectionPath)
            .ValidateDataAnnotations()
            .ValidateOnStart();
        serviceCollection.TryAddSingleton<IValidateOptions<AvaloniaLogSinkOptions>, ValidateAvaloniaLogSinkOptions>();
        serviceCollection.TryAddSingleton<ILogSink, AvaloniaLogSink>();
        return serviceCollection;
    }

    public static IServiceCollection AddAvaloniaLogSink(this IServiceCollection serviceCollection, Action<AvaloniaLogSinkOptions> setupAction)
    {
        serviceCollection.Configure(setupAction);
        serviceCollection.TryAddSingleton<IValidateOptions<AvaloniaLogSinkOptions>, ValidateAvaloniaLogSinkOptions>();
        serviceCollection.TryAddSingleton<ILogSink, AvaloniaLogSink>();
        return serviceCollection;
    }
    
    /// <summary>
    /// The delegate reads the given instance when the options are built, not at this call, so
    /// changes made to that object before the first resolve are picked up.
    /// </summary>
    public static IServiceCollection AddAvaloniaLogSink(this IServiceCollection serviceCollection, AvaloniaLogSinkOptions avaloniaLogSinkOptions)
    {
        serviceCollection.AddOptions<AvaloniaLogSinkOptions>()
            .Configure(options =>
            {
                options.LogEventLevel = avaloniaLogSinkOptions.LogEventLevel;
                options.Areas = avaloniaLogSinkOptions.Areas;
            });
        serviceCollection.TryAddSingleton<IValidateOptions<AvaloniaLogSinkOptions>, ValidateAvaloniaLogSinkOptions>();
        serviceCollection.TryAddSingleton<ILogSink, AvaloniaLogSink>();
        return serviceCollection;
    }
}

/*
 * Sets up and runs the desktop application around a generic host. Main installs an exception trap
 * and builds the host from the logging, service, settings-file and environment-prefix callbacks
 * below. It then runs the Avalonia UI until the main window closes, and finally stops and disposes
 * the same host. Before the host reads configuration, the settings step makes sure three JSON
 * files exist in the working directory and parse. Any file that is missing or will not parse is
 * rewritten from the copy embedded in the assembly. The service step registers services,
 * view-models and views in one container, so the UI resolves its parts from the host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.Messaging;
using CustomPayloadMonitor.Internal.Logging;
using CustomPayloadMonitor.Internal.Services;
using CustomPayloadMonitor.Internal.Services.FirmwareUpdater;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Configuration;
using Stat.Diagnostics;
using Stat.Hosting.Avalonia;

namespace CustomPayloadMonitor.Internal;

internal static class Program
{
    // Initialization code. Don't use any Avalonia, third - party APIs or any
    // SynchronizationContext - reliant code before AppMain is called: things aren't initialized
    // yet and stuff might break.
    [STAThread]
    internal static async Task Main(string[] args)
    {
        // The trap is installed first, so failures while the host is built are also caught.
        GenericHost.SetUnhandledExceptionTrapper();

        // This blocks instead of awaiting. Main then stays on its original STA thread until
        // Avalonia starts. An await here could resume on a thread-pool thread, because no
        // SynchronizationContext exists yet. The host receives Environment.GetCommandLineArgs(),
        // whose first element is the executable path, while Avalonia receives only args.
        GenericHost
                .CreateHostAsync(Environment.GetCommandLineArgs(), ConfigureLogging, ConfigureServices, ConfigureSettingsFilesAsync, GetEnvironmentVariablesPrefix, Assembly.GetExecutingAssembly())
                .GetAwaiter().GetResult();

        // This blocks until the lifetime ends; with OnMainWindowClose that happens when the main
        // window closes. Only then does control reach the host shutdown below.
        ClassicDesktopStyleApplicationLifetimeExtensions.StartWithClassicDesktopLifetime(BuildAvaloniaApp(), args, ShutdownMode.OnMainWindowClose);

        // The UI has finished by now, so the thread that this continuation runs on no longer
        // matters. StopAsync has to complete before Dispose releases the host's services.
        await GenericHost.GetHostInstance().StopAsync().ConfigureAwait(false);
        GenericHost.GetHostInstance().Dispose();
    }

    private static AppBuilder BuildAvaloniaApp()
    {
        return AppBuilder.Configure<App>()
                         .UsePlatformDetect();
    }


    /// <summary>
    /// The host uses this prefix for environment variables. A variable counts only if its name
    /// starts with this exact text.
    /// </summary>
    private static string GetEnvironmentVariablesPrefix()
    {
        return "QUAMENEX_CPM_";
    }

    /// <summary>
    /// All three tasks are started before any is awaited, so the file checks run at the same time;
    /// each one touches a different file. They are awaited in order. If the first one throws, the
    /// later ones are not awaited here.
    /// </summary>
    private static async Task ConfigureSettingsFilesAsync()
    {
        Assembly entryAssembly = Assembly.GetExecutingAssembly();
        string[] resourceNames = entryAssembly.GetManifestResourceNames();

        // Applicable only to stand-alone targets - read settings from embedded stream and save it to file for future usage.
        Task hostSettingsTask = SetupHostSettingsFileAsync(entryAssembly, resourceNames);
        Task applicationSettingsTask = SetupApplicationSettingsFileAsync(entryAssembly, resourceNames);
        Task payloadMetadataSettingsTask = SetupPayloadMetadataSettingsFileAsync(entryAssembly, resourceNames);

        await hostSettingsTask.ConfigureAwait(false);
        await applicationSettingsTask.ConfigureAwait(false);
        await payloadMetadataSettingsTask.ConfigureAwait(false);
    }

    /// <summary>
    /// The file is a relative path, so it is looked up in the current working directory. A valid
    /// existing file is left untouched, which keeps user edits across runs.
    /// </summary>
    private static async Task SetupHostSettingsFileAsync(Assembly entryAssembly, IEnumerable<string> resourceNames)
    {
        if (File.Exists("hostsettings.json"))
        {
            try
            {
                // The result is discarded; the parse serves only as a validity test. Any
                // exception, including an I/O error, is caught below.
                HostOptions? hostOptions = JsonSerializer.Deserialize<HostOptions>(await File.ReadAllTextAsync("hostsettings.json").ConfigureAwait(false), Constants.JsonSerializerOptionsInstance);
            }
            catch
            {
                // The broken file is deleted, then re-created from the embedded copy.
                File.Delete("hostsettings.json");
                await CreateSettingsFileAsync(entryAssembly, resourceNames, "hostsettings.json").ConfigureAwait(false);
            }
        }
        else
        {
            await CreateSettingsFileAsync(entryAssembly, resourceNames, "hostsettings.json").ConfigureAwait(false);
        }
    }

    private static async Task SetupApplicationSettingsFileAsync(Assembly entryAssembly, IEnumerable<string> resourceNames)
    {
        if (File.Exists("appsettings.json"))
        {
            try
            {
                // Deserializing to a dictionary accepts any JSON object, whatever its keys hold. A
                // JSON array or a scalar value throws and so triggers recreation. The literal null
                // returns null without throwing, so such a file is kept.
                Dictionary<string, object>? applicationSettings = JsonSerializer.Deserialize<Dictionary<string, object>>(await File.ReadAllTextAsync("appsettings.json").ConfigureAwait(false),
                                                                                                                          Constants.JsonSerializerOptionsInstance);
            }
            catch
            {
                File.Delete("appsettings.json");
                await CreateSettingsFileAsync(entryAssembly, resourceNames, "appsettings.json").ConfigureAwait(false);
            }
        }
        else
        {
            await CreateSettingsFileAsync(entryAssembly, resourceNames, "appsettings.json").ConfigureAwait(false);
        }
    }

    /// <summary>
    /// This follows the same check-or-recreate pattern as the two methods above, for the payload
    /// metadata file.
    /// </summary>
    private static async Task SetupPayloadMetadataSettingsFileAsync(Assembly entryAssembly, IEnumerable<string> resourceNames)
    {
        if (File.Exists("PayloadMetadata.json"))
        {
            try
            {
                Dictionary<string, object>? payloadMetadataSettings = JsonSerializer.Deserialize<Dictionary<string, object>>(await File.ReadAllTextAsync("PayloadMetadata.json").ConfigureAwait(false),
                    Constants.JsonSerializerOptionsInstance);
            }
            catch
            {
                File.Delete("PayloadMetadata.json");
                await CreateSettingsFileAsync(entryAssembly, resourceNames, "PayloadMetadata.json").ConfigureAwait(false);
            }
        }
        else
        {
            await CreateSettingsFileAsync(entryAssembly, resourceNames, "PayloadMetadata.json").ConfigureAwait(false);
        }
    }

    /// <summary>
    /// This copies the embedded resource whose name ends with settingsFileName into a new file of
    /// that name in the working directory.
    /// </summary>
    private static async Task CreateSettingsFileAsync(Assembly entryAssembly, IEnumerable<string> resourceNames, string settingsFileName)
    {
        // The match ignores case and uses only the end of the name. For example,
        // "CustomPayloadMonitor.appsettings.json" matches "appsettings.json". Single throws if no
        // resource name matches or if more than one does.
        Stream? manifestResourceStream = entryAssembly.GetManifestResourceStream(resourceNames.Single(rn =>
            rn.EndsWith(settingsFileName, StringComparison.InvariantCultureIgnoreCase)));

        Validate.NotNull(manifestResourceStream, nameof(manifestResourceStream));

        // The resource stream is disposed when the method exits, and ConfigureAwait(false) also
        // covers that disposal.
        await using ConfiguredAsyncDisposable configuredResourceStream = manifestResourceStream.ConfigureAwait(false);

        // File.Create truncates an existing file of the same name. The await using below makes
        // sure this stream is flushed and closed before the method completes.
        FileStream fileStream = File.Create(settingsFileName);
        await using ConfiguredAsyncDisposable configuredFileStream = fileStream.ConfigureAwait(false);
        await manifestResourceStream.CopyToAsync(fileStream).ConfigureAwait(false);
    }

    /// <summary>
    /// TryAddEnumerable skips the provider if the same implementation type is already registered,
    /// so repeated setup cannot add it twice. RegisterProviderOptions binds
    /// PayloadFileLoggerOptions from the logging configuration section for this provider.
    /// </summary>
    private static void ConfigureLogging(HostBuilderContext hostBuilderContext, ILoggingBuilder loggingBuilder)
    {
        // Register a PayloadFileLoggerProvider with settings sourced from the hosting environment's configuration object.
        loggingBuilder.Services.TryAddEnumerable(ServiceDescriptor.Singleton<ILoggerProvider, PayloadFileLoggerProvider>());
        LoggerProviderOptions.RegisterProviderOptions<Options.PayloadFileLoggerOptions, PayloadFileLoggerProvider>(loggingBuilder.Services);
    }

    /// <summary>
    /// Every TryAdd call leaves an existing registration for the same service type in place, so the
    /// first registration wins. Singleton view-models keep their state for the app's lifetime.
    /// Views, and the view-models for individual settings and widgets, are transient, so each
    /// resolve creates a new instance with its own state.
    /// </summary>
    private static void ConfigureServices(HostBuilderContext hostBuilderContext, IServiceCollection serviceCollection)
    {
        // Both services are built from the Shell singleton. Resolving either one therefore creates
        // Shell, together with its dependencies, if it does not exist yet.
        serviceCollection.TryAddSingleton<IClipboardService>(c => new ClipboardService(c.GetRequiredService<Views.Pages.Shell>()));
        serviceCollection.TryAddSingleton<IFilesService>(c => new FilesService(c.GetRequiredService<Views.Pages.Shell>()));
        serviceCollection.TryAddSingleton<IMetadataProviderService, MetadataProviderService>();
        serviceCollection.TryAddSingleton<IHashPasswordService, HashPasswordService>();
        serviceCollection.TryAddSingleton<ISettingsService, SettingsService>();
        serviceCollection.TryAddSingleton<ITcpConnectionService, TcpConnectionService>();
        serviceCollection.TryAddSingleton<ITcpConnectionDemoSkyHubService, TcpConnectionDemoSkyHubService>();
        serviceCollection.TryAddSingleton<IFactoryService, FactoryService>();
        serviceCollection.TryAddSingleton<ICommandSenderService, CommandSenderService>();
        // This line registers a hosted service rather than a TryAdd singleton, so it is tied to
        // the host's start and stop. The return value is discarded on purpose.
        _ = serviceCollection.AddHostedService<DemoSkyHubService>();
        serviceCollection.TryAddSingleton<ISshClientService, SshClientService>();

        serviceCollection.TryAddSingleton<ViewModels.Pages.ShellViewModel>();
        // INavigationService is forwarded to the ShellViewModel singleton, so both service types
        // resolve to the same object.
        serviceCollection.TryAddSingleton<INavigationService>(serviceProvider => serviceProvider.GetRequiredService<ViewModels.Pages.ShellViewModel>());
        serviceCollection.TryAddSingleton<Views.Pages.Shell>();
        
        serviceCollection.TryAddSingleton<ViewModels.ConnectionStatusViewModel>();
        serviceCollection.TryAddTransient<Views.ConnectionStatusView>();

        serviceCollection.TryAddSingleton<ViewModels.LinkViewModel>();
        serviceCollection.TryAddTransient<Views.LinkView>();
        
        serviceCollection.TryAddSingleton<ViewModels.PayloadControlViewModel>();
        serviceCollection.TryAddTransient<Views.PayloadControlView>();
        
        serviceCollection.TryAddSingleton<ViewModels.Pages.PageStartViewModel>();
        serviceCollection.TryAddTransient<Views.Pages.PageStartView>();
        
        serviceCollection.TryAddSingleton<ViewModels.Pages.PageSettingsViewModel>();
        serviceCollection.TryAddTransient<Views.Pages.PageSettingsView>();
        
        serviceCollection.TryAddSingleton<ViewModels.Pages.PageToolsViewModel>();
        serviceCollection.TryAddTransient<Views.Pages.PageToolsView>();
        
        serviceCollection.TryAddSingleton<ViewModels.Pages.PageWidgetsViewModel>();
        serviceCollection.TryAddTransient<Views.Pages.PageWidgetsView>();
        
        serviceCollection.TryAddSingleton<ViewModels.Pages.PagePayloadsViewModel>();
        serviceCollection.TryAddTransient<Views.Pages.PagePayloadsView>();
        
        serviceCollection.TryAddSingleton<ViewModels.Tools.ManageLogsViewModel>();
        serviceCollection.TryAddTransient<Views.Tools.ManageLogsView>();
        
        serviceCollection.TryAddSingleton<ViewModels.Tools.SkyHubViewModel>();
        serviceCollection.TryAddTransient<Views.Tools.SkyHubView>();
        
        serviceCollection.TryAddSingleton<ViewModels.Tools.LicenseToolViewModel>();
        serviceCollection.TryAddTransient<Views.Tools.LicenseToolView>();
        
        serviceCollection.TryAddSingleton<ViewModels.LogViewModel>();
        // The UI logger interface resolves to the single LogViewModel instance. Entries written
        // through it therefore reach the view-model that backs LogView.
        serviceCollection.TryAddSingleton<Stat.Logging.IUserInterfaceLogger>(serviceProvider => serviceProvider.GetRequiredService<ViewModels.LogViewModel>());
        serviceCollection.TryAddTransient<Views.LogView>();
        
        serviceCollection.TryAddSingleton<ViewModels.Settings.SkyHubSettingsViewModel>();
        serviceCollection.TryAddTransient<Views.Settings.SkyHubSettingsView>();
        
        serviceCollection.TryAddSingleton<ViewModels.Settings.QuamenexSettingsViewModel>();
        serviceCollection.TryAddTransient<Views.Settings.QuamenexSettingsView>();
        
        serviceCollection.TryAddTransient<ViewModels.Settings.SettingBoolViewModel>();
        serviceCollection.TryAddTransient<Views.Settings.SettingBoolView>();

        serviceCollection.TryAddTransient<ViewModels.Settings.SettingDoubleViewModel>();
        serviceCollection.TryAddTransient<Views.Settings.SettingDoubleView>();

        serviceCollection.TryAddTransient<ViewModels.Settings.SettingStringViewModel>();
        serviceCollection.TryAddTransient<Views.Settings.SettingStringView>();

        serviceCollection.TryAddTransient<ViewModels.Settings.SettingSelectViewModel>();
        serviceCollection.TryAddTransient<Views.Settings.SettingSelectView>();

        serviceCollection.TryAddTransient<ViewModels.Settings.SettingCustomSelectViewModel>();
        serviceCollection.TryAddTransient<Views.Settings.SettingCustomSelectView>();

        // SettingsViewModel is registered without a matching view, unlike the pairs around it.
        serviceCollection.TryAddTransient<ViewModels.Settings.SettingsViewModel>();
        serviceCollection.TryAddTransient<ViewModels.Settings.WidgetSettingsViewModel>();
        serviceCollection.TryAddTransient<Views.Settings.WidgetSettingsView>();

        serviceCollection.TryAddTransient<ViewModels.Settings.GprSettingsViewModel>();
        serviceCollection.TryAddTransient<Views.Settings.GprSettingsView>();

        serviceCollection.TryAddTransient<ViewModels.Widgets.GprWidgetViewModel>();
        serviceCollection.TryAddTransient<Views.Widgets.GprWidgetView>();

        serviceCollection.TryAddTransient<ViewModels.Settings.GrasshopperSettingsViewModel>();
        serviceCollection.TryAddTransient<Views.Settings.GrasshopperSettingsView>();

        serviceCollection.TryAddTransient<ViewModels.Widgets.GrasshopperWidgetViewModel>();
        serviceCollection.TryAddTransient<Views.Widgets.GrasshopperWidgetView>();

        serviceCollection.TryAddTransient<ViewModels.Settings.ObstacleAvoidanceSettingsViewModel>();
        serviceCollection.TryAddTransient<Views.Settings.ObstacleAvoidanceSettingsView>();

        serviceCollection.TryAddTransient<ViewModels.Widgets.ObstacleAvoidanceWidgetViewModel>();
        serviceCollection.TryAddTransient<Views.Widgets.ObstacleAvoidanceWidgetView>();

        serviceCollection.TryAddTransient<ViewModels.Settings.ScalarSettingsViewModel>();
        serviceCollection.TryAddTransient<Views.Settings.ScalarSettingsView>();

        serviceCollection.TryAddTransient<ViewModels.Widgets.ScalarWidgetViewModel>();
        serviceCollection.TryAddTransient<Views.Widgets.ScalarWidgetView>();

        serviceCollection.TryAddTransient<ViewModels.Settings.ScalarMinMaxSettingsViewModel>();
        serviceCollection.TryAddTransient<Views.Settings.ScalarMinMaxSettingsView>();

        serviceCollection.TryAddTransient<ViewModels.Widgets.ScalarExtendedWidgetViewModel>();
        serviceCollection.TryAddTransient<Views.Widgets.ScalarExtendedWidgetView>();

        serviceCollection.TryAddTransient<ViewModels.Settings.TerrainFollowingSettingsViewModel>();
        serviceCollection.TryAddTransient<Views.Settings.TerrainFollowingSettingsView>();

        serviceCollection.TryAddTransient<ViewModels.Widgets.TerrainFollowingWidgetViewModel>();
        serviceCollection.TryAddTransient<Views.Widgets.TerrainFollowingWidgetView>();

        serviceCollection.TryAddTransient<ViewModels.Settings.UniversalSettingsViewModel>();
        serviceCollection.TryAddTransient<Views.Settings.UniversalSettingsView>();

        serviceCollection.TryAddTransient<ViewModels.Widgets.UniversalWidgetViewModel>();
        serviceCollection.TryAddTransient<Views.Widgets.UniversalWidgetView>();

        serviceCollection.TryAddTransient<ViewModels.Dialogs.DialogViewModel>();
        serviceCollection.TryAddTransient<Views.Dialogs.DialogView>();
        serviceCollection.TryAddTransient<Views.Dialogs.ChangelogView>();

        serviceCollection.TryAddTransient<ViewModels.Dialogs.UpdateDialogViewModel>();
        serviceCollection.TryAddTransient<Views.Dialogs.UpdateDialogView>();

        // The keys come from nameof, so renaming either installer class also changes the string
        // that callers must pass to resolve it.
        serviceCollection.TryAddKeyedTransient<IFirmwareInstaller, DownloadAndInstallOnVersion3>(nameof(DownloadAndInstallOnVersion3));
        serviceCollection.TryAddKeyedTransient<IFirmwareInstaller, InstallOnVersion3>(nameof(InstallOnVersion3));
    }
}

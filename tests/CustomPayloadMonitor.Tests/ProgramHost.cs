using System.Reflection;

using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Controls.Platform;
using Avalonia.Headless;
using Avalonia.Platform.Storage;

using CustomPayloadMonitor.Internal;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Services;
using CustomPayloadMonitor.ViewModels.Pages;
using CustomPayloadMonitor.Views.Pages;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

using Stat.Hosting.Avalonia;
using Xunit;

[assembly: Avalonia.Headless.AvaloniaTestApplication(typeof(CustomPayloadMonitor.Tests.ProgramHost))]
[assembly: Avalonia.Headless.AvaloniaTestIsolation(Avalonia.Headless.AvaloniaTestIsolationLevel.PerAssembly)]
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CustomPayloadMonitor.Tests;

/// <summary>
/// The program's host, built once as Program builds it, in a fresh HOME whose settings put the SkyHub on this machine;
/// and the headless Avalonia application of the program.
/// </summary>
public static class ProgramHost
{
    /// <summary>
    /// Built on first use, once for the whole assembly, since isolation is per assembly.
    /// </summary>
    private static readonly Lazy<IHost> s_host = new(Create);

    internal static IHost Host => s_host.Value;

    internal static IServiceProvider Services => Host.Services;

    /// <summary>The program's working folder.</summary>
    internal static string Folder { get; private set; } = string.Empty;

    /// <summary>The program's App with a desktop lifetime, so App makes the Shell its main window as it does at start; the file pickers answer from <see cref="FilePicker"/>.</summary>
    public static AppBuilder BuildAvaloniaApp()
    {
        var builder = AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions())
            .With<IStorageProviderFactory>(new FilePicker())
            .AfterSetup(builder => { _ = Host; }); // built before App takes the Shell from its services
        // The headless session sets the application up without a lifetime, and AppBuilder takes one only through its own start.
        typeof(AppBuilder).GetField("_lifetime", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(builder, new ClassicDesktopStyleApplicationLifetime());
        return builder;
    }

    /// <summary>Shows the main window on its Start page.</summary>
    internal static Shell OpenShell()
    {
        // Runs on every call. The Shell window is shared across tests, so it is shown only if
        // hidden.
        Services.GetRequiredService<ShellViewModel>().InitialSetup();
        var shell = (Shell)App.Current!.DesktopLifetime!.MainWindow!;
        if (!shell.IsVisible)
        {
            shell.Show();
        }

        return shell;
    }

    private static IHost Create()
    {
        // A fresh HOME and XDG_CONFIG_HOME keep the program's settings inside a temp folder.
        string home = Directory.CreateTempSubdirectory("cpm-tests-").FullName;
        Environment.SetEnvironmentVariable("HOME", home);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, ".config"));
        // Must be the folder the program reads its settings from, or the seeded file goes unread.
        Folder = Path.Combine(home, ".config", "quamenex-cpm", "1.0.0");
        _ = Directory.CreateDirectory(Folder);
        // Written before the host starts, so the program finds these settings at its first read.
        SeedSettings(Folder);

        GenericHost.SetUnhandledExceptionTrapper();
        Type program = typeof(App).Assembly.GetType("CustomPayloadMonitor.Internal.Program")!;
        // Program's private static methods, found by name. A rename fails here with a
        // NullReferenceException.
        T Method<T>(string name) where T : Delegate => program.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static)!.CreateDelegate<T>();
        // Off the UI thread: the host's start continues on the thread it began on.
        Task.Run(() => GenericHost.CreateHostAsync(
            [],
            Method<Action<HostBuilderContext, ILoggingBuilder>>("ConfigureLogging"),
            Method<Action<HostBuilderContext, IServiceCollection>>("ConfigureServices"),
            Method<Func<Task>>("ConfigureSettingsFilesAsync"),
            Method<Func<string>>("GetEnvironmentVariablesPrefix"),
            program.Assembly)).GetAwaiter().GetResult();
        return GenericHost.GetHostInstance();
    }

    /// <summary>The SkyHub and the QuameNex server on this machine, as run.sh seeds them.</summary>
    private static void SeedSettings(string folder)
    {
        var hash = new HashPasswordService();
        string Encrypted(string password) => Convert.ToBase64String(hash.Encrypt(password));
        // With $$, single braces stay JSON and {{ }} interpolate, e.g. "Port": 2222. Passwords are
        // stored only as encrypted base64.
        File.WriteAllText(Path.Combine(folder, "SettingsDefinition.json"), $$"""
            { "Settings": [
              { "$type": "SkyHubSettings", "EncryptedPassword": "{{Encrypted("skyhub")}}", "User": "skyhub", "IpAddress": "127.0.0.1",
                "Port": {{TestPorts.SkyHubSsh}}, "TelemetryPort": {{TestPorts.SkyHubTelemetry}}, "CommandsPort": {{TestPorts.SkyHubCommands}}, "Identifier": { "Id": "Sky Hub", "DisplayName": "Sky Hub" } },
              { "$type": "QuamenexSettings", "EncryptedPassword": "{{Encrypted("admin")}}", "User": "admin", "Host": "127.0.0.1", "Port": {{TestPorts.Quamenex}},
                "Identifier": { "Id": "QuameNex", "DisplayName": "QuameNex" } },
              { "$type": "ManageLogsSettings", "TargetPath": "{{folder}}", "Identifier": { "Id": "ManageLogsSettings", "DisplayName": "ManageLogsSettings" } },
              { "$type": "ApplicationWindow", "Identifier": { "Id": "ApplicationWindow", "DisplayName": "ApplicationWindow" } },
              { "$type": "WidgetsList", "Identifier": { "Id": "WidgetsList", "DisplayName": "WidgetsList" } }
            ] }
            """);
    }
}

/// <summary>The loopback ports the tests give the stand-ins.</summary>
internal static class TestPorts
{
    internal const int SkyHubSsh = 2222;
    internal const int SkyHubTelemetry = 17001;
    internal const int SkyHubCommands = 17002;
    internal const int Quamenex = 13334;
}

/// <summary>Waits for a condition while the UI thread's queued work runs.</summary>
internal static class Ui
{
    internal static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
    {
        var deadline = DateTime.UtcNow.AddMilliseconds(milliseconds);
        while (DateTime.UtcNow < deadline)
        {
            // The tests run on the UI thread, so its queued work runs only here, before each
            // check.
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();
            try
            {
                if (condition())
                {
                    return true;
                }
            }
            catch (InvalidOperationException)
            {
                // the program changed a collection that the condition reads: look again
            }
            catch (NullReferenceException)
            {
                // the same, caught half-way
            }

            // Polls every 50 ms. The wait can overrun the deadline by one poll plus the
            // condition's own time.
            Thread.Sleep(50);
        }

        // Returns false rather than throwing; callers assert on it.
        return false;
    }

    /// <summary>Answers the confirmation dialog that the program opens next.</summary>
    internal static void Answer(bool accepted)
    {
        var shell = ProgramHost.Services.GetRequiredService<Views.Pages.Shell>();
        Assert.True(WaitFor(() => shell.OwnedWindows.OfType<Views.Dialogs.DialogView>().Any()));
        // Only the first open dialog is answered.
        var dialog = shell.OwnedWindows.OfType<Views.Dialogs.DialogView>().First();
        ((ViewModels.Dialogs.DialogViewModel)dialog.DataContext!).CloseCommand.Execute(new DialogCloseResult { DialogWindow = dialog, Accepted = accepted });
        // Waits until it is closed, so the next Answer cannot find the same dialog.
        Assert.True(WaitFor(() => !shell.OwnedWindows.Contains(dialog)));
    }
}

/// <summary>
/// The user in the program's file pickers: each picker takes the next of <see cref="Choices"/>, a path or none (cancelled).
/// Avalonia lets no user code implement its storage interfaces, so a DispatchProxy answers for them; other calls find nothing.
/// </summary>
internal class FilePicker : DispatchProxy, IStorageProviderFactory
{
    /// <summary>
    /// Static and shared by all tests: a choice left unused is taken by a later picker.
    /// </summary>
    internal static readonly Queue<string?> Choices = new();

    private string _path = string.Empty;

    public IStorageProvider CreateProvider(TopLevel topLevel) => Create<IStorageProvider, FilePicker>();

    /// <summary>
    /// An empty queue or a null choice gives an empty list, as a cancelled picker does. get_Path
    /// needs an absolute path.
    /// </summary>
    protected override object? Invoke(MethodInfo? targetMethod, object?[]? args) => targetMethod!.Name switch
    {
        "get_CanOpen" => true,
        nameof(IStorageProvider.OpenFilePickerAsync) => Later<IReadOnlyList<IStorageFile>>(
            Choices.TryDequeue(out string? path) && path != null ? [Chosen(path)] : []),
        "get_Path" => new Uri(_path),
        "get_Name" => Path.GetFileName(_path),
        _ when targetMethod.ReturnType == typeof(bool) => false,
        _ when targetMethod.ReturnType.IsGenericType => typeof(FilePicker).GetMethod(nameof(Later), BindingFlags.NonPublic | BindingFlags.Static)!
            .MakeGenericMethod(targetMethod.ReturnType.GetGenericArguments()[0]).Invoke(null, [null]),
        _ => null,
    };

    /// <summary>The answer a moment later, off the UI thread, as a real picker gives it.</summary>
    private static async Task<T> Later<T>(T value)
    {
        // ConfigureAwait(false) makes the answer arrive off the UI thread.
        await Task.Delay(10).ConfigureAwait(false);
        return value;
    }

    private static IStorageFile Chosen(string path)
    {
        var file = Create<IStorageFile, FilePicker>();
        ((FilePicker)(object)file)._path = path;
        return file;
    }
}

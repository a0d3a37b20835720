/*
 * Sets up the desktop application once Avalonia has loaded: it removes the data-annotations
 * validator, builds the shell view-model and window from the generic host's services, and restores
 * the saved window size and position. The view-model is resolved and set up before the shell
 * window is created, configured and given it as data context. On exit, settings are saved and the
 * start page's connection is closed before the process is killed. Every service comes from the
 * same host instance through `GenericHost.GetHostInstance()`.
 */
using System;
using System.Linq;
using System.Reflection;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Data.Core.Plugins;
using Avalonia.Markup.Xaml;
using Avalonia.Platform;
using Avalonia.Themes.Simple;
using Avalonia.Threading;
using CustomPayloadMonitor.Internal.Models.Logging;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.ViewModels.Pages;
using CustomPayloadMonitor.Views.Pages;
using Microsoft.Extensions.DependencyInjection;
using Stat.Diagnostics;
using Stat.Hosting.Avalonia;

namespace CustomPayloadMonitor.Internal;

/// <summary>
/// The Avalonia application.
/// </summary>
internal sealed partial class App : Avalonia.Application
{
    /// <summary>
    /// Current application instance.
    /// </summary>
    internal static new App? Current => Avalonia.Application.Current as App;

    /// <summary>
    /// The UI thread default desktop-style application lifetime.
    /// </summary>
    /// <remarks>
    /// The property should be used to access the application's life cycle and methods. 
    /// </remarks>
    internal IClassicDesktopStyleApplicationLifetime? DesktopLifetime => ApplicationLifetime as IClassicDesktopStyleApplicationLifetime;

    /// <summary>
    /// The window state is read through the UI dispatcher synchronously, so this property can be
    /// called from any thread. It is false when there is no desktop lifetime or no main window.
    /// </summary>
    internal bool Minimized => Dispatcher.UIThread.Invoke(() => DesktopLifetime?.MainWindow?.WindowState is WindowState.Minimized);

    /// <summary>
    /// Initializes the object.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Is called when the application is finished loading.
    /// </para>
    /// <para>Avalonia invokes this method automatically</para>
    /// </remarks>
    public override void Initialize() => AvaloniaXamlLoader.Load(this);

    /// <summary>
    /// Finishes the UI thread initialization.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Creates the view-model instance and associates it with the view.
    /// </para>
    /// Invokes the overridden method defined in the parent class.
    /// <para>Avalonia invokes this method automatically after <see cref="Initialize"/> method or other init methods</para>
    /// </remarks>
    public override void OnFrameworkInitializationCompleted()
    {
        // Line below is needed to remove Avalonia data validation.
        // Without this line you will get duplicate validations from both
        // Avalonia and CT

        foreach (var plugin in BindingPlugins.DataValidators.OfType<DataAnnotationsValidationPlugin>().ToArray())
        {
            // The validators are copied with ToArray first, because removing items from a
            // collection while enumerating it directly would throw.
            _ = BindingPlugins.DataValidators.Remove(plugin);
        }

        base.OnFrameworkInitializationCompleted();

        // Under any lifetime other than the classic desktop one, for example a single-view
        // lifetime, no window is created and nothing below runs.
        if (DesktopLifetime is null)
        {
            return;
        }
        DesktopLifetime.ShutdownMode = ShutdownMode.OnMainWindowClose;
        var viewmodel = GenericHost.GetHostInstance().Services.GetRequiredService<ShellViewModel>();
        // The view-model is fully set up before the shell window exists, so the window binds to a
        // prepared instance when its data context is assigned.
        viewmodel.InitialSetup();

        var shell = GenericHost.GetHostInstance().Services.GetRequiredService<Shell>();
        SetApplicationWindowSettings(shell);
        shell.DataContext = viewmodel;

        DesktopLifetime.MainWindow = shell;
        // Hooked only after the main window is assigned, so saving and disconnecting run only for
        // sessions that reached a window.
        DesktopLifetime.Exit += AppOnExit;
        GenericHost.InitializeUserInterfaceLogger();

        // The result is discarded; resolving the service here only makes the container construct
        // it at startup.
        _ = GenericHost.GetHostInstance().Services.GetRequiredService<IFactoryService>();
    }

    /// <summary>
    /// The order matters: settings are saved and the connection is closed before Kill ends the
    /// process. Kill is the last step, and any exception it throws is swallowed.
    /// </summary>
    private static void AppOnExit(object? sender, ControlledApplicationLifetimeExitEventArgs e)
    {
        GenericHost.GetHostInstance().Services.GetRequiredService<ISettingsService>().SaveSettings();
        GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().connection.CloseConnection();
        try
        {
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
        catch { }
    }


    /// <summary>
    /// The window is sized from the stored ApplicationWindow settings. The stored position is
    /// reused only on Windows, and only when it lies inside the combined working area of all
    /// screens; otherwise the window is centered.
    /// </summary>
    private static void SetApplicationWindowSettings(Window mainWindow)
    {
        // A default WindowPosition supplies the "never saved" coordinates that the stored position
        // is compared against.
        var noSettings = new WindowPosition();

        var applicationWindow = GenericHost
            .GetHostInstance()
            .Services.GetRequiredService<ISettingsService>()
            .GetSettings<ApplicationWindow>(nameof(ApplicationWindow));

        Validate.NotNull(applicationWindow, nameof(applicationWindow));

        var primaryScreen = mainWindow.Screens.Primary ?? mainWindow.Screens.ScreenFromVisual(mainWindow);
        Validate.NotNull(primaryScreen, nameof(primaryScreen));
        int maxWidth = primaryScreen.WorkingArea.Position.X + primaryScreen.WorkingArea.Width;
        int minHeight = primaryScreen.WorkingArea.Position.Y;
        int minWidth = primaryScreen.WorkingArea.Position.X;
        int maxHeight = primaryScreen.WorkingArea.Position.Y + primaryScreen.WorkingArea.Height;
        // The bounds are widened to the box around every screen's working area. Example: primary
        // at (0,0) sized 1920x1040 and a second at (-1280,0) sized 1280x1000 gives x from -1280 to
        // 1920 and y from 0 to 1040.
        if (mainWindow.Screens.All.Count > 1)
        {
            foreach (var screen in mainWindow.Screens.All)
            {
                maxWidth = Math.Max(screen.WorkingArea.Position.X + screen.WorkingArea.Width, maxWidth);
                minHeight = Math.Min(screen.WorkingArea.Position.Y, minHeight);
                minWidth = Math.Min(screen.WorkingArea.Position.X, minWidth);
                maxHeight = Math.Max(screen.WorkingArea.Position.Y + screen.WorkingArea.Height, maxHeight);
            }
        }
        if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows))
        {
            // Only the top-left corner is tested. A position whose X or Y equals the default value
            // counts as unsaved and leads to centering.
            if (applicationWindow.WindowPosition.PositionX != noSettings.PositionX
           && applicationWindow.WindowPosition.PositionY != noSettings.PositionY
           && applicationWindow.WindowPosition.PositionX <= maxWidth
           && applicationWindow.WindowPosition.PositionX >= minWidth
           && applicationWindow.WindowPosition.PositionY <= maxHeight
           && applicationWindow.WindowPosition.PositionY >= minHeight
            )
            {
                mainWindow.Position = new PixelPoint(
                    applicationWindow.WindowPosition.PositionX,
                    applicationWindow.WindowPosition.PositionY);
            }
            else
            {
                mainWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
        } 
        else
        {
            mainWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }
        
        mainWindow.Height = applicationWindow.WindowSize.Height;
        mainWindow.Width = applicationWindow.WindowSize.Width;
        // The title includes the entry assembly's informational version, and falls back to the
        // constant default when the attribute or assembly is absent.
        mainWindow.Title = Properties.Resources.ApplicationTitle(System.Reflection.Assembly.GetEntryAssembly()?.GetCustomAttribute<System.Reflection.AssemblyInformationalVersionAttribute>()?.InformationalVersion ?? Constants.DefaultEntryAssemblyInformationalVersion);
    }
}

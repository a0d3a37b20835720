/*
 * Builds the Avalonia app with platform detection, debug-output logging and ReactiveUI support,
 * then runs it under a classic desktop lifetime.
 */
using Avalonia;
using Avalonia.Logging.Serilog;
using Avalonia.ReactiveUI;

namespace CustomPayloadMonitor
{
    class Program
    {
        public static void Main(string[] args) => BuildAvaloniaApp()
            .StartWithClassicDesktopLifetime(args);

        public static AppBuilder BuildAvaloniaApp()
            => AppBuilder.Configure<App>()
                .UsePlatformDetect()
                .LogToDebug().UseReactiveUI();
    }
}

using System.Text.Json;

using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using Avalonia.VisualTree;

using CustomPayloadMonitor.Internal.Services;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.ViewModels.Pages;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

using Xunit;

namespace CustomPayloadMonitor.Tests.Program;

public class ShellTests
{
    private static T Shown<T>(Window shell) where T : Control
    {
        // Queued dispatcher jobs and a layout pass are run so that views created by navigation
        // exist before the tree is searched.
        Dispatcher.UIThread.RunJobs();
        shell.UpdateLayout();
        return shell.GetVisualDescendants().OfType<T>().First();
    }

    [AvaloniaFact]
    public void Shell_ShowsEachPageWithItsOwnView()
    {
        Window shell = ProgramHost.OpenShell();
        var navigation = ProgramHost.Services.GetRequiredService<INavigationService>();

        Assert.StartsWith("QuameNex Payload Monitor v", shell.Title);
        Assert.Same(
            ProgramHost.Services.GetRequiredService<PageStartViewModel>().Link.Links,
            Shown<Views.Pages.PageStartView>(shell).GetVisualDescendants().OfType<ComboBox>().First().ItemsSource);

        navigation.NavigateToStartPage();
        // The last combo box lists the creatable widget types. The count matches the one in
        // DemoModeTests.
        Assert.Equal(7, ((IEnumerable<string>)Shown<Views.Pages.PageWidgetsView>(shell).GetVisualDescendants().OfType<ComboBox>().Last().ItemsSource!).Count());

        navigation.NavigateToSettingsPage(null!);
        Assert.Contains(Shown<Views.Pages.PageSettingsView>(shell).GetVisualDescendants().OfType<TextBlock>(), t => t.Text == "Sky Hub");

        navigation.NavigateToToolsPage(string.Empty);
        Assert.Equal(["Logs", "Manage SkyHub", "License"], (IEnumerable<string>)Shown<Views.Pages.PageToolsView>(shell).GetVisualDescendants().OfType<ComboBox>().First().ItemsSource!);

        navigation.NavigateToPayloadsPage();
        Assert.NotNull(Shown<Views.Pages.PagePayloadsView>(shell).GetVisualDescendants().OfType<Views.Settings.SettingsView>().FirstOrDefault());
        navigation.NavigateBack();
    }

    [AvaloniaFact]
    public void EveryPanelAndTool_ResolvesToItsOwnView()
    {
        var factory = new NavigationPageFactory();
        // Select runs lazily inside the foreach, so each DisplayedTool is read right after its
        // tool is selected.
        var viewModels = ProgramHost.Services.GetRequiredService<IFactoryService>().SettingsViewModels.Cast<object>()
            .Concat(new[] { "Logs", "Manage SkyHub", "License" }.Select(tool =>
            {
                var tools = ProgramHost.Services.GetRequiredService<PageToolsViewModel>();
                tools.SelectedTool = tool;
                return (object)tools.DisplayedTool;
            }));

        foreach (object viewModel in viewModels)
        {
            Control view = factory.Build(viewModel);
            // Rule checked here: a view model named XViewModel maps to a view named XView,
            // ignoring case.
            Assert.Equal(viewModel.GetType().Name.Replace("ViewModel", "View"), view.GetType().Name, StringComparer.OrdinalIgnoreCase);
            Assert.Same(viewModel, view.DataContext);
        }
    }

    [Fact]
    public void FirstRun_WritesEveryDefaultEntry_AndThePasswordsOnlyEncrypted()
    {
        var logger = ProgramHost.Services.GetRequiredService<ILogger<SettingsService>>();
        string previous = Directory.GetCurrentDirectory();
        string folder = Directory.CreateTempSubdirectory().FullName;
        // The service reads and writes SettingsDefinition.json in the current directory, so an
        // empty temporary directory stands for a first run. The directory is restored in finally
        // because it is process-wide.
        Directory.SetCurrentDirectory(folder);
        try
        {
            var service = new SettingsService(new HashPasswordService(), logger);
            Assert.NotNull(service.GetSettings<SkyHubSettings>("Sky Hub"));
            service.GetSettings<SkyHubSettings>("Sky Hub").Password = "root-secret";
            service.SaveSettings();
        }
        finally
        {
            Directory.SetCurrentDirectory(previous);
        }

        string json = File.ReadAllText(Path.Combine(folder, "SettingsDefinition.json"));
        var types = JsonDocument.Parse(json).RootElement.GetProperty("Settings").EnumerateArray().Select(s => s.GetProperty("$type").GetString());
        // Defaults are written in this fixed order.
        Assert.Equal(["SkyHubSettings", "QuamenexSettings", "ManageLogsSettings", "ApplicationWindow", "WidgetsList"], types);
        Assert.DoesNotContain("root-secret", json);
        // No plain "Password" property is written, and neither is the password text itself.
        Assert.DoesNotContain("\"Password\"", json);
        Assert.Contains("10.1.0.1", json);
    }
}

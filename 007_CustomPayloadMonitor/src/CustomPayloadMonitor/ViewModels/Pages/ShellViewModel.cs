/*
 * Serves as the application's navigation service by replacing the observable Content with page
 * view models taken from the service provider. Each forward navigation records the page being
 * left, so NavigateBack can step back one page. Going back from the widgets page always lands on
 * the start page. InitialSetup sets the start page and resolves the other page view models up
 * front. The shell also exposes the log view model and stores window settings through the settings
 * service.
 */
using System;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Navigation;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Properties;
using CustomPayloadMonitor.ViewModels.Pages;
using CustomPayloadMonitor.ViewModels.Settings;
using Microsoft.Extensions.DependencyInjection;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Pages;

internal sealed partial class ShellViewModel : ViewModelBase, INavigationService
{
    private readonly IServiceProvider _serviceProvider;
    private readonly ISettingsService _settingsService;
    
    /// <summary>
    /// The page now shown. Each forward navigation copies it into _previousPage before changing it.
    /// </summary>
    public NavigationPage CurrentPage { get; private set; }

    [ObservableProperty]
    private LogViewModel _logContent;

    [ObservableProperty]
    private ObservableObject _content;

    [ObservableProperty]
    private bool _backEnabled = true;

    [ObservableProperty]
    private bool _navigateToSettingsPageEnabled = true;

    [ObservableProperty]
    private bool _navigateToStartPageEnabled = true;

    [ObservableProperty]
    private bool _navigateToToolsPageEnabled = true;

    [ObservableProperty]
    private bool _navigateToPayloadsPageEnabled = true;

    /// <summary>
    /// The page NavigateBack returns to. It swaps with CurrentPage on each back step, so repeated
    /// backs toggle between two pages, except that leaving the widgets page first resets it to
    /// Start.
    /// </summary>
    private NavigationPage _previousPage;

    public ShellViewModel(IServiceProvider serviceProvider, ISettingsService settingsService, LogViewModel logViewModel)
    {
        _serviceProvider = Check.NotNull(serviceProvider);
        _settingsService = Check.NotNull(settingsService);
        LogContent = Check.NotNull(logViewModel);

        // An empty placeholder until InitialSetup or a navigation sets a page.
        Content = new ViewModelBase();
    }

    /// <summary>
    /// Despite its name, this shows the widgets page and sets CurrentPage to Widgets.
    /// </summary>
    public void NavigateToStartPage()
    {
        _previousPage = CurrentPage;
        CurrentPage = NavigationPage.Widgets;

        Content = _serviceProvider.GetRequiredService<PageWidgetsViewModel>();
    }

    public void NavigateBack()
    {
        // Example: Start, then Tools, then Widgets. Going back lands on Start, not Tools. A second
        // back returns to Widgets, because the page left is stored as the new back target.
        if (CurrentPage == NavigationPage.Widgets)
        {
            //Disable double back
            _previousPage = NavigationPage.Start;
        }

        // The page being left is captured before the switch changes CurrentPage, and it becomes
        // the next back target.
        NavigationPage pageCurrent = CurrentPage;

        switch (_previousPage)
        {
            case NavigationPage.Payloads:
                Content = _serviceProvider.GetRequiredService<PagePayloadsViewModel>();
                CurrentPage = NavigationPage.Payloads;
                break;

            case NavigationPage.Widgets:
                Content = _serviceProvider.GetRequiredService<PageWidgetsViewModel>();
                CurrentPage = NavigationPage.Widgets;
                break;

            // Going back to Settings lands on Start instead, so going back never reopens the
            // settings page.
            case NavigationPage.Settings:
            case NavigationPage.Start:
                Content = _serviceProvider.GetRequiredService<PageStartViewModel>();
                CurrentPage = NavigationPage.Start;
                break;

            case NavigationPage.Tools:
                Content = _serviceProvider.GetRequiredService<PageToolsViewModel>();
                CurrentPage = NavigationPage.Tools;
                break;

            // Throws for any page value the switch does not list.
            default:
                throw new ArgumentOutOfRangeException(Resources.ErrorNavigationBack);
        }

        _previousPage = pageCurrent;
    }

    public void NavigateToSettingsPage(Identifier identifier)
    {
        _previousPage = CurrentPage;
        CurrentPage = NavigationPage.Settings;
        
        PageSettingsViewModel pageSettingsViewModel = _serviceProvider.GetRequiredService<PageSettingsViewModel>();
        
        // A null identifier, or one that matches no settings view model, keeps whatever settings
        // were displayed before.
        if (identifier != null)
        {
            // SingleOrDefault throws if more than one settings view model has this identifier.
            BaseSettingsViewModel? setting = pageSettingsViewModel.SettingsViewModels.SingleOrDefault(svm => svm.Identifier == identifier);

            if (setting != null)
            {
                pageSettingsViewModel.DisplayedSettings = setting;
            }
        }
        
        Content = pageSettingsViewModel;
    }

    public void NavigateToToolsPage(string toolsName)
    {
        Check.NotNull(toolsName);
        _previousPage = CurrentPage;
        CurrentPage = NavigationPage.Tools;

        // An empty or whitespace name leaves the previously selected tool in place.
        if (!string.IsNullOrWhiteSpace(toolsName))
        {
            _serviceProvider.GetRequiredService<PageToolsViewModel>().SelectedTool = toolsName;
        }
        
        Content = _serviceProvider.GetRequiredService<PageToolsViewModel>();
        // Refreshes the displayed tool after the tools page becomes the content.
        _serviceProvider.GetRequiredService<PageToolsViewModel>().DisplayedTool.Refresh();
    }

    public void NavigateToPayloadsPage()
    {
        _previousPage = CurrentPage;
        CurrentPage = NavigationPage.Payloads;

        Content = _serviceProvider.GetRequiredService<PagePayloadsViewModel>();
    }

    internal void InitialSetup()
    {
        CurrentPage = NavigationPage.Start;
        Content = _serviceProvider.GetRequiredService<PageStartViewModel>();
        // These results are discarded. Resolving the widgets page runs its constructor, which
        // restores saved widgets and starts following the selected vehicle.
        _serviceProvider.GetRequiredService<PageWidgetsViewModel>();
        _serviceProvider.GetRequiredService<PageToolsViewModel>();
        _serviceProvider.GetRequiredService<PagePayloadsViewModel>();
    }

    internal void SaveApplicationWindowSettings(ApplicationWindow applicationWindow)
    {
        // A null window is ignored rather than passed to the settings service.
        if (applicationWindow == null)
        {
            return;
        }

        _settingsService.AddUpdateSettings(applicationWindow);
    }
}

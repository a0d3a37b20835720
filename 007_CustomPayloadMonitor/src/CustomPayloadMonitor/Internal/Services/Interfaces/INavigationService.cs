/*
 * Tracks the current page and which navigation actions are enabled. Callers can set the enabled
 * flags, but CurrentPage is read-only. Settings navigation takes an Identifier and tools
 * navigation takes a name.
 */
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Navigation;

namespace CustomPayloadMonitor.Internal.Services.Interfaces;
internal interface INavigationService
{
    
    bool BackEnabled { get; set; }
    bool NavigateToSettingsPageEnabled { get; set; }
    bool NavigateToStartPageEnabled { get; set; }   
    bool NavigateToToolsPageEnabled { get; set; }
    bool NavigateToPayloadsPageEnabled { get; set; }
    NavigationPage CurrentPage { get; }

    void NavigateBack();
    void NavigateToSettingsPage(Identifier identifier);
    void NavigateToStartPage();
    void NavigateToToolsPage(string toolsName);
    void NavigateToPayloadsPage();
}

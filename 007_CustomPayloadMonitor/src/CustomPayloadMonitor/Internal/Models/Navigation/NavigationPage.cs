/*
 * Names the pages that CurrentPage in the navigation service can report.
 */
namespace CustomPayloadMonitor.Internal.Models.Navigation;
internal enum NavigationPage
{
    Start,
    Settings,
    Tools,
    Widgets,
    Payloads,
}

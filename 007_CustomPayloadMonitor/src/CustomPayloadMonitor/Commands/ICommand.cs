/*
 * Contract for objects that report a command's name and descriptive information as strings.
 */
namespace CustomPayloadMonitor.Commands;

internal interface ICommand
{
    string CommandInfo();
    string CommandName();
}

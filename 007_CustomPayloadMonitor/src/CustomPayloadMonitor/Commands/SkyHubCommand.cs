/*
 * Base for command types. Subclasses set Command and Data, and most fill Data by calling
 * ConvertToCommandData in their constructors.
 */
using System;

namespace CustomPayloadMonitor.Commands;

public abstract class SkyHubCommand: ICommand
{
    protected SkyHubCommand()
    {
    }

    public Commands Command { get; protected set; }
    public string Data { get; protected set; }

    public abstract string CommandInfo();

    protected abstract string ConvertToCommandData();

    public string CommandName()
    {
        // A value that is not a named member yields an empty name.
        return Enum.GetName(typeof(Commands), Command) ?? "";
    }
}

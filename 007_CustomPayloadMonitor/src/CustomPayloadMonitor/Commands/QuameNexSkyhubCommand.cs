using System;

namespace CustomPayloadMonitor.Commands
{
    /// <summary>
    ///     Base abstract class for command to QuameNex Skyhub.
    /// </summary>
    /// <seealso cref="ICommand"/>
    public abstract class QuameNexSkyhubCommand : ICommand
    {
        /// <summary>Command for execution.</summary>
        /// <value>Value of <see cref="Commands"/> defines what command will be executed.</value>
        public Commands Command { get; protected set; }

        /// <summary>Value data for commands</summary>
        public string Data { get; protected set; }

        /// <summary>
        ///     Returns command information in human readable format.
        /// </summary>
        /// <returns>Command information in string format</returns>
        public abstract string CommandInfo();

        /// <summary>
        /// Gives the enum member name of Command, or an empty string when Command holds a number
        /// with no named member, such as a cast integer.
        /// </summary>
        public string CommandName()
        {
            return Enum.GetName(typeof(Commands), Command) ?? "";
        }

        /// <summary>
        ///     Converts value data from command to command data value.
        /// </summary>
        /// <returns>Command data in string format.</returns>
        protected abstract string ConvertToCommandData();
    }
}

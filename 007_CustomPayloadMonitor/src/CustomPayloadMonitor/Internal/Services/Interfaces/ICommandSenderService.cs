/*
 * Sends a SkyHubCommand under a logger category and vehicle id, returning a bool.
 */
using CustomPayloadMonitor.Commands;

namespace CustomPayloadMonitor.Internal.Services.Interfaces;
internal interface ICommandSenderService
{
    bool SendCommand(string loggerCategory, int vehicleId, SkyHubCommand command);
}

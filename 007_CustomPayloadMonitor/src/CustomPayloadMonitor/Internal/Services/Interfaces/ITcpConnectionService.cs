/*
 * Connects asynchronously, sends string commands, and passes vehicle lists to the
 * VehicleListChanged delegate; assigning that property replaces any earlier handler.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using QUAMENEX.Sdk.Protocol.Encoding;

namespace CustomPayloadMonitor.Internal.Services.Interfaces;

internal interface ITcpConnectionService
{
    public delegate void VehicleListChangeHandler(List<Vehicle> vehicles);
    VehicleListChangeHandler VehicleListChanged { get; set; }

    bool SubscriptionStarted { get; set; }

    Task ConnectAsync(CancellationToken cancellationToken = default);

    bool SendCommand(string parameter);
}

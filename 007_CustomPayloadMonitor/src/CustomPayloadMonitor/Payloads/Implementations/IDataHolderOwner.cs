/*
 * Exposes the CustomPayloadVehicleModel of the implementing type.
 */
using CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;

namespace CustomPayloadMonitor.Payloads.Implementations;
internal interface IDataHolderOwner
{
    internal CustomPayloadVehicleModel Vehicle { get; }
}

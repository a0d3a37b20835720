/*
 * Interfaces for receiving versioned payload bytes, and for the owner that exposes the vehicle
 * model a holder belongs to.
 */
using Avalonia.Logging;
using CustomPayloadMonitor.Services;

namespace CustomPayloadMonitor.Payloads.Implementations
{
    public interface DataHolderOwner
    {
        CustomPayloadVehicleModel Vehicle { get; }
    }

    public interface IPayloadDataHolder
    {
        void dispatchData(byte version, byte[] data);
        DataHolderOwner Owner { set; }
    }
}

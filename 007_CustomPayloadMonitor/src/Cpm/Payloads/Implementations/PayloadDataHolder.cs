using System.Numerics;
using Avalonia.Logging;
using CustomPayloadMonitor.Models;
using CustomPayloadMonitor.Payloads.GPRData.Packets;
using CustomPayloadMonitor.Payloads.GPRData.Types;
using CustomPayloadMonitor.Payloads.Protocols;
using CustomPayloadMonitor.Payloads.Protocols.Implementations;
using CustomPayloadMonitor.Payloads.Vehicle;
using CustomPayloadMonitor.Services;
using CustomPayloadMonitor.ViewModels;
using DynamicData;
using ReactiveUI;
using ProtocolDefinition = CustomPayloadMonitor.Payloads.Protocols.Definition;

namespace CustomPayloadMonitor.Payloads.Implementations
{
    public enum LoggerState
    {
        UNKNOWN,
        STOPPED,
        STARTED,
        RECEIVES_DATA,
    }

}

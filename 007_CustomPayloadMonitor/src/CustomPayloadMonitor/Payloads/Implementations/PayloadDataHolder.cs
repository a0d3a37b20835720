/*
 * Declares four logger states, from unknown through stopped and started to receiving data; UNKNOWN
 * is the enum's default value.
 */
using System.Numerics;
using Avalonia.Logging;
using CustomPayloadMonitor.Models;
using CustomPayloadMonitor.Payloads.Vehicle;
using CustomPayloadMonitor.Services;
using CustomPayloadMonitor.ViewModels;
using DynamicData;
using ReactiveUI;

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

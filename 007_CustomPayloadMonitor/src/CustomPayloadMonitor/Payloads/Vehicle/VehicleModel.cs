/*
 * Declares the mission state and algorithm status enums. As with any C# enum, the first members,
 * NotStarted and DISABLED, are the default values of uninitialized fields.
 */
using Avalonia.Controls;
using CustomPayloadMonitor.Models;
using CustomPayloadMonitor.ViewModels.Settings.Widgets;
using ReactiveUI;
using System.Reactive;
using CustomPayloadMonitor.Services;
using CustomPayloadMonitor.ViewModels;
using Renci.SshNet;
using ProtocolDefinition = CustomPayloadMonitor.Payloads.Protocols.Definition;

namespace CustomPayloadMonitor.Payloads.Vehicle
{
    /// <summary>
    /// Represents state of mission
    /// </summary>
    public enum MissionState
    {
        NotStarted,
        Running,
        Paused,
        Interrupted,
        Resumed,
        Completed,
        Waiting
    }

    /// <summary>
    /// Represents state of algorithm
    /// </summary>
    public enum AlgorithmStatus
    {
        /// <summary>
        /// Ordered from off, through waiting for and having a configuration, to active.
        /// </summary>
        DISABLED,
        WAITING_CONFIGURE,
        CONFIGURED,
        ACTIVATED
    }
}

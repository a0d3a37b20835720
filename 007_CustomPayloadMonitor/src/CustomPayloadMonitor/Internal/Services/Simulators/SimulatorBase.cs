/*
 * Gives every simulator subclass one shared Random instance.
 */
using System;

namespace CustomPayloadMonitor.Internal.Services.Simulators;

internal abstract class SimulatorBase
{
    /// <summary>
    /// random.
    /// </summary>

    protected Random Random { get; } = new();
}

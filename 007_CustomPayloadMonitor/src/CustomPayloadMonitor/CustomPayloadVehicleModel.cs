/*
 * Holds one vehicle's monitor state: identity read through the wrapped Vehicle, scalar telemetry
 * fields and a dictionary of payload subsystems keyed by subsystem id. GetSettings sends settings
 * queries for each sensor in a fixed order through the command sender service resolved from the
 * generic host. It marks a sensor as done only when all of that sensor's queries return true, so a
 * later call resends only the sensors that failed. Subsystems created by GetOrCreateSubsystem have
 * their telemetry event relayed through this model's OnVehicleTelemetry, and status messages are
 * raised as NewStatusMessageEvent. SetTelemetryValuesFrom copies telemetry from another model and
 * shares that model's payload dictionary rather than copying it.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Internal.Models.Logging;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Payloads;
using CustomPayloadMonitor.Payloads.Implementations;
using Microsoft.Extensions.DependencyInjection;
using Stat.Common;
using Stat.Hosting.Avalonia;
using QUAMENEX.Sdk.Protocol.Encoding;
using Action = System.Action;

namespace CustomPayloadMonitor;

public class CustomPayloadVehicleModel
{
    /// <summary>
    /// Set before the first await in GetSettings and cleared at its end, so that overlapping calls
    /// do not send duplicate queries.
    /// </summary>
    private bool       getSettingsInProgress;
    /// <summary>
    /// Each of the six sensor flags becomes true only when every settings query for that sensor
    /// succeeds; together they back IsSettingsRequested.
    /// </summary>
    private bool       settingsReceivedAltimeter;
    private bool       settingsReceivedEchoSounder;
    private bool       settingsReceivedGasDetector;
    private bool       settingsReceivedMetalDetector;
    private bool       settingsReceivedAnemometer;
    private bool       settingsReceivedConductivityMeter;

    /// <summary>
    /// Only the vehicle is stored; all telemetry fields start at their defaults, and the flight
    /// mode starts as STOPPED.
    /// </summary>
    public CustomPayloadVehicleModel(Vehicle vehicle, bool isConnected = false)
    {
        AssociatedVehicle = vehicle;
    }

    public Vehicle AssociatedVehicle { get; set; }
    /// <summary>
    /// Id and Name are read from AssociatedVehicle on each access, so replacing AssociatedVehicle
    /// changes both.
    /// </summary>
    public int     Id => AssociatedVehicle.Id;
    public string  Name => AssociatedVehicle.Name;
    /// <summary>
    /// The getter is true only when all six sensor flags are set. The setter writes the same value
    /// to all six, so setting it to false makes the next GetSettings query every sensor again, and
    /// setting it to true skips all of them.
    /// </summary>
    public bool    IsSettingsRequested
    {
        get =>
            settingsReceivedAltimeter &&
            settingsReceivedEchoSounder &&
            settingsReceivedGasDetector &&
            settingsReceivedMetalDetector &&
            settingsReceivedAnemometer &&
            settingsReceivedConductivityMeter;
        set
        {
            settingsReceivedAltimeter         = value;
            settingsReceivedEchoSounder       = value;
            settingsReceivedGasDetector       = value;
            settingsReceivedMetalDetector     = value;
            settingsReceivedAnemometer        = value;
            settingsReceivedConductivityMeter = value;
        }
    }
    /// <summary>
    /// GetSettings reads this flag but never sets it, so while it stays false every GetSettings
    /// call sends GET_VERSION again.
    /// </summary>
    public bool IsFirmvareVersionRequested { get; set; }
    public bool IsSimulator                { get; set; }
    public bool IsArmed                    { get; set; }

    /// <summary>
    /// Returns the DataHolder of the first subsystem whose type is Gpr, or null if there is none.
    /// With several Gpr subsystems, the one chosen follows the dictionary's enumeration order.
    /// </summary>
    internal DataHolder? Payload
    {
        get => Payloads.Values.FirstOrDefault(subsystem => subsystem.Type == PayloadSubsystem.PayloadType.Gpr)?
                        .DataHolder;
    }

    public Dictionary<int, PayloadSubsystem> Payloads
    {
        get => payloads;
        // Replaces the dictionary and points each subsystem's Vehicle back to this model. It does
        // not attach _onVehicleTelemetry to those subsystems, as GetOrCreateSubsystem does.
        set
        {
            payloads = value;
            foreach (KeyValuePair<int, PayloadSubsystem> subsystem in payloads)
            {
                subsystem.Value.Vehicle = this;
            }
        }
    }

    public enum FlightMode
    {
        STOPPED    = 0,
        ON_GROUND  = 1,
        IN_AIR     = 2,
    }
    public FlightMode VehicleFlightMode = FlightMode.STOPPED;
    public int        DisplayMode;
    public int        ErrorCode;
    public int        GnssHealth;
    public double     Latitude;
    public double     Longitude;
    public float      Roll;
    public float      Pitch;
    public float      Yaw;
    public int        FreeSpaceMegaBytes;

    /// <summary>
    /// Starts empty, so GetOrCreateSubsystem and Payload work before any dictionary is assigned.
    /// </summary>
    private Dictionary<int, PayloadSubsystem> payloads = new();
    public  event Action?                     OnVehicleTelemetry;

    /// <summary>
    /// Returns the existing entry for the id unchanged. Otherwise it creates a subsystem, adds it
    /// and subscribes to its telemetry event, so each created subsystem gets exactly one relay
    /// handler.
    /// </summary>
    public PayloadSubsystem GetOrCreateSubsystem(int subsystemId)
    {
        if (Payloads.ContainsKey(subsystemId))
            return Payloads[subsystemId];

        PayloadSubsystem subsystem
            = new PayloadSubsystem
            {
                Vehicle = this
            };
        Payloads.Add(subsystemId, subsystem);

        subsystem.OnVehicleTelemetry += _onVehicleTelemetry;

        return subsystem;
    }

    /// <summary>
    /// Relays telemetry from any subsystem, so listeners need to subscribe only once, on the
    /// vehicle, rather than on every subsystem.
    /// </summary>
    private void _onVehicleTelemetry()
    {
        OnVehicleTelemetry?.Invoke();
    }

    /// <summary>
    /// Because the method is async void, callers cannot await it. Each query runs on the thread
    /// pool through Task.Run and is awaited before the next one, so commands go out one at a time,
    /// and the sender service is resolved from the host for every command.
    /// </summary>
    public async void GetSettings()
    {
        // A call made while a previous run is still awaiting returns at once and sends nothing.
        if (getSettingsInProgress)
            return;

        getSettingsInProgress = true;

        // The altimeter needs three queries. For example, if the min and max queries return true
        // but the default-source query returns false, the flag stays false and the next call
        // resends all three.
        if (!settingsReceivedAltimeter)
        {
            var minAlt = new GetSettingsCommand("ALTIMETER",   "MIN_ALTITUDE_M");
            var maxAlt = new GetSettingsCommand("ALTIMETER",   "MAX_ALTITUDE_M");
            var defaultAlt = new GetSettingsCommand("ALTIMETER",   "DEFAULT_SOURCE");
            bool taskMinAlt = await Task.Run(() =>
                   GenericHost.GetHostInstance().Services.GetRequiredService<ICommandSenderService>()
                              .SendCommand(LoggerName.Altimeter.GetDescription(), Id, minAlt));
            bool taskMaxAlt = await Task.Run(() =>
                   GenericHost.GetHostInstance().Services.GetRequiredService<ICommandSenderService>()
                              .SendCommand(LoggerName.Altimeter.GetDescription(), Id, maxAlt));
            bool taskDefaultAlt = await Task.Run(() =>
                   GenericHost.GetHostInstance().Services.GetRequiredService<ICommandSenderService>()
                              .SendCommand(LoggerName.Altimeter.GetDescription(), Id, defaultAlt));
            if (taskMinAlt && taskMaxAlt && taskDefaultAlt)
            {
                settingsReceivedAltimeter = true;
            }
        }

        // Each remaining sensor follows the same pattern with two queries, a minimum and a
        // maximum, and both must return true.
        if (!settingsReceivedEchoSounder)
        {
            var minDepth = new GetSettingsCommand("ECHOSOUNDER", "MIN_DEPTH_M");
            var maxDepth = new GetSettingsCommand("ECHOSOUNDER", "MAX_DEPTH_M");
            bool taskMinDepth = await Task.Run(() =>
                    GenericHost.GetHostInstance().Services.GetRequiredService<ICommandSenderService>()
                               .SendCommand(LoggerName.EchoSounder.GetDescription(), Id, minDepth));
            bool taskMaxDepth = await Task.Run(() =>
                    GenericHost.GetHostInstance().Services.GetRequiredService<ICommandSenderService>()
                               .SendCommand(LoggerName.EchoSounder.GetDescription(), Id, maxDepth));
            if (taskMinDepth && taskMaxDepth)
            {
                settingsReceivedEchoSounder = true;
            }
        }

        if (!settingsReceivedGasDetector)
        {
            var minConc = new GetSettingsCommand("GAS_DETECTOR", "MIN_CONCENTRATION_PPM");
            var maxConc = new GetSettingsCommand("GAS_DETECTOR", "MAX_CONCENTRATION_PPM");
            bool taskMinConc = await Task.Run(() =>
                    GenericHost.GetHostInstance().Services.GetRequiredService<ICommandSenderService>()
                               .SendCommand(LoggerName.GasDetector.GetDescription(), Id, minConc));
            bool taskMaxConc = await Task.Run(() =>
                    GenericHost.GetHostInstance().Services.GetRequiredService<ICommandSenderService>()
                               .SendCommand(LoggerName.GasDetector.GetDescription(), Id, maxConc));
            if (taskMinConc && taskMaxConc)
            {
                settingsReceivedGasDetector = true;
            }
        }

        if (!settingsReceivedMetalDetector)
        {
            var minValue = new GetSettingsCommand("METAL_DETECTOR", "MIN_OUTPUT_VALUE_MV");
            var maxValue = new GetSettingsCommand("METAL_DETECTOR", "MAX_OUTPUT_VALUE_MV");
            bool taskMinValue = await Task.Run(() =>
                    GenericHost.GetHostInstance().Services.GetRequiredService<ICommandSenderService>()
                               .SendCommand(LoggerName.MetalDetector.GetDescription(), Id, minValue));
            bool taskMaxValue = await Task.Run(() =>
                    GenericHost.GetHostInstance().Services.GetRequiredService<ICommandSenderService>()
                               .SendCommand(LoggerName.MetalDetector.GetDescription(), Id, maxValue));
            if (taskMinValue && taskMaxValue)
            {
                settingsReceivedMetalDetector = true;
            }
        }

        if (!settingsReceivedConductivityMeter)
        {
            var minConductivity = new GetSettingsCommand("CONDUCTIVITY_METER", "MIN_OUTPUT_VALUE_MS_M");
            var maxConductivity = new GetSettingsCommand("CONDUCTIVITY_METER", "MAX_OUTPUT_VALUE_MS_M");
            bool taskMinConductivity = await Task.Run(() =>
                    GenericHost.GetHostInstance().Services.GetRequiredService<ICommandSenderService>()
                               .SendCommand(LoggerName.ConductivityMeter.GetDescription(), Id, minConductivity));
            bool taskMaxConductivity = await Task.Run(() =>
                    GenericHost.GetHostInstance().Services.GetRequiredService<ICommandSenderService>()
                               .SendCommand(LoggerName.ConductivityMeter.GetDescription(), Id, maxConductivity));
            if (taskMinConductivity && taskMaxConductivity)
            {
                settingsReceivedConductivityMeter = true;
            }
        }

        // The anemometer is queried last among the sensors, after the conductivity meter, although
        // it comes earlier in the flag list.
        if (!settingsReceivedAnemometer)
        {
            var minWindSpeed = new GetSettingsCommand("ANEMOMETER", "MIN_WIND_SPEED_MPS");
            var maxWindSpeed = new GetSettingsCommand("ANEMOMETER", "MAX_WIND_SPEED_MPS");
            bool taskMinWindSpeed = await Task.Run(() =>
                    GenericHost.GetHostInstance().Services.GetRequiredService<ICommandSenderService>()
                               .SendCommand(LoggerName.Anemometer.GetDescription(), Id, minWindSpeed));
            bool taskMaxWindSpeed = await Task.Run(() =>
                    GenericHost.GetHostInstance().Services.GetRequiredService<ICommandSenderService>()
                               .SendCommand(LoggerName.Anemometer.GetDescription(), Id, maxWindSpeed));
            if (taskMinWindSpeed && taskMaxWindSpeed)
            {
                settingsReceivedAnemometer = true;
            }
        }

        // The result of the version request is discarded, and no flag records that it was sent.
        if (!IsFirmvareVersionRequested)
        {
            var getVersion = new SimpleCommand(Commands.Commands.GET_VERSION);
            await Task.Run(() =>
                 GenericHost.GetHostInstance().Services.GetRequiredService<ICommandSenderService>()
                            .SendCommand(LoggerName.SkyHub.GetDescription(), Id, getVersion));
        }

        // Cleared so that a later call can retry the sensors whose flags are still false.
        getSettingsInProgress = false;
    }
    /// <summary>
    /// A null argument is ignored. IsArmed and AssociatedVehicle are not copied. Assigning Payloads
    /// shares the other model's dictionary and rebinds each subsystem's Vehicle to this model, so
    /// both models then hold the same subsystem objects.
    /// </summary>
    public void SetTelemetryValuesFrom(CustomPayloadVehicleModel? another)
    {
        if (another is {})
        {
            VehicleFlightMode  = another.VehicleFlightMode;
            DisplayMode        = another.DisplayMode;
            ErrorCode          = another.ErrorCode;
            GnssHealth         = another.GnssHealth;
            IsSimulator        = another.IsSimulator;
            Latitude           = another.Latitude;
            Longitude          = another.Longitude;
            Roll               = another.Roll;
            Pitch              = another.Pitch;
            Yaw                = another.Yaw;
            FreeSpaceMegaBytes = another.FreeSpaceMegaBytes;
            Payloads           = another.Payloads;
        }
    }

    /// <summary>
    /// Only the codes "is_simulator" and "is_armed" with a specified bool value change state; any
    /// other code, or a value without a bool, is ignored.
    /// </summary>
    public void DispatchControllerTelemetry(Telemetry t)
    {
        if (t.TelemetryField.Code == "is_simulator"
         && t.Value                is {BoolValueSpecified: true})
        {
            IsSimulator = t.Value.BoolValue;
        }
        else if (t.TelemetryField.Code == "is_armed"
              && t.Value               is {BoolValueSpecified: true})
        {
            IsArmed = t.Value.BoolValue;
        }
    }

    public event EventHandler<StatusEventArgs>? NewStatusMessageEvent;
    /// <summary>
    /// Wraps the arguments in StatusEventArgs with this model as the sender; nothing is raised when
    /// there are no subscribers.
    /// </summary>
    public void OnNewStatusMessage(PayloadSubsystem                    payload,
                                   PayloadSubsystem.PayloadStatus status,
                                   string                           message)
    {
        NewStatusMessageEvent?.Invoke(this,
                                      new StatusEventArgs(payload, status, message));
    }

    /// <summary>
    /// The properties are set only by the constructor, because their setters are private.
    /// </summary>
    public class StatusEventArgs : EventArgs
    {
        public StatusEventArgs(PayloadSubsystem payload,
                               PayloadSubsystem.PayloadStatus status,
                               string                           message)
        {
            Payload = payload;
            Status  = status;
            Message = message;
        }

        public PayloadSubsystem                    Payload { get; private set; }
        public PayloadSubsystem.PayloadStatus Status  { get; private set; }
        public string                         Message { get; private set; }
    }
}
